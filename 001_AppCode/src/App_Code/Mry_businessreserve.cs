using Marry.DAL.Base;
using System.Data.SqlClient;
using Marry.DAL.Details;
using System.Web.UI.WebControls;
using Marry.DAL.EntityBase;

namespace Marry.DAL
{
	/// <summary>商家预约实体</summary>
	public class Mry_businessreserve : Mry_businessreserveBase
	{
		public Mry_businessreserve()
		{
		}
		public Mry_businessreserve(string ConnString):base(ConnString)
		{
		}
		public Mry_businessreserve(SqlConnection Connection):base(Connection)
		{
		}
	}
}
