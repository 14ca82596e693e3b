/*
 * Concrete mry_askposts data-access class that adds nothing to Mry_askpostsBase and only forwards
 * its three constructors.
 */
using System.Data.SqlClient;
using Marry.DAL.EntityBase;


namespace Marry.DAL
{
    /// <summary>
    /// 数据实体类,管理表 Mry_askposts
    /// </summary>
    public class Mry_askposts : Mry_askpostsBase
    {
        #region 构造函数
        public Mry_askposts() : base() { }
        public Mry_askposts(string ConnString) : base(ConnString) { }
        public Mry_askposts(SqlConnection Connection) : base(Connection) { }
        #endregion
    }
}
