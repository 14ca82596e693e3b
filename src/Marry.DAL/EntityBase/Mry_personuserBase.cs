/*
 * Reads and writes rows of the mry_personuser table through members inherited from DbObject
 * (BuildCommand, SelectTable, Page and Conn), mapping rows to Mry_personuserDetails. Single-record
 * methods bind SqlParameter arrays whose declared order must match the index-based value
 * assignments. List and bulk methods splice the ToString text of QueryParamsCollection or
 * SetParamsCollection directly into SQL. Add runs its INSERT and then a separate Select
 * @@Identity, so the returned id belongs to the new row only when both commands share one
 * connection session. Results come back as DataTable, PagedDataSource, array or List, with most
 * queries sorted by puid descending.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Marry.DAL.Base;
using Marry.DAL.CacheToken;
using Marry.DAL.Details;
using Option = Marry.DAL.Option;
using Marry.DAL.SQLServerDAL.SQLServerHelper;
using System.Web.UI.WebControls;
using System.Collections.Generic;

namespace Marry.DAL.EntityBase
{
	/// <summary>
	/// 数据访问类:Mry_personuserBase
	/// </summary>
	public class Mry_personuserBase:DbObject
	{
		
		#region 构造函数
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public Mry_personuserBase()
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="ConnString">数据库链接字符串</param>
		public Mry_personuserBase(string ConnString)
			: base(ConnString)
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="Connection">数据库链接</param>
		public Mry_personuserBase(SqlConnection Connection)
			: base(Connection)
		{
		}
		
		#endregion 构造函数

		#region 方法

		/// <summary>
		/// 增加一条记录
		/// </summary>
		/// <param name="mry_personuserDetails">详细信息</param>
		/// <returns>ID</returns>
		public Int64 Add(Mry_personuserDetails mry_personuserDetails)
		{
			Int64 puid = 0;
			// The declaration order fixes the indexes used just below, running from bbsuid at 0 to
			// married at 9. puid is not inserted; it is read back after the insert.
			SqlParameter[] parameters = {
				new SqlParameter("bbsuid", SqlDbType.Int),
				new SqlParameter("face", SqlDbType.NVarChar),
				new SqlParameter("engagementdate", SqlDbType.DateTime),
				new SqlParameter("marrydate", SqlDbType.DateTime),
				new SqlParameter("lastvisits", SqlDbType.NVarChar),
				new SqlParameter("picount", SqlDbType.Int),
				new SqlParameter("albumcount", SqlDbType.Int),
				new SqlParameter("visits", SqlDbType.Int),
				new SqlParameter("lastvisitIP", SqlDbType.NVarChar),
				new SqlParameter("married", SqlDbType.Bit)};
			// If a string property such as face is null, the parameter value is null, and
			// SqlClient treats that as a parameter that was not supplied. Storing NULL needs
			// DBNull.Value, so string properties need a value, and an empty string will do.
			parameters[0].Value = mry_personuserDetails.bbsuid;
			parameters[1].Value = mry_personuserDetails.face;
			parameters[2].Value = mry_personuserDetails.engagementdate;
			parameters[3].Value = mry_personuserDetails.marrydate;
			parameters[4].Value = mry_personuserDetails.lastvisits;
			parameters[5].Value = mry_personuserDetails.picount;
			parameters[6].Value = mry_personuserDetails.albumcount;
			parameters[7].Value = mry_personuserDetails.visits;
			parameters[8].Value = mry_personuserDetails.lastvisitIP;
			parameters[9].Value = mry_personuserDetails.married;

			SqlCommand sqlCmd = BuildCommand("insert into [Mry_personuser] ([bbsuid],[face],[engagementdate],[marrydate],[lastvisits],[picount],[albumcount],[visits],[lastvisitIP],[married]) values (@bbsuid,@face,@engagementdate,@marrydate,@lastvisits,@picount,@albumcount,@visits,@lastvisitIP,@married)", parameters);
			
			sqlCmd.ExecuteNonQuery();
			
			// @@Identity gives the last identity value created in the session on any table,
			// including one created by a trigger. Convert.ToInt64 turns the numeric result into
			// the returned id.
			sqlCmd = BuildCommand("Select @@Identity");
			puid = Convert.ToInt64(sqlCmd.ExecuteScalar());
			
			return puid;
		}

		/// <summary>
		/// 删除一条记录
		/// </summary>
		/// <param name="puid"></param>
		/// <returns>是否删除成功</returns>
		public int Delete(int puid)
		{
			SqlParameter[] parameters = {
				new SqlParameter("puid", SqlDbType.Int)			};
			parameters[0].Value = puid;
			
			SqlCommand sqlCmd = BuildCommand("Delete From [mry_personuser] where [puid]=@puid", parameters);
			// Returns the number of rows removed: 1 when puid matched, 0 when it did not.
			return sqlCmd.ExecuteNonQuery();
		}

		/// <summary>
		/// 更新一条记录
		/// </summary>
		/// <param name="mry_personuserDetails">详细信息</param>
		/// <returns>是否更新成功</returns>
		public int Update(Mry_personuserDetails mry_personuserDetails)
		{
			// puid goes last as index 10 and feeds only the WHERE clause. Every other column is
			// overwritten, so any property left at its default in the details object replaces the
			// stored value.
			SqlParameter[] parameters = {
				new SqlParameter("bbsuid", SqlDbType.Int),
				new SqlParameter("face", SqlDbType.NVarChar),
				new SqlParameter("engagementdate", SqlDbType.DateTime),
				new SqlParameter("marrydate", SqlDbType.DateTime),
				new SqlParameter("lastvisits", SqlDbType.NVarChar),
				new SqlParameter("picount", SqlDbType.Int),
				new SqlParameter("albumcount", SqlDbType.Int),
				new SqlParameter("visits", SqlDbType.Int),
				new SqlParameter("lastvisitIP", SqlDbType.NVarChar),
				new SqlParameter("married", SqlDbType.Bit),
				new SqlParameter("puid", SqlDbType.Int)};
			parameters[0].Value = mry_personuserDetails.bbsuid;
			parameters[1].Value = mry_personuserDetails.face;
			parameters[2].Value = mry_personuserDetails.engagementdate;
			parameters[3].Value = mry_personuserDetails.marrydate;
			parameters[4].Value = mry_personuserDetails.lastvisits;
			parameters[5].Value = mry_personuserDetails.picount;
			parameters[6].Value = mry_personuserDetails.albumcount;
			parameters[7].Value = mry_personuserDetails.visits;
			parameters[8].Value = mry_personuserDetails.lastvisitIP;
			parameters[9].Value = mry_personuserDetails.married;
			parameters[10].Value = mry_personuserDetails.puid;

			SqlCommand sqlCmd = BuildCommand("Update [mry_personuser] set [bbsuid]=@bbsuid,[face]=@face,[engagementdate]=@engagementdate,[marrydate]=@marrydate,[lastvisits]=@lastvisits,[picount]=@picount,[albumcount]=@albumcount,[visits]=@visits,[lastvisitIP]=@lastvisitIP,[married]=@married where [puid]=@puid", parameters);
			// The return value is the affected-row count, so 0 means no row had that puid.
			return sqlCmd.ExecuteNonQuery();
		}

		#region GetDetails

		/// <summary>
		/// 获取详细信息对象
		/// </summary>
		/// <param name="puid"></param>
		/// <returns>详细信息对象</returns>
		public Mry_personuserDetails GetDetails(int puid)
		{
			Mry_personuserDetails mry_personuserDetails = new Mry_personuserDetails();
			
			DataTable dataTable = new DataTable();
			
			// Conn is the inherited connection. SqlDataAdapter.Fill opens it if it is closed and
			// closes it again afterwards, and it leaves an already open connection open.
			SqlDataAdapter dataAdapter = new SqlDataAdapter("Select * from [mry_personuser] where [puid]=@puid", Conn);
			dataAdapter.SelectCommand.Parameters.Add(new SqlParameter("puid", puid));
			dataAdapter.Fill(dataTable);
			
			DataRow dataRow = null;
			// When no row matches, the method returns null instead of an empty object, so callers
			// must check the result.
			if (dataTable.Rows.Count == 0)
			{
				return null;
			}
			
			// Only the first row is read.
			dataRow = dataTable.Rows[0];
			
			// Columns are read by name with no presence or DBNull checks. A missing column makes
			// the DataRow indexer throw ArgumentException, and DBNull in an int, date or bit
			// column makes Convert throw, while Convert.ToString returns an empty string for
			// DBNull.
			mry_personuserDetails.puid = Convert.ToInt32(dataRow["puid"]);
			mry_personuserDetails.bbsuid = Convert.ToInt32(dataRow["bbsuid"]);
			mry_personuserDetails.face = Convert.ToString(dataRow["face"]);
			mry_personuserDetails.engagementdate = Convert.ToDateTime(dataRow["engagementdate"]);
			mry_personuserDetails.marrydate = Convert.ToDateTime(dataRow["marrydate"]);
			mry_personuserDetails.lastvisits = Convert.ToString(dataRow["lastvisits"]);
			mry_personuserDetails.picount = Convert.ToInt32(dataRow["picount"]);
			mry_personuserDetails.albumcount = Convert.ToInt32(dataRow["albumcount"]);
			mry_personuserDetails.visits = Convert.ToInt32(dataRow["visits"]);
			mry_personuserDetails.lastvisitIP = Convert.ToString(dataRow["lastvisitIP"]);
			mry_personuserDetails.married = Convert.ToBoolean(dataRow["married"]);
			
			return mry_personuserDetails;
		}

		#endregion GetDetails

		#region GetDataSource

		/// <summary>
		/// 获取数据源方法
		/// </summary>
		/// <param name="PageIndex">页码</param>
		/// <param name="PageSize">每页记录数量</param>
		/// <param name="RecordCount">记录总数量(返回参数)</param>
		/// <param name="PageCount">总页数(返回参数)</param>
		/// <param name="qpc">查询参数集合</param>
		/// <returns></returns>
		public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
		{
			// Passes the inherited Page helper the table, the key column puid, an empty field
			// list, the order puid desc and the qpc text as the condition. RecordCount and
			// PageCount come back through the ref arguments.
			return Page("mry_personuser", "puid", "", "puid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
		}

		/// <summary>
		/// 获取数据源方法
		/// </summary>
		/// <param name="PageIndex">页码</param>
		/// <param name="PageSize">每页记录数量</param>
		/// <param name="fields">(*或者用逗号分开的字段名列表,主键在第一位)</param>
		/// <param name="RecordCount">记录总数量(返回参数)</param>
		/// <param name="PageCount">总页数(返回参数)</param>
		/// <param name="qpc">查询参数集合</param>
		/// <returns></returns>
		public DataTable GetDataSource(int PageIndex, int PageSize, string fields, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
		{
			// Identical to the previous overload except that the caller's field list replaces the
			// empty one.
			return Page("mry_personuser", "puid", fields, "puid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
		}

		/// <summary>
        /// 根据查询条件进行查询并返回datatable
		/// </summary>
		/// <param name="CurrentPageIndex">当前页码</param>
		/// <param name="PageSize">页大小</param>
        /// <returns>PagedDataSource对象</returns>
		public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
		{
			PagedDataSource PDS = new PagedDataSource();

            // Loads the whole table into memory, and PagedDataSource then exposes only one slice.
            // For example, CurrentPageIndex 2 with PageSize 10 covers rows 20 to 29. There is no
            // ORDER BY here, so row order, and with it the contents of each page, follows whatever
            // the server returns.
            PDS.DataSource = SelectTable("SELECT * FROM [mry_personuser] ").DefaultView;
            // Without AllowPaging, PagedDataSource would expose every row regardless of page
            // settings.
            PDS.AllowPaging = true;
			// CurrentPageIndex is zero-based, so the first page is 0.
			PDS.CurrentPageIndex = CurrentPageIndex;
			PDS.PageSize = PageSize;
			
			return PDS;
		}

		/// <summary>
        /// 根据查询条件进行查询并返回datatable
		/// </summary>
		/// <param name="CurrentPageIndex">当前页码</param>
		/// <param name="PageSize">页大小</param>
		/// <param name="qpc">查询参数集合</param>
        /// <returns>PagedDataSource对象</returns>
		public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize, QueryParamsCollection qpc)
		{
			PagedDataSource PDS = new PagedDataSource();

			// The qpc text follows the table name after a single space, so it must form a valid
			// clause in that position or be empty. As above, the rows are unordered before paging.
			PDS.DataSource = SelectTable("SELECT * FROM [mry_personuser] " + qpc.ToString()).DefaultView;
            PDS.AllowPaging = true;
			PDS.CurrentPageIndex = CurrentPageIndex;
			PDS.PageSize = PageSize;
			
			return PDS;
		}

		/// <summary>
		/// 获取DataTable数据源
		/// </summary>
		/// <returns>DataTable数据源</returns>
		public DataTable GetDataSource()
		{
			// Unfiltered read of every row, newest puid first.
			return SelectTable("SELECT * FROM [mry_personuser] ORDER BY puid DESC");
		}

		/// <summary>
		/// 获取DataTable数据源
		/// </summary>
		/// <param name="qpc">查询参数集合</param>
		/// <returns>DataTable数据源</returns>
		public DataTable GetDataSource(QueryParamsCollection qpc)
		{
			// The qpc text sits between the table name and ORDER BY with a space on each side.
			return SelectTable("SELECT * FROM [mry_personuser] " + qpc.ToString() + " ORDER BY puid DESC");
		}

		/// <summary>
		/// 获取详细信息对象数组ORM数据源
		/// </summary>
		/// <returns>详细信息对象数组ORM数据源</returns>
		public Mry_personuserDetails[] GetDataSourceORM()
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_personuser] ORDER BY puid DESC");

			// The array is sized to the row count, so each row fills one slot; zero rows give an
			// empty array, not null.
			Mry_personuserDetails[] mry_personuserDetailsArray = new Mry_personuserDetails[dt.Rows.Count];
			for (int i = 0, j = dt.Rows.Count; i < j; i++)
			{
				// Unlike GetDetails, rows here are mapped by the details class's own DataRow
				// constructor.
				mry_personuserDetailsArray[i] = new Mry_personuserDetails(dt.Rows[i]);
			}

			return mry_personuserDetailsArray;
		}

		/// <summary>
		/// 获取详细信息对象数组ORM数据源
		/// </summary>
		/// <param name="qpc">查询参数集合</param>
		/// <returns>详细信息对象数组ORM数据源</returns>
		public Mry_personuserDetails[] GetDataSourceORM(QueryParamsCollection qpc)
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_personuser] " + qpc.ToString() + " ORDER BY puid DESC");

			Mry_personuserDetails[] mry_personuserDetailsArray = new Mry_personuserDetails[dt.Rows.Count];
			for (int i = 0, j = dt.Rows.Count; i < j; i++)
			{
				mry_personuserDetailsArray[i] = new Mry_personuserDetails(dt.Rows[i]);
			}

			return mry_personuserDetailsArray;
		}

		/// <summary>
		/// 分页获取详细信息对象的强类型泛型LST无条件排序数据源
		/// </summary>
		/// <returns>详细信息对象的强类型泛型LST无条件排序数据源</returns>
		public List<Mry_personuserDetails> GetDataSourceLST()
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_personuser] ORDER BY puid DESC");

			// The list starts empty, so a query with no rows returns an empty list, not null.
			List<Mry_personuserDetails> mry_personuserDetailsList = new List<Mry_personuserDetails>();
			for (int i = 0, j = dt.Rows.Count; i < j; i++)
			{
				mry_personuserDetailsList.Add(new Mry_personuserDetails(dt.Rows[i]));
			}

			return mry_personuserDetailsList;
		}

		/// <summary>
		/// 获取详细信息对象的强类型泛型LST数据源
		/// </summary>
		/// <param name="qpc">查询参数集合</param>
		/// <returns>详细信息对象的强类型泛型LST数据源</returns>
		public List<Mry_personuserDetails> GetDataSourceLST(QueryParamsCollection qpc)
		{
			// Same query as the filtered ORM overload, collected into a list instead of an array.
			DataTable dt = SelectTable("SELECT * FROM [mry_personuser] " + qpc.ToString() + " ORDER BY puid DESC");

			List<Mry_personuserDetails> mry_personuserDetailsList = new List<Mry_personuserDetails>();
			for (int i = 0, j = dt.Rows.Count; i < j; i++)
			{
				mry_personuserDetailsList.Add(new Mry_personuserDetails(dt.Rows[i]));
			}

			return mry_personuserDetailsList;
		}

		#endregion GetDataSource

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="spc">SetParams集合</param>
		/// <param name="qpc">QueryParams集合</param>
		public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
		{
			// The spc and qpc texts are concatenated with no space between them, so the separator
			// has to come from the collection texts themselves. For instance, if they rendered as
			// "SET a=1" and "WHERE b=2", the command would read "SET a=1WHERE b=2".
			SqlCommand sqlCmd = BuildCommand("UPDATE [mry_personuser] " + spc.ToString() + qpc.ToString());
			// The affected-row count is discarded, so callers learn nothing about how many rows
			// changed.
			sqlCmd.ExecuteNonQuery();
		}

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="spc">SetParams集合</param>
		public void Update(SetParamsCollection spc)
		{
			// Runs the same UPDATE with a newly created, unfilled QueryParamsCollection as the
			// condition text.
			Update(spc, new QueryParamsCollection());
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="pqc">QueryParams集合</param>
		public void Delete(QueryParamsCollection pqc)
		{
			// The condition comes only from the pqc text, and every row it selects is removed.
			SqlCommand sqlCmd = BuildCommand("DELETE FROM [mry_personuser] " + pqc.ToString());
			sqlCmd.ExecuteNonQuery();
		}

		/// <summary>
		/// 删除
		/// </summary>
		public void Delete()
		{
			// Deletes with a newly created, unfilled QueryParamsCollection as the condition.
			Delete(new QueryParamsCollection());
		}

		/// <summary>
		/// 直接删除多条id用逗号分开的记录
		/// </summary>
		/// <param name="splitedIDs">已经被逗号分开的id列表集合</param>
		public void DeleteSplitedIDs(string splitedIDs)
		{
			List<string> ids = new List<string>();
			// A null argument is treated as an empty list. Each comma-separated piece is trimmed
			// and kept only if int.TryParse accepts it, then written back with ToString, so only
			// digits and a sign reach the SQL. For example, " 3, x,12,,-4" becomes "3,12,-4", and
			// "99999999999" overflows Int32 and is dropped.
			foreach (string id in (splitedIDs ?? "").Split(','))
			{
				int value;
				if (int.TryParse(id.Trim(), out value))
				{
					ids.Add(value.ToString());
				}
			}
			// If no valid id remains, the method returns without sending a query, which also
			// avoids an empty IN () list.
			if (ids.Count == 0)
			{
				return;
			}

			// Duplicates stay in the list, so "5,5" becomes in (5,5), which still removes row 5
			// only once.
			SqlCommand sqlCmd = BuildCommand("DELETE FROM [mry_personuser] WHERE puid in (" + string.Join(",", ids.ToArray()) + ")");
			sqlCmd.ExecuteNonQuery();
		}

		#endregion 方法
	}
}
