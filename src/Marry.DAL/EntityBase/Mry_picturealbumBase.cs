/*
 * Provides create, read, update and delete access to the mry_picturealbum table, keyed by albumid,
 * using SQL helpers inherited from DbObject. Key-based methods pass every value as a typed
 * SqlParameter, while filtered methods splice the rendered text of a QueryParamsCollection or
 * SetParamsCollection into the statement. Results come back as a Mry_picturealbumDetails, an array
 * or list of them, a DataTable, or a PagedDataSource for web controls. Add depends on running its
 * identity query right after its insert.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Marry.DAL.Details;

namespace Marry.DAL.EntityBase
{
	/// <summary>
	/// No fields; all work is handed to inherited command and query helpers.
	/// </summary>
	public class Mry_picturealbumBase:Marry.DAL.Base.DbObject
	{
		/// <summary>
		/// Each constructor hands its argument straight to DbObject.
		/// </summary>
		public Mry_picturealbumBase():base(){}
		public Mry_picturealbumBase(string ConnString):base(ConnString){}
		public Mry_picturealbumBase(SqlConnection Connection):base(Connection){}

/// <summary>
/// Inserts pcid, cid, albumname, piccount, clicks and picurl, leaving albumid out, then returns the
/// identity value read back as a long.
/// </summary>
public long Add(Mry_picturealbumDetails mry_picturealbumDetails)
{
long returnValue=0;
// Parameter positions 0 to 5 are matched to values by index below, so both lists must stay in the
// same order.
SqlParameter[] sps = new SqlParameter[]{
					new SqlParameter("pcid",SqlDbType.Int),
					new SqlParameter("cid",SqlDbType.Int),
					new SqlParameter("albumname",SqlDbType.NVarChar),
					new SqlParameter("piccount",SqlDbType.Int),
					new SqlParameter("clicks",SqlDbType.Int),
					new SqlParameter("picurl",SqlDbType.NVarChar)};
					 sps[0].Value=mry_picturealbumDetails.pcid;
					 sps[1].Value=mry_picturealbumDetails.cid;
					 sps[2].Value=mry_picturealbumDetails.albumname;
					 sps[3].Value=mry_picturealbumDetails.piccount;
					 sps[4].Value=mry_picturealbumDetails.clicks;
					 sps[5].Value=mry_picturealbumDetails.picurl;

string commandText="insert into [Mry_picturealbum] ([pcid],[cid],[albumname],[piccount],[clicks],[picurl]) values (@pcid,@cid,@albumname,@piccount,@clicks,@picurl)";
SqlCommand cmd=BuildCommand(commandText,sps);
cmd.ExecuteNonQuery();

// Reads @@Identity, the last identity value the session produced, so any other insert in that
// session between the two commands would change the result; the decimal it returns is converted to
// long.
cmd=BuildCommand("Select @@Identity");
returnValue=Convert.ToInt64(cmd.ExecuteScalar());
return returnValue;
}

/// <summary>
/// Returns the affected-row count from ExecuteNonQuery, 0 if no album has that id.
/// </summary>
public int Delete(
	int albumid)
{
SqlParameter[] sps = new SqlParameter[]{
new SqlParameter("albumid",SqlDbType.Int)};
					 sps[0].Value=albumid;
 
string commandText="Delete From [mry_picturealbum] where [albumid]=@albumid";
SqlCommand cmd=BuildCommand(commandText,sps);
return cmd.ExecuteNonQuery();
}


/// <summary>
/// Overwrites all six data columns of the album whose albumid matches and returns the affected-row
/// count.
/// </summary>
public int Update(Mry_picturealbumDetails mry_picturealbumDetails)
{
// albumid is placed last because only the WHERE clause uses it.
SqlParameter[] sps = new SqlParameter[]{
					new SqlParameter("pcid",SqlDbType.Int),
					new SqlParameter("cid",SqlDbType.Int),
					new SqlParameter("albumname",SqlDbType.NVarChar),
					new SqlParameter("piccount",SqlDbType.Int),
					new SqlParameter("clicks",SqlDbType.Int),
					new SqlParameter("picurl",SqlDbType.NVarChar),
					new SqlParameter("albumid",SqlDbType.Int)
};
					 sps[0].Value=mry_picturealbumDetails.pcid;
					 sps[1].Value=mry_picturealbumDetails.cid;
					 sps[2].Value=mry_picturealbumDetails.albumname;
					 sps[3].Value=mry_picturealbumDetails.piccount;
					 sps[4].Value=mry_picturealbumDetails.clicks;
					 sps[5].Value=mry_picturealbumDetails.picurl;
					 sps[6].Value=mry_picturealbumDetails.albumid;

string commandText="Update [mry_picturealbum] set [pcid]=@pcid,[cid]=@cid,[albumname]=@albumname,[piccount]=@piccount,[clicks]=@clicks,[picurl]=@picurl where [albumid]=@albumid";
SqlCommand cmd=BuildCommand(commandText,sps);
return cmd.ExecuteNonQuery();
}

/// <summary>
/// Runs a parameterised select on the inherited Conn; returns null for an unknown id and uses only
/// the first row if several come back.
/// </summary>
public Mry_picturealbumDetails GetDetails(
	int albumid)
{

					Mry_picturealbumDetails mry_picturealbumDetails=new Mry_picturealbumDetails();
					DataTable dt=new DataTable();
				    SqlDataAdapter da=new SqlDataAdapter("Select * from [mry_picturealbum] where [albumid]=@albumid",Conn);
					da.SelectCommand.Parameters.Add(new SqlParameter("albumid",albumid));
					da.Fill(dt);
					DataRow mry_picturealbumRow=null;
					if(dt.Rows.Count==0)
					{
					return null;
					}
					else
					{
					mry_picturealbumRow=dt.Rows[0];
					}

					// Int columns go through Convert.ToInt32, which throws on DBNull; the two
					// string columns become empty strings instead.
					mry_picturealbumDetails.albumid=Convert.ToInt32(mry_picturealbumRow["albumid"]);
					mry_picturealbumDetails.pcid=Convert.ToInt32(mry_picturealbumRow["pcid"]);
					mry_picturealbumDetails.cid=Convert.ToInt32(mry_picturealbumRow["cid"]);
					mry_picturealbumDetails.albumname=Convert.ToString(mry_picturealbumRow["albumname"]);
					mry_picturealbumDetails.piccount=Convert.ToInt32(mry_picturealbumRow["piccount"]);
					mry_picturealbumDetails.clicks=Convert.ToInt32(mry_picturealbumRow["clicks"]);
					mry_picturealbumDetails.picurl=Convert.ToString(mry_picturealbumRow["picurl"]);
					return mry_picturealbumDetails;
}
		
		
		
		
		/// <summary>
		/// Hands paging to the inherited Page with the table, key column, empty field list, albumid
		/// desc order and the rendered filter; RecordCount and PageCount are ref so the totals can
		/// be written back.
		/// </summary>
		public DataTable GetDataSource(int PageIndex,int PageSize,ref int RecordCount,ref int PageCount, QueryParamsCollection qpc)
        {
            return Page("mry_picturealbum","albumid","","albumid desc",qpc.ToString(),PageIndex,PageSize,ref RecordCount,ref PageCount);
        }
		
		/// <summary>
		/// Variant that forwards a caller-chosen column list instead of the empty one.
		/// </summary>
		public DataTable GetDataSource(int PageIndex,int PageSize,string fields,ref int RecordCount,ref int PageCount, QueryParamsCollection qpc)
        {
            return Page("mry_picturealbum","albumid",fields,"albumid desc",qpc.ToString(),PageIndex,PageSize,ref RecordCount,ref PageCount);
        }

		/// <summary>
		/// Pulls the full table into memory and lets PagedDataSource expose one zero-based page of
		/// it; no ORDER BY is given, so each page follows the database's row order.
		/// </summary>
		public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex,int PageSize)
		{
			System.Web.UI.WebControls.PagedDataSource objPDS = new System.Web.UI.WebControls.PagedDataSource();
			objPDS.DataSource=SelectTable("SELECT * FROM [mry_picturealbum] ").DefaultView;
			objPDS.AllowPaging=true;
			objPDS.CurrentPageIndex=CurrentPageIndex;
			objPDS.PageSize=PageSize;
			return objPDS;
		}

		/// <summary>
		/// Same in-memory paging, over rows narrowed by qpc's text, which sits directly after the
		/// table name.
		/// </summary>
		public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex,int PageSize, QueryParamsCollection qpc)
        {
			System.Web.UI.WebControls.PagedDataSource objPDS = new System.Web.UI.WebControls.PagedDataSource();
			objPDS.DataSource=SelectTable("SELECT * FROM [mry_picturealbum] "+qpc.ToString()).DefaultView;
			objPDS.AllowPaging=true;
			objPDS.CurrentPageIndex=CurrentPageIndex;
			objPDS.PageSize=PageSize;
			return objPDS;
        }

		public DataTable GetDataSource()
        {
            return SelectTable("SELECT * FROM [mry_picturealbum] ORDER BY albumid DESC");
        }

		/// <summary>
		/// qpc's text goes between the table name and ORDER BY, so it must be a complete clause or
		/// empty.
		/// </summary>
		public DataTable GetDataSource(QueryParamsCollection qpc)
        {
            return SelectTable("SELECT * FROM [mry_picturealbum] "+qpc.ToString()+" ORDER BY albumid DESC");
        }

		/// <summary>
		/// One Mry_picturealbumDetails per row, built by its DataRow constructor; zero rows give a
		/// zero-length array.
		/// </summary>
		public Mry_picturealbumDetails[] GetDataSourceORM()
        {
			DataTable dt=SelectTable("SELECT * FROM [mry_picturealbum] ORDER BY albumid DESC");
			Mry_picturealbumDetails[] mry_picturealbumResults=new Mry_picturealbumDetails[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++)
			{
			mry_picturealbumResults[i]=new Mry_picturealbumDetails(dt.Rows[i]);
			}
			return mry_picturealbumResults;
        }

		public Mry_picturealbumDetails[] GetDataSourceORM(QueryParamsCollection qpc)
        {
			DataTable dt=SelectTable("SELECT * FROM [mry_picturealbum] "+qpc.ToString()+" ORDER BY albumid DESC");
			Mry_picturealbumDetails[] mry_picturealbumResults=new Mry_picturealbumDetails[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++)
			{
			mry_picturealbumResults[i]=new Mry_picturealbumDetails(dt.Rows[i]);
			}
			return mry_picturealbumResults;
        }

		/// <summary>
		/// List form of the same query; an empty table gives an empty list.
		/// </summary>
		public List<Mry_picturealbumDetails> GetDataSourceLST()
        {
			DataTable dt=SelectTable("SELECT * FROM [mry_picturealbum] ORDER BY albumid DESC");
			List<Mry_picturealbumDetails> mry_picturealbumResults=new List<Mry_picturealbumDetails>();
			for(int i=0;i<dt.Rows.Count;i++)
			{
			mry_picturealbumResults.Add(new Mry_picturealbumDetails(dt.Rows[i]));
			}
			return mry_picturealbumResults;
        }

		public List<Mry_picturealbumDetails> GetDataSourceLST(QueryParamsCollection qpc)
        {
			DataTable dt=SelectTable("SELECT * FROM [mry_picturealbum] "+qpc.ToString()+" ORDER BY albumid DESC");
			List<Mry_picturealbumDetails> mry_picturealbumResults=new List<Mry_picturealbumDetails>();
			for(int i=0;i<dt.Rows.Count;i++)
			{
			mry_picturealbumResults.Add(new Mry_picturealbumDetails(dt.Rows[i]));
			}
			return mry_picturealbumResults;

        }

        /// <summary>
        /// Builds the UPDATE from the table name followed directly by spc's text and then qpc's
        /// text, with no separator added, and runs it without reporting a row count.
        /// </summary>
        public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
        {
            SqlCommand cmd = BuildCommand("UPDATE [mry_picturealbum] " + spc.ToString() + qpc.ToString());
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Calls the two-argument form with a newly created, empty filter.
        /// </summary>
        public void Update(SetParamsCollection spc)
        {
            Update(spc, new QueryParamsCollection());
        }

        /// <summary>
        /// Deletes the rows chosen by the filter's text; the row count is discarded.
        /// </summary>
        public void Delete(QueryParamsCollection pqc)
        {
            SqlCommand cmd = BuildCommand("DELETE FROM [mry_picturealbum] " + pqc.ToString());
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Same as Delete(filter) with an empty QueryParamsCollection.
        /// </summary>
        public void Delete()
        {
            Delete(new QueryParamsCollection());
        }

        /// <summary>
        /// Splits on commas, trims each part and keeps those that int.TryParse accepts, re-rendered
        /// from the parsed number. For "12, 4a, -3," only 12 and -3 survive, giving WHERE albumid
        /// in (12,-3); a null string counts as empty.
        /// </summary>
        public void DeleteSplitedIDs(string splitedIDs)
        {
            List<string> ids = new List<string>();
            foreach (string id in (splitedIDs ?? "").Split(','))
            {
                int value;
                if (int.TryParse(id.Trim(), out value)) ids.Add(value.ToString());
            }
            // If nothing parsed, nothing is run, because an empty IN () list is not valid SQL.
            if (ids.Count == 0) return;
            SqlCommand cmd = BuildCommand("DELETE FROM [mry_picturealbum] WHERE albumid in (" + string.Join(",", ids) + ")");
            cmd.ExecuteNonQuery();
        }

    }
}
