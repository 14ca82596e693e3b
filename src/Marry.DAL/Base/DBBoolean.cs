/*
 * Three-state flag that adds None beside True and False.
 */
using System.Data.SqlClient;

namespace Marry.DAL.Base
{
	public enum DBBoolean 
	{
		True, 
		False,
		None
	}
}
