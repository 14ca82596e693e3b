using Marry.DAL.Base;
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
	}
}
