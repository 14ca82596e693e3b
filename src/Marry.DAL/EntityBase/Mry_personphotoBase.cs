using System;
using System.Data;
using Marry.DAL.Base;
using System.Data.SqlClient;
using Marry.DAL.Details;

namespace Marry.DAL.EntityBase
{
    public class Mry_personphotoBase : DbObject
    {
        public Mry_personphotoBase()
        {
        }
        public Mry_personphotoBase(string ConnString):base(ConnString)
        {
        }
        public Mry_personphotoBase(SqlConnection Connection):base(Connection)
        {
        }

        
        public long Add(Mry_personphotoDetails mry_personphotoDetails)
        {
            long ret=0;
            
             SqlParameter[] mySpParams = new SqlParameter[]{
					new SqlParameter("albumid", SqlDbType.Int),
					new SqlParameter("puid", SqlDbType.Int),
					new SqlParameter("photourl", SqlDbType.NVarChar),
					new SqlParameter("browsecount", SqlDbType.Int),
					new SqlParameter("descr", SqlDbType.NVarChar),
					new SqlParameter("grade", SqlDbType.Int),
					new SqlParameter("clicks", SqlDbType.Int)};
			mySpParams[0].Value = mry_personphotoDetails.albumid;
			mySpParams[1].Value = mry_personphotoDetails.puid;
			mySpParams[2].Value = mry_personphotoDetails.photourl;
			mySpParams[3].Value = mry_personphotoDetails.browsecount;
			mySpParams[4].Value = mry_personphotoDetails.descr;
			mySpParams[5].Value = mry_personphotoDetails.grade;
			mySpParams[6].Value = mry_personphotoDetails.clicks;

			SqlCommand myCommand = BuildCommand("insert into [Mry_personphoto] ([albumid],[puid],[photourl],[browsecount],[descr],[grade],[clicks]) values (@albumid,@puid,@photourl,@browsecount,@descr,@grade,@clicks)",mySpParams);
		
		    myCommand.ExecuteNonQuery();

			myCommand=BuildCommand("Select @@Identity");
            ret = Convert.ToInt64(myCommand.ExecuteScalar());          

            return ret;
        }
		
		public int Delete(int photoid)
        {
            SqlParameter[] mySpParams = new SqlParameter[]{
					new SqlParameter("photoid", SqlDbType.Int)};
			mySpParams[0].Value = photoid;

			SqlCommand myCommand = BuildCommand("Delete From [mry_personphoto] where [photoid]=@photoid",mySpParams);

            return myCommand.ExecuteNonQuery();
        }

        public int Update(Mry_personphotoDetails mry_personphotoDetails)
        {
              SqlParameter[] mySpParams = new SqlParameter[]{
					new SqlParameter("albumid", SqlDbType.Int),
					new SqlParameter("puid", SqlDbType.Int),
					new SqlParameter("photourl", SqlDbType.NVarChar),
					new SqlParameter("browsecount", SqlDbType.Int),
					new SqlParameter("descr", SqlDbType.NVarChar),
					new SqlParameter("grade", SqlDbType.Int),
					new SqlParameter("clicks", SqlDbType.Int),
					new SqlParameter("photoid", SqlDbType.Int)};
			mySpParams[0].Value = mry_personphotoDetails.albumid;
			mySpParams[1].Value = mry_personphotoDetails.puid;
			mySpParams[2].Value = mry_personphotoDetails.photourl;
			mySpParams[3].Value = mry_personphotoDetails.browsecount;
			mySpParams[4].Value = mry_personphotoDetails.descr;
			mySpParams[5].Value = mry_personphotoDetails.grade;
			mySpParams[6].Value = mry_personphotoDetails.clicks;
			mySpParams[7].Value = mry_personphotoDetails.photoid;

			SqlCommand myCommand = BuildCommand("Update [mry_personphoto] set [albumid]=@albumid,[puid]=@puid,[photourl]=@photourl,[browsecount]=@browsecount,[descr]=@descr,[grade]=@grade,[clicks]=@clicks where [photoid]=@photoid",mySpParams);
				

            return myCommand.ExecuteNonQuery();
        }
        public Mry_personphotoDetails GetDetails(int photoid)
        {
            Mry_personphotoDetails mry_personphotoDetails=new Mry_personphotoDetails();

            DataTable myTable = new DataTable();
            SqlDataAdapter myAdapter;
            myAdapter = new SqlDataAdapter("Select * from [mry_personphoto] where [photoid]=@photoid", Conn);
            myAdapter.SelectCommand.Parameters.Add(new SqlParameter("photoid",photoid ));
            myAdapter.Fill(myTable);
            DataRow myRow;
            if (myTable.Rows.Count == 0)
                return null;
             else    
                myRow = myTable.Rows[0];
            mry_personphotoDetails.photoid = Convert.ToInt32(myRow["photoid"]);
            mry_personphotoDetails.albumid = Convert.ToInt32(myRow["albumid"]);
            mry_personphotoDetails.puid = Convert.ToInt32(myRow["puid"]);
            mry_personphotoDetails.photourl = Convert.ToString(myRow["photourl"]);
            mry_personphotoDetails.browsecount = Convert.ToInt32(myRow["browsecount"]);
            mry_personphotoDetails.descr = Convert.ToString(myRow["descr"]);
            mry_personphotoDetails.grade = Convert.ToInt32(myRow["grade"]);
            mry_personphotoDetails.clicks = Convert.ToInt32(myRow["clicks"]);
      
            return mry_personphotoDetails;
        }

        public DataTable GetDataSource(int PageIndex, int PageSize,string fields, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
        {
            return Page("mry_personphoto","photoid", fields, "photoid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
        }

        public DataTable GetDataSource(QueryParamsCollection qpc)
        {
            return this.SelectTable("SELECT * FROM [mry_personphoto] "+qpc.ToString()+" ORDER BY photoid DESC");
        }

        public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
        {
            SqlCommand myCommand = BuildCommand("UPDATE [mry_personphoto] " + spc.ToString() + qpc.ToString());
            myCommand.ExecuteNonQuery();
        }
    }
}
