/*
 * Adds nothing to Mry_businessactivityBase; its constructors forward nothing, a connection string
 * or an SqlConnection, so all data access is inherited.
 */
using Marry.DAL.EntityBase;
using System.Data.SqlClient;

namespace Marry.DAL
{
	/// <summary>
	/// Mry_businessactivity Summary description
	/// </summary>
	public class Mry_businessactivity : Mry_businessactivityBase
	{
	    #region    Constuctors
        public Mry_businessactivity() { }
        public Mry_businessactivity(string ConnString) : base(ConnString) { }
        public Mry_businessactivity(SqlConnection Connection) : base(Connection) { }
	    #endregion
    }
}
