/*
 * Concrete friend-link data access that adds nothing to Mry_friendlinksBase; its constructors
 * select web.config's connection, a given connection string, or a shared connection.
 */
using System.Data.SqlClient;
using Marry.DAL.Base;
using Marry.DAL;
using Marry.DAL.Details;

namespace Marry.DAL
{
	/// <summary>
	/// Mry_friendlinks
	/// </summary>
	public class Mry_friendlinks:Marry.DAL.EntityBase.Mry_friendlinksBase
	{
		#region Constructors

		public Mry_friendlinks():base()
		{}

		public Mry_friendlinks(string ConnString):base(ConnString)
		{}

		public Mry_friendlinks(SqlConnection Connection):base(Connection)
		{}

		#endregion Constructors
	}
}
