/*
 * Gives Dnt_topicsBase a concrete name with three constructors that pass the connection choice to
 * the base: nothing, a connection string, or an existing SqlConnection.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using Marry.Core;
using Marry.DAL;
using Marry.DAL.Details;
using Marry.DAL.EntityBase;

namespace Marry.DAL
{
	public class Dnt_topics : Marry.DAL.EntityBase.Dnt_topicsBase
	{
		/// <summary>
		/// 类初始化
		/// </summary>
		public Dnt_topics()
		{
		}
		/// <summary>
		/// 使用特定连接字符串类初始化
		/// </summary>
		public Dnt_topics(String ConnString) : base(ConnString)
		{
		}
		/// <summary>
		/// 使用已有的连接对象初始化
		/// </summary>
		public Dnt_topics(SqlConnection Connection) : base(Connection)
		{
		}

	}
}
