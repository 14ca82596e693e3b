/*
 * Adds nothing to Mry_businessalbumBase beyond constructors that pass on nothing, a connection
 * string or an SqlConnection.
 */
using Marry.DAL.EntityBase;
using System.Data.SqlClient;

namespace Marry.DAL
{
	/// <summary>
	/// Mry_businessalbum Summary description
	/// </summary>
	public class Mry_businessalbum : Mry_businessalbumBase
	{
	    #region    Constuctors
        public Mry_businessalbum() { }
        public Mry_businessalbum(string ConnString) : base(ConnString) { }
        public Mry_businessalbum(SqlConnection Connection) : base(Connection) { }
	    #endregion
    }
}
