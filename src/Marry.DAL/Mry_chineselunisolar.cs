using Marry.DAL.Base;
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
	}
}
