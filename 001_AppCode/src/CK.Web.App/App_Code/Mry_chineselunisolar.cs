using Marry.DAL.Base;
using System.Data.SqlClient;
using Marry.DAL.Details;
using System.Web.UI.WebControls;
using Marry.DAL.EntityBase;

namespace Marry.DAL
{
	/// <summary>农历实体</summary>
	public class Mry_chineselunisolar : Mry_chineselunisolarBase
	{
		public Mry_chineselunisolar()
		{
		}
		public Mry_chineselunisolar(string ConnString):base(ConnString)
		{
		}
		public Mry_chineselunisolar(SqlConnection Connection):base(Connection)
		{
		}
	}
}
