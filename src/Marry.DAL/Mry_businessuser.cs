using Marry.DAL.Base;
using System.Data.SqlClient;
using Marry.DAL.Details;
using System.Web.UI.WebControls;
using Marry.DAL.EntityBase;

namespace Marry.DAL
{
	/// <summary>商家用户实体</summary>
	public class Mry_businessuser : Mry_businessuserBase
	{
		public Mry_businessuser()
		{
		}
		public Mry_businessuser(SqlConnection Connection):base(Connection)
		{
		}
	}
}
