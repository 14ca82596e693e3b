/*
 * Gives table-level access to mry_userinfoext rows, keyed by uid and holding a single stores
 * value, on top of DbObject. It offers parameterised insert, update, delete and lookup by uid.
 * GetDataSource variants return paged or whole-table results as a DataTable, a PagedDataSource, an
 * array or a list. Bulk update and delete are built from SetParamsCollection and
 * QueryParamsCollection text. SQL runs through the inherited BuildCommand, SelectTable and Page
 * helpers and the Conn connection, which the three constructors leave to DbObject.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;

using Marry.DAL.Base;
using Marry.DAL.Details;

namespace Marry.DAL.EntityBase
{
    public class Mry_userinfoextBase : DbObject
    {
        #region    Constuctors
        public Mry_userinfoextBase() { }
        public Mry_userinfoextBase(string ConnString) : base(ConnString) { }
        public Mry_userinfoextBase(SqlConnection Connection) : base(Connection) { }
        #endregion
        #region Methods

        public long Add(Mry_userinfoextDetails mry_userinfoextDetails)
        {
            long returnValue = 0;

            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("stores", SqlDbType.Int)
                    };
            parameterArray[0].Value = mry_userinfoextDetails.stores;
            SqlCommand command = BuildCommand("insert into [Mry_userinfoext] ([stores]) values (@stores)", parameterArray);
            command.ExecuteNonQuery();

            command = BuildCommand("Select @@Identity");
            returnValue = Convert.ToInt64(command.ExecuteScalar());

            return returnValue;
        }

        /// <summary>
        /// Returns ExecuteNonQuery's row count, which is 0 when no row has that uid.
        /// </summary>
        public int Delete(int uid)
        {

            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("uid", SqlDbType.Int)
                    };
            parameterArray[0].Value = uid;

            SqlCommand command = BuildCommand("Delete From [mry_userinfoext] where [uid]=@uid", parameterArray);
            return command.ExecuteNonQuery();

        }

        /// <summary>
        /// uid is last because it only feeds the WHERE clause; stores is the only column written,
        /// and the affected row count is returned.
        /// </summary>
        public int Update(Mry_userinfoextDetails mry_userinfoextDetails)
        {
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("stores", SqlDbType.Int),
                    new SqlParameter("uid", SqlDbType.Int)
                    };
            parameterArray[0].Value = mry_userinfoextDetails.stores;
            parameterArray[1].Value = mry_userinfoextDetails.uid;

            SqlCommand command = BuildCommand("Update [mry_userinfoext] set [stores]=@stores where [uid]=@uid", parameterArray);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns null for an unknown uid; otherwise converts the first row's uid and stores,
        /// where a DBNull stores value makes Convert.ToInt32 throw.
        /// </summary>
        public Mry_userinfoextDetails GetDetails(int uid)
        {
            Mry_userinfoextDetails mry_userinfoextDetails = new Mry_userinfoextDetails();
            DataTable dataTable = new DataTable();
            SqlDataAdapter adapter = new SqlDataAdapter("Select * from [mry_userinfoext] where [uid]=@uid", Conn);
            adapter.SelectCommand.Parameters.Add(new SqlParameter("uid", uid));
            adapter.Fill(dataTable);

            DataRow dataRow = null;
            if (dataTable.Rows.Count == 0)
                return null;
            dataRow = dataTable.Rows[0];

            mry_userinfoextDetails.uid = Convert.ToInt32(dataRow["uid"]);
            mry_userinfoextDetails.stores = Convert.ToInt32(dataRow["stores"]);

            return mry_userinfoextDetails;
        }


        #region GetDataSource

        /// <summary>
        /// Paging is done by the inherited Page helper, given the table name, the uid key, an empty
        /// field list, uid desc order and the qpc text; RecordCount and PageCount go by ref, so
        /// Page can write them back.
        /// </summary>
        public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
        {

            return this.Page("mry_userinfoext", "uid", "", "uid desc"
                                                                , qpc.ToString()
                                                                , PageIndex, PageSize
                                                                , ref RecordCount, ref PageCount);

        }
        /// <summary>
        /// Differs from the overload above only in passing a caller-chosen field list instead of
        /// the empty one.
        /// </summary>
        public DataTable GetDataSource(int PageIndex, int PageSize, string fields, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
        {


            return this.Page("mry_userinfoext", "uid", fields, "uid desc"
                                                                , qpc.ToString()
                                                                , PageIndex, PageSize
                                                                , ref RecordCount, ref PageCount);

        }
        /// <summary>
        /// Reads the whole table and pages it in memory through PagedDataSource, with no ORDER BY;
        /// for example, PageSize 20 with CurrentPageIndex 0 shows the first 20 rows of the view.
        /// </summary>
        public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
        {
            System.Web.UI.WebControls.PagedDataSource pds = new System.Web.UI.WebControls.PagedDataSource();

            pds.DataSource = SelectTable("SELECT * FROM [mry_userinfoext] ").DefaultView;

            pds.AllowPaging = true;
            pds.CurrentPageIndex = CurrentPageIndex;
            pds.PageSize = PageSize;

            return pds;
        }


        public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize, QueryParamsCollection qpc)
        {
            System.Web.UI.WebControls.PagedDataSource pds = new System.Web.UI.WebControls.PagedDataSource();

            // qpc's text follows the table name directly, so it must be a valid trailing clause
            // there.
            pds.DataSource = SelectTable("SELECT * FROM [mry_userinfoext] " + qpc.ToString()).DefaultView;

            pds.AllowPaging = true;
            pds.CurrentPageIndex = CurrentPageIndex;
            pds.PageSize = PageSize;

            return pds;
        }

        public DataTable GetDataSource()
        {
            return SelectTable("SELECT * FROM [mry_userinfoext] ORDER BY uid DESC");
        }

        public DataTable GetDataSource(QueryParamsCollection qpc)
        {
            // The filter text lands before the fixed ORDER BY uid DESC, so it must not add its own
            // ordering.
            return SelectTable("SELECT * FROM [mry_userinfoext] " + qpc.ToString() + " ORDER BY uid DESC");
        }

        /// <summary>
        /// Builds one details object per row through its DataRow constructor; no rows gives an
        /// empty array.
        /// </summary>
        public Mry_userinfoextDetails[] GetDataSourceORM()
        {
            DataTable dataTable = SelectTable("SELECT * FROM [mry_userinfoext] ORDER BY uid DESC");

            Mry_userinfoextDetails[] mry_userinfoextDetailsArray = new Mry_userinfoextDetails[dataTable.Rows.Count];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                mry_userinfoextDetailsArray[i] = new Mry_userinfoextDetails(dataTable.Rows[i]);
            }

            return mry_userinfoextDetailsArray;
        }
        public Mry_userinfoextDetails[] GetDataSourceORM(QueryParamsCollection qpc)
        {
            DataTable dataTable = SelectTable("SELECT * FROM [mry_userinfoext] " + qpc.ToString() + " ORDER BY uid DESC");

            Mry_userinfoextDetails[] mry_userinfoextDetailsArray = new Mry_userinfoextDetails[dataTable.Rows.Count];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                mry_userinfoextDetailsArray[i] = new Mry_userinfoextDetails(dataTable.Rows[i]);
            }

            return mry_userinfoextDetailsArray;
        }
        public List<Mry_userinfoextDetails> GetDataSourceLST()
        {
            DataTable dataTable = SelectTable("SELECT * FROM [mry_userinfoext] ORDER BY uid DESC");

            List<Mry_userinfoextDetails> list = new List<Mry_userinfoextDetails>();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                list.Add(new Mry_userinfoextDetails(dataTable.Rows[i]));
            }

            return list;
        }
        public List<Mry_userinfoextDetails> GetDataSourceLST(QueryParamsCollection qpc)
        {
            DataTable dataTable = SelectTable("SELECT * FROM [mry_userinfoext] " + qpc.ToString() + " ORDER BY uid DESC");

            List<Mry_userinfoextDetails> list = new List<Mry_userinfoextDetails>();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                list.Add(new Mry_userinfoextDetails(dataTable.Rows[i]));
            }

            return list;
        }
        #endregion
        #region Update & Delete

        /// <summary>
        /// Concatenates the spc and qpc text after the table name with nothing between them, so
        /// together they must read as the SET clause plus any filter; the affected row count is
        /// discarded.
        /// </summary>
        public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
        {

            SqlCommand command = BuildCommand("UPDATE [mry_userinfoext] " + spc.ToString() + qpc.ToString());
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Passes a new, empty QueryParamsCollection, so the rows touched are whatever that empty
        /// filter renders to.
        /// </summary>
        public void Update(SetParamsCollection spc)
        {
            Update(spc, new QueryParamsCollection());
        }

        public void Delete(QueryParamsCollection pqc)
        {

            SqlCommand command = BuildCommand("DELETE FROM [mry_userinfoext] " + pqc.ToString());
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes with a new, empty QueryParamsCollection, so the scope is whatever an empty
        /// collection renders.
        /// </summary>
        public void Delete()
        {
            Delete(new QueryParamsCollection());
        }


        public void DeleteSplitedIDs(string splitedIDs)
        {
            List<string> parameterNames = new List<string>();
            List<SqlParameter> parameterList = new List<SqlParameter>();
            foreach (string part in (splitedIDs ?? "").Split(','))
            {
                int id;
                if (!int.TryParse(part.Trim(), out id))
                    continue;
                // Names come from the count of accepted ids, so skipped parts leave no gaps in the
                // numbering.
                string name = "id" + parameterNames.Count;
                parameterNames.Add("@" + name);
                parameterList.Add(new SqlParameter(name, id));
            }
            if (parameterNames.Count == 0)
                return;

            SqlCommand command = BuildCommand("DELETE FROM [mry_userinfoext] WHERE uid in (" + string.Join(",", parameterNames.ToArray()) + ")", parameterList.ToArray());
            command.ExecuteNonQuery();
        }
        #endregion
        #endregion
    }
}
