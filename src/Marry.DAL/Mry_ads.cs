using System;
using System.Data.SqlClient;
using Marry.DAL.EntityBase;

namespace Marry.DAL
{
	/// <summary>
	/// Declares nothing of its own. Each constructor passes its argument straight to Mry_adsBase.
	/// </summary>
	public class Mry_ads : Marry.DAL.EntityBase.Mry_adsBase
	{
		/// <summary>
		/// 类初始化
		/// </summary>
		public Mry_ads()
		{
		}
		/// <summary>
		/// 使用特定连接字符串类初始化
		/// </summary>
		public Mry_ads(String ConnString) : base(ConnString)
		{
		}
		/// <summary>
		/// 使用已有的连接对象初始化
		/// </summary>
		public Mry_ads(SqlConnection Connection) : base(Connection)
		{
		}

	}
}
