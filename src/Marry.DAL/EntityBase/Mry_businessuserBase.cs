using System;
using System.Data;
using Marry.DAL.Base;
using System.Data.SqlClient;
using Marry.DAL.Details;

namespace Marry.DAL.EntityBase
{
    public class Mry_businessuserBase : DbObject
    {
        public Mry_businessuserBase()
        {
        }
        public Mry_businessuserBase(SqlConnection Connection):base(Connection)
        {
        }

        
        public long Add(Mry_businessuserDetails mry_businessuserDetails)
        {
            long ret=0;
            
             SqlParameter[] mySpParams = new SqlParameter[]{
					new SqlParameter("parentcid", SqlDbType.Int),
					new SqlParameter("cid", SqlDbType.Int),
					new SqlParameter("bbsuid", SqlDbType.Int),
					new SqlParameter("companyname", SqlDbType.NVarChar),
					new SqlParameter("logo", SqlDbType.NVarChar),
					new SqlParameter("viplevel", SqlDbType.Int),
					new SqlParameter("officetimes", SqlDbType.NVarChar),
					new SqlParameter("tel", SqlDbType.NVarChar),
					new SqlParameter("fax", SqlDbType.NVarChar),
					new SqlParameter("email", SqlDbType.NVarChar),
					new SqlParameter("mobile", SqlDbType.NVarChar),
					new SqlParameter("siteurl", SqlDbType.NVarChar),
					new SqlParameter("address", SqlDbType.NVarChar),
					new SqlParameter("privince", SqlDbType.NVarChar),
					new SqlParameter("city", SqlDbType.NVarChar),
					new SqlParameter("qq", SqlDbType.NVarChar),
					new SqlParameter("msn", SqlDbType.NVarChar),
					new SqlParameter("contact", SqlDbType.NVarChar),
					new SqlParameter("descrfile", SqlDbType.NVarChar),
					new SqlParameter("pricesfile", SqlDbType.NVarChar),
					new SqlParameter("solutionsfile", SqlDbType.NVarChar),
					new SqlParameter("joindate", SqlDbType.DateTime),
					new SqlParameter("gradevotes", SqlDbType.Int),
					new SqlParameter("totalgrade", SqlDbType.Real),
					new SqlParameter("grade", SqlDbType.NVarChar),
					new SqlParameter("visits", SqlDbType.Int),
					new SqlParameter("lastvisitIP", SqlDbType.NVarChar),
					new SqlParameter("lastvisits", SqlDbType.NVarChar),
					new SqlParameter("albumcount", SqlDbType.Int),
					new SqlParameter("photocount", SqlDbType.Int),
					new SqlParameter("couponcount", SqlDbType.Int)};
			mySpParams[0].Value = mry_businessuserDetails.parentcid;
			mySpParams[1].Value = mry_businessuserDetails.cid;
			mySpParams[2].Value = mry_businessuserDetails.bbsuid;
			mySpParams[3].Value = mry_businessuserDetails.companyname;
			mySpParams[4].Value = mry_businessuserDetails.logo;
			mySpParams[5].Value = mry_businessuserDetails.viplevel;
			mySpParams[6].Value = mry_businessuserDetails.officetimes;
			mySpParams[7].Value = mry_businessuserDetails.tel;
			mySpParams[8].Value = mry_businessuserDetails.fax;
			mySpParams[9].Value = mry_businessuserDetails.email;
			mySpParams[10].Value = mry_businessuserDetails.mobile;
			mySpParams[11].Value = mry_businessuserDetails.siteurl;
			mySpParams[12].Value = mry_businessuserDetails.address;
			mySpParams[13].Value = mry_businessuserDetails.privince;
			mySpParams[14].Value = mry_businessuserDetails.city;
			mySpParams[15].Value = mry_businessuserDetails.qq;
			mySpParams[16].Value = mry_businessuserDetails.msn;
			mySpParams[17].Value = mry_businessuserDetails.contact;
			mySpParams[18].Value = mry_businessuserDetails.descrfile;
			mySpParams[19].Value = mry_businessuserDetails.pricesfile;
			mySpParams[20].Value = mry_businessuserDetails.solutionsfile;
			mySpParams[21].Value = mry_businessuserDetails.joindate;
			mySpParams[22].Value = mry_businessuserDetails.gradevotes;
			mySpParams[23].Value = mry_businessuserDetails.totalgrade;
			mySpParams[24].Value = mry_businessuserDetails.grade;
			mySpParams[25].Value = mry_businessuserDetails.visits;
			mySpParams[26].Value = mry_businessuserDetails.lastvisitIP;
			mySpParams[27].Value = mry_businessuserDetails.lastvisits;
			mySpParams[28].Value = mry_businessuserDetails.albumcount;
			mySpParams[29].Value = mry_businessuserDetails.photocount;
			mySpParams[30].Value = mry_businessuserDetails.couponcount;

			SqlCommand myCommand = BuildCommand("insert into [Mry_businessuser] ([parentcid],[cid],[bbsuid],[companyname],[logo],[viplevel],[officetimes],[tel],[fax],[email],[mobile],[siteurl],[address],[privince],[city],[qq],[msn],[contact],[descrfile],[pricesfile],[solutionsfile],[joindate],[gradevotes],[totalgrade],[grade],[visits],[lastvisitIP],[lastvisits],[albumcount],[photocount],[couponcount]) values (@parentcid,@cid,@bbsuid,@companyname,@logo,@viplevel,@officetimes,@tel,@fax,@email,@mobile,@siteurl,@address,@privince,@city,@qq,@msn,@contact,@descrfile,@pricesfile,@solutionsfile,@joindate,@gradevotes,@totalgrade,@grade,@visits,@lastvisitIP,@lastvisits,@albumcount,@photocount,@couponcount)",mySpParams);
		
		    myCommand.ExecuteNonQuery();

			myCommand=BuildCommand("Select @@Identity");
            ret = Convert.ToInt64(myCommand.ExecuteScalar());          

            return ret;
        }
		
		public int Delete(int buid)
        {
            SqlParameter[] mySpParams = new SqlParameter[]{
					new SqlParameter("buid", SqlDbType.Int)};
			mySpParams[0].Value = buid;

			SqlCommand myCommand = BuildCommand("Delete From [mry_businessuser] where [buid]=@buid",mySpParams);

            return myCommand.ExecuteNonQuery();
        }

        public int Update(Mry_businessuserDetails mry_businessuserDetails)
        {
              SqlParameter[] mySpParams = new SqlParameter[]{
					new SqlParameter("parentcid", SqlDbType.Int),
					new SqlParameter("cid", SqlDbType.Int),
					new SqlParameter("bbsuid", SqlDbType.Int),
					new SqlParameter("companyname", SqlDbType.NVarChar),
					new SqlParameter("logo", SqlDbType.NVarChar),
					new SqlParameter("viplevel", SqlDbType.Int),
					new SqlParameter("officetimes", SqlDbType.NVarChar),
					new SqlParameter("tel", SqlDbType.NVarChar),
					new SqlParameter("fax", SqlDbType.NVarChar),
					new SqlParameter("email", SqlDbType.NVarChar),
					new SqlParameter("mobile", SqlDbType.NVarChar),
					new SqlParameter("siteurl", SqlDbType.NVarChar),
					new SqlParameter("address", SqlDbType.NVarChar),
					new SqlParameter("privince", SqlDbType.NVarChar),
					new SqlParameter("city", SqlDbType.NVarChar),
					new SqlParameter("qq", SqlDbType.NVarChar),
					new SqlParameter("msn", SqlDbType.NVarChar),
					new SqlParameter("contact", SqlDbType.NVarChar),
					new SqlParameter("descrfile", SqlDbType.NVarChar),
					new SqlParameter("pricesfile", SqlDbType.NVarChar),
					new SqlParameter("solutionsfile", SqlDbType.NVarChar),
					new SqlParameter("joindate", SqlDbType.DateTime),
					new SqlParameter("gradevotes", SqlDbType.Int),
					new SqlParameter("totalgrade", SqlDbType.Real),
					new SqlParameter("grade", SqlDbType.NVarChar),
					new SqlParameter("visits", SqlDbType.Int),
					new SqlParameter("lastvisitIP", SqlDbType.NVarChar),
					new SqlParameter("lastvisits", SqlDbType.NVarChar),
					new SqlParameter("albumcount", SqlDbType.Int),
					new SqlParameter("photocount", SqlDbType.Int),
					new SqlParameter("couponcount", SqlDbType.Int),
					new SqlParameter("buid", SqlDbType.Int)};
			mySpParams[0].Value = mry_businessuserDetails.parentcid;
			mySpParams[1].Value = mry_businessuserDetails.cid;
			mySpParams[2].Value = mry_businessuserDetails.bbsuid;
			mySpParams[3].Value = mry_businessuserDetails.companyname;
			mySpParams[4].Value = mry_businessuserDetails.logo;
			mySpParams[5].Value = mry_businessuserDetails.viplevel;
			mySpParams[6].Value = mry_businessuserDetails.officetimes;
			mySpParams[7].Value = mry_businessuserDetails.tel;
			mySpParams[8].Value = mry_businessuserDetails.fax;
			mySpParams[9].Value = mry_businessuserDetails.email;
			mySpParams[10].Value = mry_businessuserDetails.mobile;
			mySpParams[11].Value = mry_businessuserDetails.siteurl;
			mySpParams[12].Value = mry_businessuserDetails.address;
			mySpParams[13].Value = mry_businessuserDetails.privince;
			mySpParams[14].Value = mry_businessuserDetails.city;
			mySpParams[15].Value = mry_businessuserDetails.qq;
			mySpParams[16].Value = mry_businessuserDetails.msn;
			mySpParams[17].Value = mry_businessuserDetails.contact;
			mySpParams[18].Value = mry_businessuserDetails.descrfile;
			mySpParams[19].Value = mry_businessuserDetails.pricesfile;
			mySpParams[20].Value = mry_businessuserDetails.solutionsfile;
			mySpParams[21].Value = mry_businessuserDetails.joindate;
			mySpParams[22].Value = mry_businessuserDetails.gradevotes;
			mySpParams[23].Value = mry_businessuserDetails.totalgrade;
			mySpParams[24].Value = mry_businessuserDetails.grade;
			mySpParams[25].Value = mry_businessuserDetails.visits;
			mySpParams[26].Value = mry_businessuserDetails.lastvisitIP;
			mySpParams[27].Value = mry_businessuserDetails.lastvisits;
			mySpParams[28].Value = mry_businessuserDetails.albumcount;
			mySpParams[29].Value = mry_businessuserDetails.photocount;
			mySpParams[30].Value = mry_businessuserDetails.couponcount;
			mySpParams[31].Value = mry_businessuserDetails.buid;

			SqlCommand myCommand = BuildCommand("Update [mry_businessuser] set [parentcid]=@parentcid,[cid]=@cid,[bbsuid]=@bbsuid,[companyname]=@companyname,[logo]=@logo,[viplevel]=@viplevel,[officetimes]=@officetimes,[tel]=@tel,[fax]=@fax,[email]=@email,[mobile]=@mobile,[siteurl]=@siteurl,[address]=@address,[privince]=@privince,[city]=@city,[qq]=@qq,[msn]=@msn,[contact]=@contact,[descrfile]=@descrfile,[pricesfile]=@pricesfile,[solutionsfile]=@solutionsfile,[joindate]=@joindate,[gradevotes]=@gradevotes,[totalgrade]=@totalgrade,[grade]=@grade,[visits]=@visits,[lastvisitIP]=@lastvisitIP,[lastvisits]=@lastvisits,[albumcount]=@albumcount,[photocount]=@photocount,[couponcount]=@couponcount where [buid]=@buid",mySpParams);
				

            return myCommand.ExecuteNonQuery();
        }
        public Mry_businessuserDetails GetDetails(int buid)
        {
            Mry_businessuserDetails mry_businessuserDetails=new Mry_businessuserDetails();

            DataTable myTable = new DataTable();
            SqlDataAdapter myAdapter;
            myAdapter = new SqlDataAdapter("Select * from [mry_businessuser] where [buid]=@buid", Conn);
            myAdapter.SelectCommand.Parameters.Add(new SqlParameter("buid",buid ));
            myAdapter.Fill(myTable);
            DataRow myRow;
            if (myTable.Rows.Count == 0)
                return null;
             else    
                myRow = myTable.Rows[0];
            mry_businessuserDetails.buid = Convert.ToInt32(myRow["buid"]);
            mry_businessuserDetails.parentcid = Convert.ToInt32(myRow["parentcid"]);
            mry_businessuserDetails.cid = Convert.ToInt32(myRow["cid"]);
            mry_businessuserDetails.bbsuid = Convert.ToInt32(myRow["bbsuid"]);
            mry_businessuserDetails.companyname = Convert.ToString(myRow["companyname"]);
            mry_businessuserDetails.logo = Convert.ToString(myRow["logo"]);
            mry_businessuserDetails.viplevel = Convert.ToInt32(myRow["viplevel"]);
            mry_businessuserDetails.officetimes = Convert.ToString(myRow["officetimes"]);
            mry_businessuserDetails.tel = Convert.ToString(myRow["tel"]);
            mry_businessuserDetails.fax = Convert.ToString(myRow["fax"]);
            mry_businessuserDetails.email = Convert.ToString(myRow["email"]);
            mry_businessuserDetails.mobile = Convert.ToString(myRow["mobile"]);
            mry_businessuserDetails.siteurl = Convert.ToString(myRow["siteurl"]);
            mry_businessuserDetails.address = Convert.ToString(myRow["address"]);
            mry_businessuserDetails.privince = Convert.ToString(myRow["privince"]);
            mry_businessuserDetails.city = Convert.ToString(myRow["city"]);
            mry_businessuserDetails.qq = Convert.ToString(myRow["qq"]);
            mry_businessuserDetails.msn = Convert.ToString(myRow["msn"]);
            mry_businessuserDetails.contact = Convert.ToString(myRow["contact"]);
            mry_businessuserDetails.descrfile = Convert.ToString(myRow["descrfile"]);
            mry_businessuserDetails.pricesfile = Convert.ToString(myRow["pricesfile"]);
            mry_businessuserDetails.solutionsfile = Convert.ToString(myRow["solutionsfile"]);
            mry_businessuserDetails.joindate = Convert.ToDateTime(myRow["joindate"]);
            mry_businessuserDetails.gradevotes = Convert.ToInt32(myRow["gradevotes"]);
            mry_businessuserDetails.totalgrade = Convert.ToSingle(myRow["totalgrade"]);
            mry_businessuserDetails.grade = Convert.ToString(myRow["grade"]);
            mry_businessuserDetails.visits = Convert.ToInt32(myRow["visits"]);
            mry_businessuserDetails.lastvisitIP = Convert.ToString(myRow["lastvisitIP"]);
            mry_businessuserDetails.lastvisits = Convert.ToString(myRow["lastvisits"]);
            mry_businessuserDetails.albumcount = Convert.ToInt32(myRow["albumcount"]);
            mry_businessuserDetails.photocount = Convert.ToInt32(myRow["photocount"]);
            mry_businessuserDetails.couponcount = Convert.ToInt32(myRow["couponcount"]);
      
            return mry_businessuserDetails;
        }
    }
}
