/*
 * Declares option enums for describing set and query parameters, plus DbObject, the SQL Server
 * access base that the entity classes below inherit. DbObject wraps one SqlConnection that is
 * opened lazily the first time Conn is read. BuildCommand, SelectTable and Page all go through
 * Conn, so callers never open the connection themselves. A DbObject built from a connection
 * string, including the parameterless web.config form, owns its connection and disposes it. One
 * built around a caller's SqlConnection leaves that connection to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Configuration;
using System.Data;

namespace Marry.DAL
{
	#region Options

	public enum SetDataType
	{ 
		String,  
		Number
	}

	public enum QueryDataType
	{
		String,
		Number,
		AccessDbDate,
		IN
	}
	public enum QueryMethodOperator 
	{ 
		Equation,   
		In,
		NotEquation,
		Like,
		BigTo,
		SmallTo,
		BigEquaTo,
		SmallEquaTo,
		IsIn
	}

	public enum QueryConditionOperator
	{
		And,
		Or
	}
	#endregion
}

namespace Marry.DAL.Base
{
	/// <summary>数据库访问基类</summary>
	public class DbObject : IDisposable
	{
		private SqlConnection _conn;
		/// <summary>
		/// True only for the connection-string constructors (the parameterless one chains into
		/// them), so Dispose closes only connections this object created.
		/// </summary>
		private bool _ownConn;

		/// <summary>使用 web.config 的 marry 连接字符串</summary>
		public DbObject() : this(ConfigurationManager.ConnectionStrings["marry"].ConnectionString) { }

		/// <param name="ConnString">数据库连接字符串</param>
		public DbObject(string ConnString) { _conn = new SqlConnection(ConnString); _ownConn = true; }

		/// <summary>共用调用方已打开的连接(Dispose 时不关闭)</summary>
		public DbObject(SqlConnection Connection) { _conn = Connection; }

		/// <summary>已打开的数据库连接</summary>
		public SqlConnection Conn
		{
			// Opens whenever the state is not Open, so a shared connection that the caller closed
			// is reopened here as well.
			get { if (_conn.State != ConnectionState.Open) _conn.Open(); return _conn; }
		}

		public SqlCommand BuildCommand(string sql, params SqlParameter[] parameters)
		{
			SqlCommand cmd = new SqlCommand(sql, Conn);
			// A null parameter array is treated as empty.
			foreach (SqlParameter p in parameters ?? new SqlParameter[0])
			{
				// Adds a missing @ prefix, so generated code can name a parameter "flid" while its
				// SQL text says @flid; the caller's SqlParameter objects are renamed in place.
				if (!p.ParameterName.StartsWith("@")) p.ParameterName = "@" + p.ParameterName;
				cmd.Parameters.Add(p);
			}
			return cmd;
		}

		public DataTable SelectTable(string sql)
		{
			DataTable dt = new DataTable();
			new SqlDataAdapter(BuildCommand(sql)).Fill(dt);
			return dt;
		}

		/// <summary>分页(ROW_NUMBER)。table 可为表、视图或 "(select ...) as t"；pageIndex 从1开始,0为第一页；where 可带开头的 where(即 QueryParamsCollection.ToString())；RecordCount 传入 -1 时不统计</summary>
		public DataTable Page(string table, string pkField, string fields, string orderBy, string where, int pageIndex, int pageSize, ref int RecordCount, ref int PageCount)
		{
			where = System.Text.RegularExpressions.Regex.Replace(where ?? "", @"^\s*where\b", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim();
			if (where != "") where = " WHERE " + where;
			if (string.IsNullOrEmpty(fields)) fields = "*";
			if (string.IsNullOrEmpty(orderBy)) orderBy = pkField;
			if (pageIndex < 1) pageIndex = 1;
			// Passing RecordCount as -1 skips the COUNT query and leaves both ref values
			// unchanged.
			if (RecordCount != -1)
			{
				RecordCount = Convert.ToInt32(BuildCommand("SELECT COUNT(*) FROM " + table + where).ExecuteScalar());
				// Ceiling division: 23 rows at pageSize 10 gives (23+9)/10 = 3 pages; a pageSize
				// of zero or less reports 1 page.
				PageCount = pageSize > 0 ? (RecordCount + pageSize - 1) / pageSize : 1;
			}
			// Page 2 at pageSize 10 selects rownum 11 to 20; table, fields, orderBy and where are
			// spliced into the SQL as text, not as parameters.
			return SelectTable(string.Format("SELECT * FROM (SELECT {0}, ROW_NUMBER() OVER (ORDER BY {1}) AS rownum FROM {2}{3}) AS pg WHERE rownum BETWEEN {4} AND {5} ORDER BY rownum",
				fields, orderBy, table, where, (pageIndex - 1) * pageSize + 1, pageIndex * pageSize));
		}

		public void Dispose()
		{
			// A SqlConnection passed in by the caller is never disposed here.
			if (_ownConn) _conn.Dispose();
		}
	}
}
