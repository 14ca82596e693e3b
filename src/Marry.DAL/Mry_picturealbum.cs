/*
 * Forwards its parameterless, connection-string and SqlConnection constructors to
 * Mry_picturealbumBase and adds no members, so all behavior comes from that base.
 */
using System.Data.SqlClient;
using Marry.DAL.Base;
using Marry.DAL;
using Marry.DAL.Details;

namespace Marry.DAL
{
	/// <summary>
	/// Mry_picturealbum
	/// </summary>
	public class Mry_picturealbum:Marry.DAL.EntityBase.Mry_picturealbumBase
	{
		#region Constructors

		public Mry_picturealbum():base()
		{}

		public Mry_picturealbum(string ConnString):base(ConnString)
		{}

		public Mry_picturealbum(SqlConnection Connection):base(Connection)
		{}

		#endregion Constructors
	}
}
