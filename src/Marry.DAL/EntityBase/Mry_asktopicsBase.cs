#pragma warning disable 1591
namespace Marry.DAL.EntityBase
{

	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Marry.DAL.Details;
	using Marry.DAL.Base;

	public class Mry_asktopicsBase : DbObject
	{

		/// <summary>
		/// The constructors pass nothing, a connection string or a SqlConnection on to DbObject,
		/// from which BuildCommand, SelectTable, Page and Conn are inherited.
		/// </summary>
		public Mry_asktopicsBase()
			: base()
		{
		}
		public Mry_asktopicsBase(String ConnString)
			: base(ConnString)
		{
		}
		public Mry_asktopicsBase(SqlConnection Connection)
			: base(Connection)
		{
		}

		public Int64 Add(Mry_asktopicsDetails mry_asktopicsDetails)
		{
			Int64 RetValue = 0;
			// Each parameter is filled by its position in the assignments below, so a parameter
			// added here must get its value at the same index.
			SqlParameter[] parm = new SqlParameter[] 
			{
				new SqlParameter("@uid", SqlDbType.Int),
				new SqlParameter("@poster", SqlDbType.NVarChar),
				new SqlParameter("@cateid", SqlDbType.Int),
				new SqlParameter("@subcateid", SqlDbType.Int),
				new SqlParameter("@subject", SqlDbType.NVarChar),
				new SqlParameter("@topicdescr", SqlDbType.NVarChar),
				new SqlParameter("@askdescr", SqlDbType.NVarChar),
				new SqlParameter("@keywords", SqlDbType.NVarChar),
				new SqlParameter("@contentfile", SqlDbType.NVarChar),
				new SqlParameter("@store", SqlDbType.Int),
				new SqlParameter("@asks", SqlDbType.Int),
				new SqlParameter("@hots", SqlDbType.Int),
				new SqlParameter("@questiondate", SqlDbType.DateTime),
				new SqlParameter("@appendcontentfile", SqlDbType.NVarChar),
				new SqlParameter("@donedate", SqlDbType.DateTime),
				new SqlParameter("@isbest", SqlDbType.Bit),
				new SqlParameter("@isquick", SqlDbType.Bit),
				new SqlParameter("@isanonymity", SqlDbType.Bit),
				new SqlParameter("@ishide", SqlDbType.Bit),
				new SqlParameter("@isdone", SqlDbType.Bit),
				new SqlParameter("@issysget", SqlDbType.Bit),
				new SqlParameter("@lastaskdate", SqlDbType.DateTime)
			};
			parm[0].Value = mry_asktopicsDetails.uid;
			parm[1].Value = mry_asktopicsDetails.poster;
			parm[2].Value = mry_asktopicsDetails.cateid;
			parm[3].Value = mry_asktopicsDetails.subcateid;
			parm[4].Value = mry_asktopicsDetails.subject;
			parm[5].Value = mry_asktopicsDetails.topicdescr;
			parm[6].Value = mry_asktopicsDetails.askdescr;
			parm[7].Value = mry_asktopicsDetails.keywords;
			parm[8].Value = mry_asktopicsDetails.contentfile;
			parm[9].Value = mry_asktopicsDetails.store;
			parm[10].Value = mry_asktopicsDetails.asks;
			parm[11].Value = mry_asktopicsDetails.hots;
			parm[12].Value = mry_asktopicsDetails.questiondate;
			parm[13].Value = mry_asktopicsDetails.appendcontentfile;
			parm[14].Value = mry_asktopicsDetails.donedate;
			parm[15].Value = mry_asktopicsDetails.isbest;
			parm[16].Value = mry_asktopicsDetails.isquick;
			parm[17].Value = mry_asktopicsDetails.isanonymity;
			parm[18].Value = mry_asktopicsDetails.ishide;
			parm[19].Value = mry_asktopicsDetails.isdone;
			parm[20].Value = mry_asktopicsDetails.issysget;
			parm[21].Value = mry_asktopicsDetails.lastaskdate;

			SqlCommand comm = BuildCommand("insert into [Mry_asktopics] ([uid],[poster],[cateid],[subcateid],[subject],[topicdescr],[askdescr],[keywords],[contentfile],[store],[asks],[hots],[questiondate],[appendcontentfile],[donedate],[isbest],[isquick],[isanonymity],[ishide],[isdone],[issysget],[lastaskdate]) values (@uid,@poster,@cateid,@subcateid,@subject,@topicdescr,@askdescr,@keywords,@contentfile,@store,@asks,@hots,@questiondate,@appendcontentfile,@donedate,@isbest,@isquick,@isanonymity,@ishide,@isdone,@issysget,@lastaskdate)", parm);
			comm.ExecuteNonQuery();

			comm = BuildCommand("Select @@Identity");
			RetValue = System.Convert.ToInt64(comm.ExecuteScalar());
			return RetValue;
		}

		/// <summary>
		/// Removes the topic with this topcid and returns the ExecuteNonQuery row count, so 0 means
		/// no row had that id and 1 means it was removed.
		/// </summary>
		public int Delete(int topcid)
		{
			SqlParameter[] parm = new SqlParameter[] 
			{
				new SqlParameter("@topcid", SqlDbType.Int)
			};
			parm[0].Value = topcid;

			SqlCommand comm = BuildCommand("Delete From [mry_asktopics] where [topcid]=@topcid", parm);
			return comm.ExecuteNonQuery();
		}

		/// <summary>
		/// Overwrites every column of the row whose topcid matches the details object, so any field
		/// left unset in the object is written with its current value there. Returns the affected
		/// row count, which is 0 when the id is not found.
		/// </summary>
		public int Update(Mry_asktopicsDetails mry_asktopicsDetails)
		{
			// Holds the same 22 parameters as Add, in the same order, with @topcid appended at
			// index 22 for the WHERE clause.
			SqlParameter[] parm = new SqlParameter[] 
			{
				new SqlParameter("@uid", SqlDbType.Int),
				new SqlParameter("@poster", SqlDbType.NVarChar),
				new SqlParameter("@cateid", SqlDbType.Int),
				new SqlParameter("@subcateid", SqlDbType.Int),
				new SqlParameter("@subject", SqlDbType.NVarChar),
				new SqlParameter("@topicdescr", SqlDbType.NVarChar),
				new SqlParameter("@askdescr", SqlDbType.NVarChar),
				new SqlParameter("@keywords", SqlDbType.NVarChar),
				new SqlParameter("@contentfile", SqlDbType.NVarChar),
				new SqlParameter("@store", SqlDbType.Int),
				new SqlParameter("@asks", SqlDbType.Int),
				new SqlParameter("@hots", SqlDbType.Int),
				new SqlParameter("@questiondate", SqlDbType.DateTime),
				new SqlParameter("@appendcontentfile", SqlDbType.NVarChar),
				new SqlParameter("@donedate", SqlDbType.DateTime),
				new SqlParameter("@isbest", SqlDbType.Bit),
				new SqlParameter("@isquick", SqlDbType.Bit),
				new SqlParameter("@isanonymity", SqlDbType.Bit),
				new SqlParameter("@ishide", SqlDbType.Bit),
				new SqlParameter("@isdone", SqlDbType.Bit),
				new SqlParameter("@issysget", SqlDbType.Bit),
				new SqlParameter("@lastaskdate", SqlDbType.DateTime),
				new SqlParameter("@topcid", SqlDbType.Int)
			};
			parm[0].Value = mry_asktopicsDetails.uid;
			parm[1].Value = mry_asktopicsDetails.poster;
			parm[2].Value = mry_asktopicsDetails.cateid;
			parm[3].Value = mry_asktopicsDetails.subcateid;
			parm[4].Value = mry_asktopicsDetails.subject;
			parm[5].Value = mry_asktopicsDetails.topicdescr;
			parm[6].Value = mry_asktopicsDetails.askdescr;
			parm[7].Value = mry_asktopicsDetails.keywords;
			parm[8].Value = mry_asktopicsDetails.contentfile;
			parm[9].Value = mry_asktopicsDetails.store;
			parm[10].Value = mry_asktopicsDetails.asks;
			parm[11].Value = mry_asktopicsDetails.hots;
			parm[12].Value = mry_asktopicsDetails.questiondate;
			parm[13].Value = mry_asktopicsDetails.appendcontentfile;
			parm[14].Value = mry_asktopicsDetails.donedate;
			parm[15].Value = mry_asktopicsDetails.isbest;
			parm[16].Value = mry_asktopicsDetails.isquick;
			parm[17].Value = mry_asktopicsDetails.isanonymity;
			parm[18].Value = mry_asktopicsDetails.ishide;
			parm[19].Value = mry_asktopicsDetails.isdone;
			parm[20].Value = mry_asktopicsDetails.issysget;
			parm[21].Value = mry_asktopicsDetails.lastaskdate;
			parm[22].Value = mry_asktopicsDetails.topcid;

			SqlCommand comm = BuildCommand("Update [mry_asktopics] set [uid]=@uid,[poster]=@poster,[cateid]=@cateid,[subcateid]=@subcateid,[subject]=@subject,[topicdescr]=@topicdescr,[askdescr]=@askdescr,[keywords]=@keywords,[contentfile]=@contentfile,[store]=@store,[asks]=@asks,[hots]=@hots,[questiondate]=@questiondate,[appendcontentfile]=@appendcontentfile,[donedate]=@donedate,[isbest]=@isbest,[isquick]=@isquick,[isanonymity]=@isanonymity,[ishide]=@ishide,[isdone]=@isdone,[issysget]=@issysget,[lastaskdate]=@lastaskdate where [topcid]=@topcid", parm);
			return comm.ExecuteNonQuery();
		}

		/// <summary>
		/// Fills a DataTable through a SqlDataAdapter on the inherited Conn and returns null when
		/// nothing matches, so callers must check for null. Otherwise only the first row is mapped.
		/// Convert.ToInt32, ToDateTime and ToBoolean throw on DBNull, while Convert.ToString turns
		/// DBNull into an empty string. A NULL in a numeric, date or bit column therefore makes
		/// this method throw, but a NULL text column comes back empty.
		/// </summary>
		public Mry_asktopicsDetails GetDetails(int topcid)
		{
			Mry_asktopicsDetails mry_asktopicsDetails = new Mry_asktopicsDetails();
			DataTable dt = new DataTable();
			SqlDataAdapter ad = new SqlDataAdapter("Select * from [mry_asktopics] where [topcid]=@topcid", Conn);
			ad.SelectCommand.Parameters.Add(new SqlParameter("@topcid", topcid));
			ad.Fill(dt);
			DataRow dr = null;
			if (dt.Rows.Count == 0)
			{
				return null;
			}
			else
			{
				dr = dt.Rows[0];
			}
			mry_asktopicsDetails.topcid = Convert.ToInt32(dr["topcid"]);
			mry_asktopicsDetails.uid = Convert.ToInt32(dr["uid"]);
			mry_asktopicsDetails.poster = Convert.ToString(dr["poster"]);
			mry_asktopicsDetails.cateid = Convert.ToInt32(dr["cateid"]);
			mry_asktopicsDetails.subcateid = Convert.ToInt32(dr["subcateid"]);
			mry_asktopicsDetails.subject = Convert.ToString(dr["subject"]);
			mry_asktopicsDetails.topicdescr = Convert.ToString(dr["topicdescr"]);
			mry_asktopicsDetails.askdescr = Convert.ToString(dr["askdescr"]);
			mry_asktopicsDetails.keywords = Convert.ToString(dr["keywords"]);
			mry_asktopicsDetails.contentfile = Convert.ToString(dr["contentfile"]);
			mry_asktopicsDetails.store = Convert.ToInt32(dr["store"]);
			mry_asktopicsDetails.asks = Convert.ToInt32(dr["asks"]);
			mry_asktopicsDetails.hots = Convert.ToInt32(dr["hots"]);
			mry_asktopicsDetails.questiondate = Convert.ToDateTime(dr["questiondate"]);
			mry_asktopicsDetails.appendcontentfile = Convert.ToString(dr["appendcontentfile"]);
			mry_asktopicsDetails.donedate = Convert.ToDateTime(dr["donedate"]);
			mry_asktopicsDetails.isbest = Convert.ToBoolean(dr["isbest"]);
			mry_asktopicsDetails.isquick = Convert.ToBoolean(dr["isquick"]);
			mry_asktopicsDetails.isanonymity = Convert.ToBoolean(dr["isanonymity"]);
			mry_asktopicsDetails.ishide = Convert.ToBoolean(dr["ishide"]);
			mry_asktopicsDetails.isdone = Convert.ToBoolean(dr["isdone"]);
			mry_asktopicsDetails.issysget = Convert.ToBoolean(dr["issysget"]);
			mry_asktopicsDetails.lastaskdate = Convert.ToDateTime(dr["lastaskdate"]);
			return mry_asktopicsDetails;
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		/// <returns></returns>
		public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
		{
			// Hands paging to the inherited Page with table mry_asktopics, key topcid, an empty
			// field list, order topcid desc and qpc's text as the condition. The ref counters are
			// passed on so that Page can set them.
			return Page("mry_asktopics", "topcid", "", "topcid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		/// <param name="PageIndex"></param>
		/// <param name="PageSize"></param>
		/// <param name="fields">自定义字段如:[topcid],[uid],[poster]</param>
		/// <param name="RecordCount"></param>
		/// <param name="PageCount"></param>
		/// <param name="qpc"></param>
		/// <returns></returns>
		public DataTable GetDataSource(int PageIndex, int PageSize, string fields, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
		{
			// Identical to the previous overload, except that the caller's field list is passed
			// instead of an empty string.
			return Page("mry_asktopics", "topcid", fields, "topcid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
		}
		/// <summary>
		/// 作用于PageDataSourceControl分页数据
		/// </summary>
		/// <param name="CurrentPageIndex">当前页码</param>
		/// <param name="PageSize">每页显示记录条数</param>
		/// <returns>PagedDataSource</returns>
		public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
		{
			// Loads the whole table into memory and lets PagedDataSource cut out one page, with a
			// zero-based CurrentPageIndex. For example, CurrentPageIndex 2 with PageSize 10
			// exposes rows 20 to 29 of the DataView. No ORDER BY is added, so row order is
			// whatever the server returns.
			PagedDataSource pds = new PagedDataSource();
			pds.DataSource = SelectTable("SELECT * FROM [mry_asktopics] ").DefaultView;
			pds.AllowPaging = true;
			pds.CurrentPageIndex = CurrentPageIndex;
			pds.PageSize = PageSize;
			return pds;
		}
		/// <summary>
		/// 作用于PageDataSourceControl分页数据
		/// </summary>
		/// <param name="CurrentPageIndex">当前页码</param>
		/// <param name="PageSize">每页显示记录条数</param>
		/// <param name="qpc">查询条件及排序</param>
		/// <returns>PagedDataSource</returns>
		public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize, QueryParamsCollection qpc)
		{
			PagedDataSource pds = new PagedDataSource();
			// qpc's text is appended right after the table name, so it must be a complete clause
			// or empty. The whole filtered result is still fetched before paging.
			pds.DataSource = SelectTable("SELECT * FROM [mry_asktopics] " + qpc.ToString()).DefaultView;
			pds.AllowPaging = true;
			pds.CurrentPageIndex = CurrentPageIndex;
			pds.PageSize = PageSize;
			return pds;
		}

		/// <summary>
		/// 获取包含topcid、uid、poster、cateid、subcateid、subject、topicdescr、askdescr、keywords、contentfile、store、asks、hots、questiondate、appendcontentfile、donedate、isbest、isquick、isanonymity、ishide、isdone、issysget、lastaskdate的表
		/// </summary>
		/// <returns></returns>
		public DataTable GetDataSource()
		{
			return SelectTable("SELECT * FROM [mry_asktopics] ORDER BY topcid DESC");
		}
		/// <summary>
		/// 获取包含topcid、uid、poster、cateid、subcateid、subject、topicdescr、askdescr、keywords、contentfile、store、asks、hots、questiondate、appendcontentfile、donedate、isbest、isquick、isanonymity、ishide、isdone、issysget、lastaskdate的表
		/// </summary>
		/// <param name="qpc">查询条件及排序</param>
		/// <returns></returns>
		public DataTable GetDataSource(QueryParamsCollection qpc)
		{

			// qpc's text sits between the table name and a fixed ORDER BY topcid DESC, so it must
			// not carry an ORDER BY of its own.
			return SelectTable("SELECT * FROM [mry_asktopics] " + qpc.ToString() + " ORDER BY topcid DESC");
		}

		/// <summary>
		/// Maps each row of the full table, highest topcid first, into a Mry_asktopicsDetails
		/// through its DataRow constructor. The array length equals the row count, so an empty
		/// table gives an empty array, never null.
		/// </summary>
		public Mry_asktopicsDetails[] GetDataSourceORM()
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_asktopics] ORDER BY topcid DESC");
			Mry_asktopicsDetails[] list = new Mry_asktopicsDetails[dt.Rows.Count];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				list[i] = new Mry_asktopicsDetails(dt.Rows[i]);
			}
			return list;
		}
		public Mry_asktopicsDetails[] GetDataSourceORM(QueryParamsCollection qpc)
		{
			// Uses the same mapping as the parameterless version, with qpc's text inserted before
			// the fixed ORDER BY.
			DataTable dt = SelectTable("SELECT * FROM [mry_asktopics] " + qpc.ToString() + " ORDER BY topcid DESC");
			Mry_asktopicsDetails[] list = new Mry_asktopicsDetails[dt.Rows.Count];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				list[i] = new Mry_asktopicsDetails(dt.Rows[i]);
			}
			return list;
		}

		/// <summary>
		/// List form of GetDataSourceORM(), with the same query and row mapping. It returns an
		/// empty list when there are no rows.
		/// </summary>
		public System.Collections.Generic.List<Mry_asktopicsDetails> GetDataSourceLST()
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_asktopics] ORDER BY topcid DESC");

			System.Collections.Generic.List<Mry_asktopicsDetails> list = new System.Collections.Generic.List<Mry_asktopicsDetails>();

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				list.Add(new Mry_asktopicsDetails(dt.Rows[i]));
			}
			return list;
		}
		public System.Collections.Generic.List<Mry_asktopicsDetails> GetDataSourceLST(QueryParamsCollection qpc)
		{

			// Same as the parameterless list version, with qpc's text placed between the table
			// name and the ORDER BY.
			DataTable dt = SelectTable("SELECT * FROM [mry_asktopics] " + qpc.ToString() + " ORDER BY topcid DESC");

			System.Collections.Generic.List<Mry_asktopicsDetails> list = new System.Collections.Generic.List<Mry_asktopicsDetails>();

			for (int i = 0; i < dt.Rows.Count; i++)
			{
				list.Add(new Mry_asktopicsDetails(dt.Rows[i]));
			}

			return list;
		}
		/// <summary>
		/// 批量更新数据
		/// </summary>
		/// <param name="spc">New set collection.</param>
		/// <param name="qpc">Qpc.</param>
		public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
		{
			// Builds the statement by direct concatenation: spc's text follows UPDATE
			// [mry_asktopics] and qpc's text follows it with no separator, so the two formats must
			// join into valid SQL. The affected row count is discarded.
			SqlCommand comm = BuildCommand("UPDATE [mry_asktopics] " + spc.ToString() + qpc.ToString());
		    comm.ExecuteNonQuery();
		}
		/// <summary>
		/// 批量更新数据
		/// </summary>
		/// <param name="spc">New set collection.</param>
		public void Update(SetParamsCollection spc)
		{
		// Calls the two-argument overload with a new, empty QueryParamsCollection as the filter.
		Update(spc, new QueryParamsCollection());
		}
		/// <summary>
		/// 根据条件进行删除
		/// </summary>
		/// <param name="pqc">Qpc.</param>
		public void Delete(QueryParamsCollection pqc)
		{
		    // The condition text is appended after the table name unchanged, and the number of
		    // deleted rows is discarded.
		    SqlCommand comm = BuildCommand("DELETE FROM [mry_asktopics] " + pqc.ToString());
		    comm.ExecuteNonQuery();
		}

		/// <summary>
		/// 删除全部数据
		/// </summary>
		public void Delete()
		{
		    // Reuses the condition-based overload with a new, empty QueryParamsCollection.
		    Delete(new QueryParamsCollection());
		}

		/// <summary>
		/// 批量删除信息列表（传递多个ID并用英文“,”号隔开）
		/// </summary>
		/// <param name="splitedIDs">被删除的ID，用英文“,”号隔开</param>
		public void DeleteSplitedIDs(string splitedIDs)
		{
            // Rebuilds the id list from parsed integers rather than the raw string, so only text
            // that int.TryParse accepts reaches the SQL. For example, " 5, x,7,,99999999999" keeps
            // 5 and 7, and the statement ends in (5,7). The x, the empty part and the value beyond
            // Int32 range all fail to parse.
            System.Collections.Generic.List<string> ids = new System.Collections.Generic.List<string>();
            // A null argument is treated as an empty string, which splits into one empty part that
            // fails to parse.
            foreach (string part in (splitedIDs ?? "").Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id))
                {
                    ids.Add(id.ToString());
                }
            }
            // With no valid id the method returns without touching the database, because an empty
            // IN () list is not valid SQL.
            if (ids.Count == 0)
            {
                return;
            }
            // Duplicate ids such as "3,3" just repeat inside IN and still remove a single row. The
            // number of deleted rows is not returned.
            SqlCommand comm = BuildCommand("DELETE FROM [mry_asktopics] WHERE topcid in (" + string.Join(",", ids) + ")");
            comm.ExecuteNonQuery();
		}
	}
}
