using Marry.DAL.Base;
using System.Data.SqlClient;
using Marry.DAL.Details;
using System.Web.UI.WebControls;
using Marry.DAL.EntityBase;

namespace Marry.DAL
{
	/// <summary>信息实体</summary>
	public class Mry_news : Mry_newsBase
	{
		public Mry_news()
		{
		}
		public Mry_news(SqlConnection Connection):base(Connection)
		{
		}
	}
}
