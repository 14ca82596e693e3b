/*
 * Reads and writes rows of the mry_businesscoupon table through the command-building, SelectTable
 * and Page helpers inherited from DbObject. Single-row methods bind each column as a typed
 * SqlParameter keyed by couponid. The filtered methods instead append the rendered text of a
 * QueryParamsCollection to the SQL, and return the rows as a details object, an array, a list, a
 * DataTable or a PagedDataSource. Add must run its insert and its identity query back to back,
 * because the second reads the key that the first produced.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Marry.DAL.Details;

namespace Marry.DAL.EntityBase
{
	/// <summary>
	/// Holds no fields of its own; each call builds its SQL and runs it immediately through
	/// inherited members.
	/// </summary>
	public class Mry_businesscouponBase:Marry.DAL.Base.DbObject
	{
		/// <summary>
		/// The three constructors only forward their argument, if any, to the matching DbObject
		/// constructor.
		/// </summary>
		public Mry_businesscouponBase():base(){}
		public Mry_businesscouponBase(string ConnString):base(ConnString){}
		public Mry_businesscouponBase(SqlConnection Connection):base(Connection){}

public long Add(Mry_businesscouponDetails mry_businesscouponDetails)
{
long returnValue=0;
// The array order fixes the indexes used just below, so a new column needs its parameter and its
// sps[n] assignment at the same position.
SqlParameter[] sps = new SqlParameter[]{
					new SqlParameter("buid",SqlDbType.Int),
					new SqlParameter("startdate",SqlDbType.DateTime),
					new SqlParameter("enddate",SqlDbType.DateTime),
					new SqlParameter("title",SqlDbType.NVarChar),
					new SqlParameter("picurl",SqlDbType.NVarChar),
					new SqlParameter("enabled",SqlDbType.Bit)};
					 sps[0].Value=mry_businesscouponDetails.buid;
					 sps[1].Value=mry_businesscouponDetails.startdate;
					 sps[2].Value=mry_businesscouponDetails.enddate;
					 sps[3].Value=mry_businesscouponDetails.title;
					 sps[4].Value=mry_businesscouponDetails.picurl;
					 sps[5].Value=mry_businesscouponDetails.enabled;

string commandText="insert into [Mry_businesscoupon] ([buid],[startdate],[enddate],[title],[picurl],[enabled]) values (@buid,@startdate,@enddate,@title,@picurl,@enabled)";
SqlCommand cmd=BuildCommand(commandText,sps);
cmd.ExecuteNonQuery();

// @@Identity is the last identity value produced in the current session, so this must follow the
// insert with no other insert between them on that session; SQL Server returns it as a decimal,
// hence Convert.ToInt64.
cmd=BuildCommand("Select @@Identity");
returnValue=Convert.ToInt64(cmd.ExecuteScalar());
return returnValue;
}

/// <summary>
/// Removes rows whose couponid equals the argument and returns how many were removed, 0 when none
/// matched.
/// </summary>
public int Delete(
	int couponid)
{
SqlParameter[] sps = new SqlParameter[]{
new SqlParameter("couponid",SqlDbType.Int)};
					 sps[0].Value=couponid;
 
string commandText="Delete From [mry_businesscoupon] where [couponid]=@couponid";
SqlCommand cmd=BuildCommand(commandText,sps);
return cmd.ExecuteNonQuery();
}


/// <summary>
/// Rewrites all six data columns of the row named by couponid, so any field left unset on the
/// details object still overwrites the stored value; returns rows affected, 0 if no row has that
/// key.
/// </summary>
public int Update(Mry_businesscouponDetails mry_businesscouponDetails)
{
// couponid comes last because only the WHERE clause uses it.
SqlParameter[] sps = new SqlParameter[]{
					new SqlParameter("buid",SqlDbType.Int),
					new SqlParameter("startdate",SqlDbType.DateTime),
					new SqlParameter("enddate",SqlDbType.DateTime),
					new SqlParameter("title",SqlDbType.NVarChar),
					new SqlParameter("picurl",SqlDbType.NVarChar),
					new SqlParameter("enabled",SqlDbType.Bit),
					new SqlParameter("couponid",SqlDbType.Int)
};
					 sps[0].Value=mry_businesscouponDetails.buid;
					 sps[1].Value=mry_businesscouponDetails.startdate;
					 sps[2].Value=mry_businesscouponDetails.enddate;
					 sps[3].Value=mry_businesscouponDetails.title;
					 sps[4].Value=mry_businesscouponDetails.picurl;
					 sps[5].Value=mry_businesscouponDetails.enabled;
					 sps[6].Value=mry_businesscouponDetails.couponid;

string commandText="Update [mry_businesscoupon] set [buid]=@buid,[startdate]=@startdate,[enddate]=@enddate,[title]=@title,[picurl]=@picurl,[enabled]=@enabled where [couponid]=@couponid";
SqlCommand cmd=BuildCommand(commandText,sps);
return cmd.ExecuteNonQuery();
}

/// <summary>
/// Fetches by key through a SqlDataAdapter on the inherited Conn and copies the row field by field;
/// returns null when nothing matches and ignores any rows after the first.
/// </summary>
public Mry_businesscouponDetails GetDetails(
	int couponid)
{

					Mry_businesscouponDetails mry_businesscouponDetails=new Mry_businesscouponDetails();
					DataTable dt=new DataTable();
				    SqlDataAdapter da=new SqlDataAdapter("Select * from [mry_businesscoupon] where [couponid]=@couponid",Conn);
					da.SelectCommand.Parameters.Add(new SqlParameter("couponid",couponid));
					da.Fill(dt);
					DataRow mry_businesscouponRow=null;
					if(dt.Rows.Count==0)
					{
					return null;
					}
					else
					{
					mry_businesscouponRow=dt.Rows[0];
					}

					// Convert.ToInt32, ToDateTime and ToBoolean throw on a DBNull column, while
					// Convert.ToString turns DBNull into an empty string.
					mry_businesscouponDetails.couponid=Convert.ToInt32(mry_businesscouponRow["couponid"]);
					mry_businesscouponDetails.buid=Convert.ToInt32(mry_businesscouponRow["buid"]);
					mry_businesscouponDetails.startdate=Convert.ToDateTime(mry_businesscouponRow["startdate"]);
					mry_businesscouponDetails.enddate=Convert.ToDateTime(mry_businesscouponRow["enddate"]);
					mry_businesscouponDetails.title=Convert.ToString(mry_businesscouponRow["title"]);
					mry_businesscouponDetails.picurl=Convert.ToString(mry_businesscouponRow["picurl"]);
					mry_businesscouponDetails.enabled=Convert.ToBoolean(mry_businesscouponRow["enabled"]);
					return mry_businesscouponDetails;
}
		
		
		
		
		/// <summary>
		/// Pages on the server through the inherited Page, newest couponid first, with an empty
		/// field list; RecordCount and PageCount are ref so that Page can hand the totals back.
		/// </summary>
		public DataTable GetDataSource(int PageIndex,int PageSize,ref int RecordCount,ref int PageCount, QueryParamsCollection qpc)
        {
            return Page("mry_businesscoupon","couponid","","couponid desc",qpc.ToString(),PageIndex,PageSize,ref RecordCount,ref PageCount);
        }
		
		/// <summary>
		/// Same as above, except that the caller names the columns to return.
		/// </summary>
		public DataTable GetDataSource(int PageIndex,int PageSize,string fields,ref int RecordCount,ref int PageCount, QueryParamsCollection qpc)
        {
            return Page("mry_businesscoupon","couponid",fields,"couponid desc",qpc.ToString(),PageIndex,PageSize,ref RecordCount,ref PageCount);
        }

		/// <summary>
		/// Loads every row and lets PagedDataSource cut out one page in memory; CurrentPageIndex is
		/// zero-based and the query sets no order.
		/// </summary>
		public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex,int PageSize)
		{
			System.Web.UI.WebControls.PagedDataSource objPDS = new System.Web.UI.WebControls.PagedDataSource();
			objPDS.DataSource=SelectTable("SELECT * FROM [mry_businesscoupon] ").DefaultView;
			objPDS.AllowPaging=true;
			objPDS.CurrentPageIndex=CurrentPageIndex;
			objPDS.PageSize=PageSize;
			return objPDS;
		}

		/// <summary>
		/// The filter text is appended straight after the table name, so qpc must render either a
		/// full clause or nothing.
		/// </summary>
		public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex,int PageSize, QueryParamsCollection qpc)
        {
			System.Web.UI.WebControls.PagedDataSource objPDS = new System.Web.UI.WebControls.PagedDataSource();
			objPDS.DataSource=SelectTable("SELECT * FROM [mry_businesscoupon] "+qpc.ToString()).DefaultView;
			objPDS.AllowPaging=true;
			objPDS.CurrentPageIndex=CurrentPageIndex;
			objPDS.PageSize=PageSize;
			return objPDS;
        }

		/// <summary>
		/// Whole table, highest couponid first.
		/// </summary>
		public DataTable GetDataSource()
        {
            return SelectTable("SELECT * FROM [mry_businesscoupon] ORDER BY couponid DESC");
        }

		public DataTable GetDataSource(QueryParamsCollection qpc)
        {
            return SelectTable("SELECT * FROM [mry_businesscoupon] "+qpc.ToString()+" ORDER BY couponid DESC");
        }

		/// <summary>
		/// Builds one details object per row through its DataRow constructor; an empty table gives
		/// an empty array, not null.
		/// </summary>
		public Mry_businesscouponDetails[] GetDataSourceORM()
        {
			DataTable dt=SelectTable("SELECT * FROM [mry_businesscoupon] ORDER BY couponid DESC");
			Mry_businesscouponDetails[] mry_businesscouponResults=new Mry_businesscouponDetails[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++)
			{
			mry_businesscouponResults[i]=new Mry_businesscouponDetails(dt.Rows[i]);
			}
			return mry_businesscouponResults;
        }

		public Mry_businesscouponDetails[] GetDataSourceORM(QueryParamsCollection qpc)
        {
			DataTable dt=SelectTable("SELECT * FROM [mry_businesscoupon] "+qpc.ToString()+" ORDER BY couponid DESC");
			Mry_businesscouponDetails[] mry_businesscouponResults=new Mry_businesscouponDetails[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++)
			{
			mry_businesscouponResults[i]=new Mry_businesscouponDetails(dt.Rows[i]);
			}
			return mry_businesscouponResults;
        }

		/// <summary>
		/// Same rows and order as GetDataSourceORM, returned as a List.
		/// </summary>
		public List<Mry_businesscouponDetails> GetDataSourceLST()
        {
			DataTable dt=SelectTable("SELECT * FROM [mry_businesscoupon] ORDER BY couponid DESC");
			List<Mry_businesscouponDetails> mry_businesscouponResults=new List<Mry_businesscouponDetails>();
			for(int i=0;i<dt.Rows.Count;i++)
			{
			mry_businesscouponResults.Add(new Mry_businesscouponDetails(dt.Rows[i]));
			}
			return mry_businesscouponResults;
        }

		public List<Mry_businesscouponDetails> GetDataSourceLST(QueryParamsCollection qpc)
        {
			DataTable dt=SelectTable("SELECT * FROM [mry_businesscoupon] "+qpc.ToString()+" ORDER BY couponid DESC");
			List<Mry_businesscouponDetails> mry_businesscouponResults=new List<Mry_businesscouponDetails>();
			for(int i=0;i<dt.Rows.Count;i++)
			{
			mry_businesscouponResults.Add(new Mry_businesscouponDetails(dt.Rows[i]));
			}
			return mry_businesscouponResults;

        }

        /// <summary>
        /// spc's text follows the table name and qpc's text follows spc's with no space added, so
        /// their own output must keep the SET and filter clauses apart.
        /// </summary>
        public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
        {
            SqlCommand cmd = BuildCommand("UPDATE [mry_businesscoupon] " + spc.ToString() + qpc.ToString());
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Uses a fresh, empty QueryParamsCollection as the filter, so the rows touched are
        /// whatever that empty filter renders to.
        /// </summary>
        public void Update(SetParamsCollection spc)
        {
            Update(spc, new QueryParamsCollection());
        }

        /// <summary>
        /// Deletes whatever rows the rendered filter selects; nothing is returned, so callers
        /// cannot see the count.
        /// </summary>
        public void Delete(QueryParamsCollection pqc)
        {
            SqlCommand cmd = BuildCommand("DELETE FROM [mry_businesscoupon] " + pqc.ToString());
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Passes an empty filter, the same way Update(spc) does.
        /// </summary>
        public void Delete()
        {
            Delete(new QueryParamsCollection());
        }

        /// <summary>
        /// Keeps only the comma-separated parts that parse as int after trimming, each rewritten
        /// from its parsed value, and treats null as empty. Example: " 3,x,05,,7" keeps 3, 5 and 7
        /// and runs DELETE ... WHERE couponid in (3,5,7).
        /// </summary>
        public void DeleteSplitedIDs(string splitedIDs)
        {
            List<string> ids = new List<string>();
            foreach (string id in (splitedIDs ?? "").Split(','))
            {
                int value;
                if (int.TryParse(id.Trim(), out value)) ids.Add(value.ToString());
            }
            // With no valid id the method returns without running anything, which keeps an empty
            // IN () out of the SQL.
            if (ids.Count == 0) return;
            SqlCommand cmd = BuildCommand("DELETE FROM [mry_businesscoupon] WHERE couponid in (" + string.Join(",", ids) + ")");
            cmd.ExecuteNonQuery();
        }

    }
}
