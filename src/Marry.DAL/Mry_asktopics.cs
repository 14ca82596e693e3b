/*
 * Exposes the mry_asktopics data access under Marry.DAL by inheriting Mry_asktopicsBase and
 * forwarding its three constructors.
 */
namespace Marry.DAL
{
	using System.Data.SqlClient;
	using Marry.DAL.Details;
	using Marry.DAL.EntityBase;

	public class Mry_asktopics:Mry_asktopicsBase
	{
		public Mry_asktopics()
			: base()
		{
		}
		public Mry_asktopics(string ConnString)
			: base(ConnString)
		{
		}
		public Mry_asktopics(SqlConnection Connection)
			: base(Connection)
		{
		}


	}
}
