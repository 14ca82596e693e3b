/*
 * Reads and writes rows of the [Mry_businessalbum] table through helpers inherited from DbObject
 * (BuildCommand, SelectTable, Page and the Conn connection). Single-row Add, Update, Delete and
 * GetDetails use SQL parameters and map between columns and Mry_businessalbumDetails; the list and
 * bulk methods instead splice the text of a QueryParamsCollection or SetParamsCollection into the
 * SQL. Results come back as a DataTable, a PagedDataSource, an array or a List, with the plain
 * lists ordered by albumid descending. The constructors only pass an optional connection string or
 * connection on to DbObject.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Collections.Generic;

using Marry.DAL.Base;
using Marry.DAL.Details;

namespace Marry.DAL.EntityBase
{
	///<summary>
	///说明：系统自动生成
	///</summary>
	public class Mry_businessalbumBase : DbObject
	{
		#region 构造函数
		public Mry_businessalbumBase() : base() {}
		public Mry_businessalbumBase(string ConnString) : base(ConnString) {}
		public Mry_businessalbumBase(SqlConnection Connection) : base(Connection) {}
		#endregion

		#region 创建、更新、删除实体
		/// <summary>
		///向表[Mry_businessalbum]插入全新一行，若该行已存在则导致错误。使用自动增量特性的字段不参与处理。
		///</summary>
		public long Add(Mry_businessalbumDetails mry_businessalbumDetails)
		{
			// albumid is not in the insert column list; its value is read back afterwards with
			// @@Identity.
			long result=0;
			SqlParameter[] parameters = new SqlParameter[] {
				new SqlParameter("@buid", SqlDbType.Int),
				new SqlParameter("@albumname", SqlDbType.NVarChar),
				new SqlParameter("@picurl", SqlDbType.NVarChar),
				new SqlParameter("@photocount", SqlDbType.Int),
				new SqlParameter("@cid", SqlDbType.Int),
				new SqlParameter("@grade", SqlDbType.SmallInt)};
			parameters[0].Value = mry_businessalbumDetails.buid;
			parameters[1].Value = mry_businessalbumDetails.albumname;
			parameters[2].Value = mry_businessalbumDetails.picurl;
			parameters[3].Value = mry_businessalbumDetails.photocount;
			parameters[4].Value = mry_businessalbumDetails.cid;
			parameters[5].Value = mry_businessalbumDetails.grade;
			SqlCommand cmd = BuildCommand(@"insert into [Mry_businessalbum] ([buid],[albumname],[picurl],[photocount],[cid],[grade]) values (@buid,@albumname,@picurl,@photocount,@cid,@grade)", parameters);
			cmd.ExecuteNonQuery();
			// @@Identity returns the last identity value produced in the current session, so this
			// yields the new albumid only when both commands run in the same connection session;
			// Convert.ToInt64 then widens it to long.
			cmd = BuildCommand("Select @@Identity");
			result =Convert.ToInt64(cmd.ExecuteScalar());
			return result;
		}

		/// <summary>
		///删除表[mry_businessalbum]中指定条件的行。
		///</summary>
		public int Delete(int albumid)
		{
			SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@albumid", SqlDbType.Int)};
			parameters[0].Value = albumid;
			SqlCommand cmd = BuildCommand("Delete From [mry_businessalbum] where [albumid]=@albumid", parameters);
			// Returns the number of rows removed, 0 when no row has that id.
			return cmd.ExecuteNonQuery();
		}

		/// <summary>
		///根据实体对象更新表[mry_businessalbum]的对应行，如果没有找到符合的行则不执行任何操作。
		///</summary>
		public int Update(Mry_businessalbumDetails mry_businessalbumDetails)
		{
			SqlParameter[] parameters = new SqlParameter[] {
				new SqlParameter("@buid", SqlDbType.Int),
				new SqlParameter("@albumname", SqlDbType.NVarChar),
				new SqlParameter("@picurl", SqlDbType.NVarChar),
				new SqlParameter("@photocount", SqlDbType.Int),
				new SqlParameter("@cid", SqlDbType.Int),
				new SqlParameter("@grade", SqlDbType.SmallInt),
				new SqlParameter("@albumid", SqlDbType.Int)};
			parameters[0].Value = mry_businessalbumDetails.buid;
			parameters[1].Value = mry_businessalbumDetails.albumname;
			parameters[2].Value = mry_businessalbumDetails.picurl;
			parameters[3].Value = mry_businessalbumDetails.photocount;
			parameters[4].Value = mry_businessalbumDetails.cid;
			parameters[5].Value = mry_businessalbumDetails.grade;
			parameters[6].Value = mry_businessalbumDetails.albumid;
			SqlCommand cmd = BuildCommand("Update [mry_businessalbum] set [buid]=@buid,[albumname]=@albumname,[picurl]=@picurl,[photocount]=@photocount,[cid]=@cid,[grade]=@grade where [albumid]=@albumid", parameters);
			// albumid is used only in the WHERE clause, so the key itself never changes; the
			// return value is the affected row count, 0 when no row matches.
			return cmd.ExecuteNonQuery();
		}
		#endregion

		#region 查询实体
		/// <summary>
		///返回[mry_businessalbum]表中指定键值的详细信息构成的对象。
		///</summary>
		public Mry_businessalbumDetails GetDetails(int albumid)
		{
			Mry_businessalbumDetails Details=new Mry_businessalbumDetails();
			DataTable dt=new DataTable();
			// SqlDataAdapter.Fill opens Conn if it is closed and closes it again afterwards, so
			// this works whether or not the connection is already open.
			SqlDataAdapter sda=new SqlDataAdapter("Select * from [mry_businessalbum] where [albumid]=@albumid", Conn);
			sda.SelectCommand.Parameters.Add(new SqlParameter("@albumid",albumid));
			sda.Fill(dt);
			// No matching row gives null rather than an empty object; if several rows matched,
			// only the first would be used.
			if(dt.Rows.Count==0)
				return null;
			DataRow row=dt.Rows[0];
			// The int columns go through Convert.ToInt32, so DBNull in any of them throws
			// InvalidCastException, while DBNull text columns become empty strings; the smallint
			// grade is widened to int.
			Details.albumid=Convert.ToInt32(row["albumid"]);
			Details.buid=Convert.ToInt32(row["buid"]);
			Details.albumname=Convert.ToString(row["albumname"]);
			Details.picurl=Convert.ToString(row["picurl"]);
			Details.photocount=Convert.ToInt32(row["photocount"]);
			Details.cid=Convert.ToInt32(row["cid"]);
			Details.grade=Convert.ToInt32(row["grade"]);
			return Details;
		}

		/// <summary>
		///分页获取数据列表，并按指定属性排序。使用字段[*]
		///</summary>
		public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
		{
			// Page receives the table, key column, field list (empty here), sort "albumid desc"
			// and the rendered conditions; RecordCount and PageCount are passed by reference so
			// Page can set them for the caller.
			return Page("mry_businessalbum", "albumid", "", "albumid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
		}

		/// <summary>
		///分页获取数据列表，并按指定属性排序。使用字段[fields]
		///</summary>
		public DataTable GetDataSource(int PageIndex, int PageSize, string fields, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
		{
			return Page("mry_businessalbum", "albumid", fields, "albumid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
		}

		/// <summary>
		///分页获取数据列表
		///</summary>
		public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
		{
			PagedDataSource pds=new PagedDataSource();
			// The whole table is loaded and PagedDataSource slices it in memory; CurrentPageIndex
			// counts from 0, so index 2 with PageSize 10 shows rows 21 to 30.
			pds.DataSource	= SelectTable("SELECT * FROM [mry_businessalbum] ").DefaultView;
			pds.AllowPaging = true;
			pds.CurrentPageIndex = CurrentPageIndex;
			pds.PageSize = PageSize;
			return pds;
		}

		/// <summary>
		///分页获取数据列表
		///</summary>
		public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize, QueryParamsCollection qpc)
		{
			PagedDataSource pds=new PagedDataSource();
			// qpc.ToString() is appended right after the table name, so its text must be empty or
			// a clause that may follow FROM, such as a WHERE condition.
			pds.DataSource	= SelectTable("SELECT * FROM [mry_businessalbum] " + qpc.ToString()).DefaultView;
			pds.AllowPaging = true;
			pds.CurrentPageIndex = CurrentPageIndex;
			pds.PageSize = PageSize;
			return pds;
		}

		/// <summary>
		///获取数据列表
		///</summary>
		public DataTable GetDataSource()
		{
			return SelectTable("SELECT * FROM [mry_businessalbum] ORDER BY albumid DESC");
		}

		/// <summary>
		///获取数据列表
		///</summary>
		public Mry_businessalbumDetails[] GetDataSourceORM()
		{
			DataTable dt=SelectTable("SELECT * FROM [mry_businessalbum] ORDER BY albumid DESC");
			Mry_businessalbumDetails[] dataSource=new Mry_businessalbumDetails[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++)
			{
				// Each row becomes a Mry_businessalbumDetails through its DataRow constructor, so
				// the array holds one entry per row in albumid-descending order and is empty, not
				// null, when no rows come back.
				dataSource[i]=new Mry_businessalbumDetails(dt.Rows[i]);
			}
			return dataSource;
		}

		/// <summary>
		///获取数据列表
		///</summary>
		public DataTable GetDataSource(QueryParamsCollection qpc)
		{
			return SelectTable("SELECT * FROM [mry_businessalbum] " + qpc.ToString() + " ORDER BY albumid DESC");
		}

		/// <summary>
		///获取数据列表
		///</summary>
		public Mry_businessalbumDetails[] GetDataSourceORM(QueryParamsCollection qpc)
		{
			DataTable dt=SelectTable("SELECT * FROM [mry_businessalbum] " + qpc.ToString() + " ORDER BY albumid DESC");
			Mry_businessalbumDetails[] dataSource=new Mry_businessalbumDetails[dt.Rows.Count];
			for(int i=0;i<dt.Rows.Count;i++)
			{
				dataSource[i]=new Mry_businessalbumDetails(dt.Rows[i]);
			}
			return dataSource;
		}

		/// <summary>
		///获取数据列表
		///</summary>
		public List<Mry_businessalbumDetails> GetDataSourceLST()
		{
			DataTable dt=SelectTable("SELECT * FROM [mry_businessalbum] ORDER BY albumid DESC");
			List<Mry_businessalbumDetails> dataSource=new List<Mry_businessalbumDetails>();
			for(int i=0;i<dt.Rows.Count;i++)
			{
				dataSource.Add(new Mry_businessalbumDetails(dt.Rows[i]));
			}
			return dataSource;
		}

		/// <summary>
		///获取数据列表
		///</summary>
		public List<Mry_businessalbumDetails> GetDataSourceLST(QueryParamsCollection qpc)
		{
			DataTable dt=SelectTable("SELECT * FROM [mry_businessalbum] " + qpc.ToString() + " ORDER BY albumid DESC");
			List<Mry_businessalbumDetails> dataSource=new List<Mry_businessalbumDetails>();
			for(int i=0;i<dt.Rows.Count;i++)
			{
				dataSource.Add(new Mry_businessalbumDetails(dt.Rows[i]));
			}
			return dataSource;
		}
		#endregion

		#region 更新集合
		/// <summary>
		///批量更新，按给定的查询条件更新
		///</summary>
		public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
		{
			SqlCommand cmd = BuildCommand("UPDATE [mry_businessalbum] " + spc.ToString() + qpc.ToString());
			cmd.ExecuteNonQuery();
		}

		/// <summary>
		///批量更新，无查询条件
		///</summary>
		public void Update(SetParamsCollection spc)
		{
			// Passes a new, empty QueryParamsCollection, so no caller-supplied condition limits
			// which rows the SET text from spc applies to.
			Update(spc, new QueryParamsCollection());
		}
		#endregion

		#region 删除集合
		/// <summary>
		///批量删除，按给定的查询条件删除
		///</summary>
		public void Delete(QueryParamsCollection pqc)
		{
			SqlCommand cmd = BuildCommand("DELETE FROM [mry_businessalbum] " + pqc.ToString());
			cmd.ExecuteNonQuery();
		}

		/// <summary>
		///批量删除，无查询条件
		///</summary>
		public void Delete()
		{
			// Calls Delete with a new, empty QueryParamsCollection, so no caller-supplied
			// condition limits which rows are removed.
			Delete(new QueryParamsCollection());
		}

		/// <summary>
		///批量删除，指定键集合
		///</summary>
		public void DeleteSplitedIDs(string splitedIDs)
		{
			List<string> ids=new List<string>();
			// A null string is treated as empty; each comma-separated piece is trimmed and kept
			// only if int.TryParse accepts it, then re-rendered from the parsed int. For " 3,
			// x,5,,7 " this keeps 3, 5 and 7; an out-of-range piece such as 99999999999 is
			// dropped.
			foreach(string id in (splitedIDs ?? "").Split(','))
			{
				int value;
				if(int.TryParse(id.Trim(), out value))
					ids.Add(value.ToString());
			}
			// When nothing parses, no SQL is sent at all, so an empty IN () list is never built.
			if(ids.Count==0)
				return;
			// Only re-rendered integers reach the IN list, so the example above becomes a delete
			// with albumid in (3,5,7); a repeated id simply appears twice.
			SqlCommand cmd = BuildCommand("DELETE FROM [mry_businessalbum] WHERE albumid in (" + string.Join(",", ids.ToArray()) + ")");
			cmd.ExecuteNonQuery();
		}
		#endregion
	}
}
