/*
 * Declares the coupon data-access class on DbObject with three constructors that hand the
 * connection choice to the base: nothing, a connection string, or an existing SqlConnection.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using Marry.Core;
using Marry.DAL;
using Marry.DAL.Details;
using Marry.DAL.Base;

namespace Marry.DAL.EntityBase
{
	public class Mry_businesscouponBase : DbObject
	{
		/// <summary>
		/// 类初始化
		/// </summary>
		public Mry_businesscouponBase()
		{
		}
		/// <summary>
		/// 使用特定连接字符串类初始化
		/// </summary>
		public Mry_businesscouponBase(String ConnString) : base(ConnString)
		{
		}
		/// <summary>
		/// 使用已有的连接对象初始化
		/// </summary>
		public Mry_businesscouponBase(SqlConnection Connection) : base(Connection)
		{
		}
	}
}
