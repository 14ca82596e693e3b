/*
 * Reads and writes rows of mry_businessreserve through the connection and helpers inherited from
 * DbObject. Add, Delete, Update and GetDetails use parameterized SQL keyed by reserveid. The list
 * and bulk methods splice the text of QueryParamsCollection and SetParamsCollection objects into
 * fixed SQL. Results come back as a DataTable, an in-memory PagedDataSource, or an array or List
 * of Mry_businessreserveDetails built row by row. Add must run its insert before it asks for the
 * identity value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Marry.DAL.Base;
using Marry.DAL.Details;

namespace Marry.DAL.EntityBase
{
	/// <summary>
	/// 服务预约表，对应数据表为 mry_businessreserve 的操作类，表结构如下
	///
	/// 字段名		类型	约束/必填	缺省	备注
	/// reserveid	int	primary key	自动编号	预约id
	/// buid		int		0	婚恋公司ID（商户ID）
	/// bbsuid		int		0	会员ID
	/// postname	nvarchar(20)		无	预约人
	/// reservedate	datetime		无	预约日期
	/// tel			nvarchar(32)		无	预约联系方式
	/// memo		nvarchar(2000)		无	备注描述
	/// postdate	datetime		GetDate()	预约时间
	/// ip			nvarchar(16)		无	预约人ip
	/// readed		bit		0	是否已查看
	/// </summary>
	public class Mry_businessreserveBase : DbObject
	{
		public Mry_businessreserveBase() {}

		public Mry_businessreserveBase(string ConnString) : base(ConnString) {}
		public Mry_businessreserveBase(SqlConnection Connection) : base(Connection) {}
		//添加
		public Int64 Add(Mry_businessreserveDetails mry_businessreserveDetails)
		{
			Int64 new_ID = 0;

			//参数赋值
			SqlParameter[] arParms = new SqlParameter[] 
			{
				new SqlParameter("buid", SqlDbType.Int),
				new SqlParameter("bbsuid", SqlDbType.Int),
				new SqlParameter("postname", SqlDbType.NVarChar),
				new SqlParameter("reservedate", SqlDbType.DateTime),
				new SqlParameter("tel", SqlDbType.NVarChar),
				new SqlParameter("memo", SqlDbType.NVarChar),
				new SqlParameter("postdate", SqlDbType.DateTime),
				new SqlParameter("ip", SqlDbType.NVarChar),
				new SqlParameter("readed", SqlDbType.Bit)
			};
			// Index order matches the insert's column list; reserveid is left out because the
			// table numbers it automatically.
			arParms[0].Value = mry_businessreserveDetails.buid;
			arParms[1].Value = mry_businessreserveDetails.bbsuid;
			arParms[2].Value = mry_businessreserveDetails.postname;
			arParms[3].Value = mry_businessreserveDetails.reservedate;
			arParms[4].Value = mry_businessreserveDetails.tel;
			arParms[5].Value = mry_businessreserveDetails.memo;
			arParms[6].Value = mry_businessreserveDetails.postdate;
			arParms[7].Value = mry_businessreserveDetails.ip;
			arParms[8].Value = mry_businessreserveDetails.readed;

			//执行添加
			SqlCommand Cmd = BuildCommand("insert into [Mry_businessreserve] ([buid],[bbsuid],[postname],[reservedate],[tel],[memo],[postdate],[ip],[readed]) values (@buid,@bbsuid,@postname,@reservedate,@tel,@memo,@postdate,@ip,@readed)", arParms);
			// The insert has to execute before the identity query below, since @@Identity reports
			// the last identity value generated in the session.
			Cmd.ExecuteNonQuery(); //执行insert语句

			//创建新命令获得自动编号
			Cmd = BuildCommand("Select @@Identity"); //注意大写I
			// @@Identity comes back as a numeric value, hence Convert.ToInt64; the result is the
			// new row's reserveid.
			new_ID = Convert.ToInt64(Cmd.ExecuteScalar()); //得到新添加记录的reserveid

			return new_ID;
		}

		//删除
		public Int32 Delete(Int32 reserveid)
		{
			SqlParameter[] arParms = new SqlParameter[] 
			{
				new SqlParameter("reserveid", SqlDbType.Int)
			};
			arParms[0].Value = reserveid;

			SqlCommand Cmd = BuildCommand("Delete From [mry_businessreserve] where [reserveid]=@reserveid", arParms);
			// Returns the number of rows removed: 1 when the key exists, 0 when it does not.
			return Cmd.ExecuteNonQuery();
		}

		////更新
		public Int32 Update(Mry_businessreserveDetails mry_businessreserveDetails)
		{
			SqlParameter[] arParms = new SqlParameter[] 
			{
				new SqlParameter("buid", SqlDbType.Int),
				new SqlParameter("bbsuid", SqlDbType.Int),
				new SqlParameter("postname", SqlDbType.NVarChar),
				new SqlParameter("reservedate", SqlDbType.DateTime),
				new SqlParameter("tel", SqlDbType.NVarChar),
				new SqlParameter("memo", SqlDbType.NVarChar),
				new SqlParameter("postdate", SqlDbType.DateTime),
				new SqlParameter("ip", SqlDbType.NVarChar),
				new SqlParameter("readed", SqlDbType.Bit),
				new SqlParameter("reserveid", SqlDbType.Int)
			};
			// Every column is overwritten from the details object, so any field never set on it is
			// written as its default. reserveid at index 9 feeds only the WHERE clause.
			arParms[0].Value = mry_businessreserveDetails.buid;
			arParms[1].Value = mry_businessreserveDetails.bbsuid;
			arParms[2].Value = mry_businessreserveDetails.postname;
			arParms[3].Value = mry_businessreserveDetails.reservedate;
			arParms[4].Value = mry_businessreserveDetails.tel;
			arParms[5].Value = mry_businessreserveDetails.memo;
			arParms[6].Value = mry_businessreserveDetails.postdate;
			arParms[7].Value = mry_businessreserveDetails.ip;
			arParms[8].Value = mry_businessreserveDetails.readed;
			arParms[9].Value = mry_businessreserveDetails.reserveid;

			SqlCommand Cmd = BuildCommand("Update [mry_businessreserve] set [buid]=@buid,[bbsuid]=@bbsuid,[postname]=@postname,[reservedate]=@reservedate,[tel]=@tel,[memo]=@memo,[postdate]=@postdate,[ip]=@ip,[readed]=@readed where [reserveid]=@reserveid", arParms);
			return Cmd.ExecuteNonQuery();
		}

		public Mry_businessreserveDetails GetDetails(int reserveid)
		{
			Mry_businessreserveDetails mry_businessreserveDetails = new Mry_businessreserveDetails();
			DataTable dt = new DataTable();
			// Queries through a SqlDataAdapter on Conn instead of BuildCommand; Fill opens a
			// closed connection itself and closes it again afterwards.
			SqlDataAdapter Adapter = new SqlDataAdapter("Select * from [mry_businessreserve] where [reserveid]=@reserveid", Conn);
			Adapter.SelectCommand.Parameters.Add(new SqlParameter("reserveid", reserveid));
			Adapter.Fill(dt);
			// A missing row yields null rather than an empty object, so callers must check the
			// result.
			if (dt.Rows.Count == 0)
				return null;

			DataRow row = dt.Rows[0];
			// Columns are read by name with no DBNull check: NULL in an int, date or bit column
			// makes the conversion throw, while NULL strings become empty.
			mry_businessreserveDetails.reserveid = Convert.ToInt32(row["reserveid"]); //预约id
			mry_businessreserveDetails.buid = Convert.ToInt32(row["buid"]); //婚恋公司ID（商户ID）
			mry_businessreserveDetails.bbsuid = Convert.ToInt32(row["bbsuid"]); //会员ID
			mry_businessreserveDetails.postname = Convert.ToString(row["postname"]); //预约人
			mry_businessreserveDetails.reservedate = Convert.ToDateTime(row["reservedate"]); //预约日期
			mry_businessreserveDetails.tel = Convert.ToString(row["tel"]); //预约联系方式
			mry_businessreserveDetails.memo = Convert.ToString(row["memo"]); //备注描述
			mry_businessreserveDetails.postdate = Convert.ToDateTime(row["postdate"]); //预约时间
			mry_businessreserveDetails.ip = Convert.ToString(row["ip"]); //预约人ip
			mry_businessreserveDetails.readed = Convert.ToBoolean(row["readed"]); //是否已查看

			return mry_businessreserveDetails;
		}

		public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
		{
			// Hands paging to the inherited Page with the table, key column, an empty field list,
			// the fixed order reserveid desc and the condition text. RecordCount and PageCount are
			// passed by ref so the caller receives the totals.
			return Page("mry_businessreserve", "reserveid", "", "reserveid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
		}
		public DataTable GetDataSource(int PageIndex, int PageSize, string fields, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
		{
			return Page("mry_businessreserve", "reserveid", fields, "reserveid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
		}
		public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
		{
			PagedDataSource ps = new PagedDataSource();
			// Loads the whole table, unordered, into memory. PagedDataSource then exposes only the
			// zero-based page CurrentPageIndex, e.g. index 2 with size 10 shows rows 20 to 29.
			ps.DataSource = SelectTable("SELECT * FROM [mry_businessreserve] ").DefaultView;
			ps.AllowPaging = true;
			ps.CurrentPageIndex = CurrentPageIndex;
			ps.PageSize = PageSize;
			return ps;
		}
		public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize, QueryParamsCollection qpc)
		{
			PagedDataSource ps = new PagedDataSource();
			// The condition text follows the table name directly, so qpc must render as empty or
			// as a clause that can follow FROM.
			ps.DataSource = SelectTable("SELECT * FROM [mry_businessreserve] " + qpc.ToString()).DefaultView;
			ps.AllowPaging = true;
			ps.CurrentPageIndex = CurrentPageIndex;
			ps.PageSize = PageSize;
			return ps;
		}

		//DataTable版本
		public DataTable GetDataSource()
		{
			return SelectTable("SELECT * FROM [mry_businessreserve] ORDER BY reserveid DESC");
		}
		public DataTable GetDataSource(QueryParamsCollection qpc)
		{
			// qpc's text sits between the table name and the appended ORDER BY, so it cannot carry
			// its own ordering clause.
			return SelectTable("SELECT * FROM [mry_businessreserve] " + qpc.ToString() + " ORDER BY reserveid DESC");
		}

		//DetailsArray版本
		public Mry_businessreserveDetails[] GetDataSourceORM()
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_businessreserve] ORDER BY reserveid DESC");
			// The array length equals the row count, so no matching rows gives an empty array,
			// never null.
			Mry_businessreserveDetails[] details = new Mry_businessreserveDetails[dt.Rows.Count];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				details[i] = new Mry_businessreserveDetails(dt.Rows[i]);
			}
			return details;
		}
		public Mry_businessreserveDetails[] GetDataSourceORM(QueryParamsCollection qpc)
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_businessreserve] " + qpc.ToString() + " ORDER BY reserveid DESC");
			Mry_businessreserveDetails[] details = new Mry_businessreserveDetails[dt.Rows.Count];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				details[i] = new Mry_businessreserveDetails(dt.Rows[i]);
			}
			return details;
		}

		//DetailsList版本
		public List<Mry_businessreserveDetails> GetDataSourceLST()
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_businessreserve] ORDER BY reserveid DESC");
			List<Mry_businessreserveDetails> lst = new List<Mry_businessreserveDetails>();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				// Same row conversion as the array version; no rows yields an empty list.
				lst.Add(new Mry_businessreserveDetails(dt.Rows[i]));
			}
			return lst;
		}
		public List<Mry_businessreserveDetails> GetDataSourceLST(QueryParamsCollection qpc)
		{
			DataTable dt = SelectTable("SELECT * FROM [mry_businessreserve] " + qpc.ToString() + " ORDER BY reserveid DESC");
			List<Mry_businessreserveDetails> lst = new List<Mry_businessreserveDetails>();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				lst.Add(new Mry_businessreserveDetails(dt.Rows[i]));
			}
			return lst;
		}

		public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
		{
			// The spc and qpc text are joined with no separator between them, and the affected-row
			// count is discarded.
			SqlCommand Cmd = BuildCommand("UPDATE [mry_businessreserve] " + spc.ToString() + qpc.ToString());
			Cmd.ExecuteNonQuery();
		}

		public void Update(SetParamsCollection spc)
		{
			// Passes a freshly built QueryParamsCollection, so the filter is whatever that type
			// renders with no conditions.
			this.Update(spc, new QueryParamsCollection());
		}

		public void Delete(QueryParamsCollection pqc)
		{
			SqlCommand Cmd = BuildCommand("DELETE FROM [mry_businessreserve] " + pqc.ToString());
			Cmd.ExecuteNonQuery();
		}

		public void Delete()
		{
			// Like Update(spc), the filter is whatever an empty QueryParamsCollection renders.
			this.Delete(new QueryParamsCollection());
		}

		public void DeleteSplitedIDs(String splitedIDs)
		{
			List<string> ids = new List<string>();
			// A null argument becomes an empty string, which splits into one empty piece that
			// fails to parse.
			foreach (string part in (splitedIDs ?? "").Split(','))
			{
				int id;
				// Each piece is trimmed and kept only if it parses as Int32, then rewritten from
				// the parsed number, so only integer text reaches the SQL; e.g. " 7, x,012"
				// becomes 7 and 12.
				if (Int32.TryParse(part.Trim(), out id))
					ids.Add(id.ToString());
			}
			// With no parsable id the method returns before building any SQL, because an empty IN
			// () list is not valid.
			if (ids.Count == 0)
				return;

			// For the example above the statement ends with in (7,12); ids with no matching row
			// are simply ignored.
			SqlCommand Cmd = BuildCommand("DELETE FROM [mry_businessreserve] WHERE reserveid in (" + String.Join(",", ids.ToArray()) + ")");
			Cmd.ExecuteNonQuery();
		}

	}
}
