/*
 * Adds no members of its own: every operation comes from Mry_picturephotoBase, and the three
 * constructors pass their arguments straight to it.
 */
using Marry.DAL.Base;
using System.Data.SqlClient;
using Marry.DAL.Details;
using System.Web.UI.WebControls;
using Marry.DAL.EntityBase;

namespace Marry.DAL
{
	public class Mry_picturephoto : Mry_picturephotoBase
	{
		public Mry_picturephoto()
		{
		}
		public Mry_picturephoto(string ConnString):base(ConnString)
		{
		}
		public Mry_picturephoto(SqlConnection Connection):base(Connection)
		{
		}
	}
	
	
}
