/*
 * Concrete coupon data-access type that adds nothing and forwards each constructor to
 * Mry_businesscouponBase.
 */
using System.Data.SqlClient;

namespace Marry.DAL
{
	public class Mry_businesscoupon:Marry.DAL.EntityBase.Mry_businesscouponBase
	{
		public Mry_businesscoupon():base(){}
		public Mry_businesscoupon(string ConnString):base(ConnString){}
		public Mry_businesscoupon(SqlConnection Connection):base(Connection){}
	}
}
