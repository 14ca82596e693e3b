/*
 * Exposes the album data access of Mry_personalbumBase unchanged; its constructors only forward
 * their arguments to the base ones.
 */
using Marry.DAL.Base;
using System.Data.SqlClient;
using Marry.DAL.Details;
using System.Web.UI.WebControls;
using Marry.DAL.EntityBase;

namespace Marry.DAL
{
	public class Mry_personalbum : Mry_personalbumBase
	{
		public Mry_personalbum()
		{
		}
		public Mry_personalbum(string ConnString):base(ConnString)
		{
		}
		public Mry_personalbum(SqlConnection Connection):base(Connection)
		{
		}
	}
	
	
}
