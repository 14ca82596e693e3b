/*
 * Gives table-level access to mry_businessactivity rows on top of DbObject. It offers single-row
 * insert, update, delete and lookup by activityid, all with parameterised SQL. Several
 * GetDataSource variants return paged, whole-table or filtered results as a DataTable, a
 * PagedDataSource, an array or a list. Bulk update and delete are driven by SetParamsCollection
 * and QueryParamsCollection, whose ToString text is spliced straight into the statement, while
 * single-record values travel as SqlParameters. All SQL runs through the inherited BuildCommand,
 * SelectTable and Page helpers and the Conn connection.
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
    public class Mry_businessactivityBase : DbObject
    {
        #region    Constuctors
        /// <summary>
        /// The constructors only forward nothing, a connection string or an SqlConnection to
        /// DbObject; connection handling is settled there.
        /// </summary>
        public Mry_businessactivityBase() { }
        public Mry_businessactivityBase(string ConnString) : base(ConnString) { }
        public Mry_businessactivityBase(SqlConnection Connection) : base(Connection) { }
        #endregion
        #region Methods

        public long Add(Mry_businessactivityDetails mry_businessactivityDetails)
        {
            long returnValue = 0;

            // Positions 0 to 5 match both the column order of the INSERT text and the assignments
            // below, so adding a column means extending all three together.
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("buid", SqlDbType.Int),
                    new SqlParameter("activityname", SqlDbType.NVarChar),
                    new SqlParameter("startdate", SqlDbType.DateTime),
                    new SqlParameter("enddate", SqlDbType.DateTime),
                    new SqlParameter("descrfile", SqlDbType.NVarChar),
                    new SqlParameter("picurl", SqlDbType.NVarChar)
                    };
            parameterArray[0].Value = mry_businessactivityDetails.buid;
            parameterArray[1].Value = mry_businessactivityDetails.activityname;
            parameterArray[2].Value = mry_businessactivityDetails.startdate;
            parameterArray[3].Value = mry_businessactivityDetails.enddate;
            parameterArray[4].Value = mry_businessactivityDetails.descrfile;
            parameterArray[5].Value = mry_businessactivityDetails.picurl;
            SqlCommand command = BuildCommand("insert into [Mry_businessactivity] ([buid],[activityname],[startdate],[enddate],[descrfile],[picurl]) values (@buid,@activityname,@startdate,@enddate,@descrfile,@picurl)", parameterArray);
            command.ExecuteNonQuery();

            command = BuildCommand("Select @@Identity");
            returnValue = Convert.ToInt64(command.ExecuteScalar());

            return returnValue;
        }

        /// <summary>
        /// Returns the row count from ExecuteNonQuery, which is 0 when no row has that activityid.
        /// </summary>
        public int Delete(int activityid)
        {

            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("activityid", SqlDbType.Int)
                    };
            parameterArray[0].Value = activityid;

            SqlCommand command = BuildCommand("Delete From [mry_businessactivity] where [activityid]=@activityid", parameterArray);
            return command.ExecuteNonQuery();

        }

        /// <summary>
        /// activityid is last because it only feeds the WHERE clause; the other six values replace
        /// every column of the matched row, not just the ones that changed, and the affected row
        /// count is returned.
        /// </summary>
        public int Update(Mry_businessactivityDetails mry_businessactivityDetails)
        {
            SqlParameter[] parameterArray = new SqlParameter[] { new SqlParameter("buid", SqlDbType.Int),
                    new SqlParameter("activityname", SqlDbType.NVarChar),
                    new SqlParameter("startdate", SqlDbType.DateTime),
                    new SqlParameter("enddate", SqlDbType.DateTime),
                    new SqlParameter("descrfile", SqlDbType.NVarChar),
                    new SqlParameter("picurl", SqlDbType.NVarChar),
                    new SqlParameter("activityid", SqlDbType.Int)
                    };
            parameterArray[0].Value = mry_businessactivityDetails.buid;
            parameterArray[1].Value = mry_businessactivityDetails.activityname;
            parameterArray[2].Value = mry_businessactivityDetails.startdate;
            parameterArray[3].Value = mry_businessactivityDetails.enddate;
            parameterArray[4].Value = mry_businessactivityDetails.descrfile;
            parameterArray[5].Value = mry_businessactivityDetails.picurl;
            parameterArray[6].Value = mry_businessactivityDetails.activityid;

            SqlCommand command = BuildCommand("Update [mry_businessactivity] set [buid]=@buid,[activityname]=@activityname,[startdate]=@startdate,[enddate]=@enddate,[descrfile]=@descrfile,[picurl]=@picurl where [activityid]=@activityid", parameterArray);
            return command.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns null when no row matches. Otherwise the first row is mapped by hand with
        /// Convert: a DBNull in activityid, buid or either date column makes the conversion throw,
        /// while DBNull text columns become empty strings.
        /// </summary>
        public Mry_businessactivityDetails GetDetails(int activityid)
        {
            Mry_businessactivityDetails mry_businessactivityDetails = new Mry_businessactivityDetails();
            DataTable dataTable = new DataTable();
            // SqlDataAdapter.Fill opens Conn itself if it is closed and returns it to that state
            // afterwards.
            SqlDataAdapter adapter = new SqlDataAdapter("Select * from [mry_businessactivity] where [activityid]=@activityid", Conn);
            adapter.SelectCommand.Parameters.Add(new SqlParameter("activityid", activityid));
            adapter.Fill(dataTable);

            DataRow dataRow = null;
            if (dataTable.Rows.Count == 0)
                return null;
            dataRow = dataTable.Rows[0];

            mry_businessactivityDetails.activityid = Convert.ToInt32(dataRow["activityid"]);
            mry_businessactivityDetails.buid = Convert.ToInt32(dataRow["buid"]);
            mry_businessactivityDetails.activityname = Convert.ToString(dataRow["activityname"]);
            mry_businessactivityDetails.startdate = Convert.ToDateTime(dataRow["startdate"]);
            mry_businessactivityDetails.enddate = Convert.ToDateTime(dataRow["enddate"]);
            mry_businessactivityDetails.descrfile = Convert.ToString(dataRow["descrfile"]);
            mry_businessactivityDetails.picurl = Convert.ToString(dataRow["picurl"]);

            return mry_businessactivityDetails;
        }


        #region GetDataSource

        /// <summary>
        /// Paging goes to the inherited Page helper with the table name, its key column, an empty
        /// field list, a fixed activityid desc order and the filter text from qpc; RecordCount and
        /// PageCount are handed over by ref, so Page can write them back.
        /// </summary>
        public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
        {

            return this.Page("mry_businessactivity", "activityid", "", "activityid desc"
                                                                , qpc.ToString()
                                                                , PageIndex, PageSize
                                                                , ref RecordCount, ref PageCount);

        }
        /// <summary>
        /// Same call as the overload above, except that the caller's field list takes the place of
        /// the empty string.
        /// </summary>
        public DataTable GetDataSource(int PageIndex, int PageSize, string fields, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
        {


            return this.Page("mry_businessactivity", "activityid", fields, "activityid desc"
                                                                , qpc.ToString()
                                                                , PageIndex, PageSize
                                                                , ref RecordCount, ref PageCount);

        }
        /// <summary>
        /// Loads the whole table and lets PagedDataSource cut the page out in memory, with no ORDER
        /// BY, unlike the DataTable variants. For example, PageSize 10 with CurrentPageIndex 2
        /// shows rows 20 to 29 of the view.
        /// </summary>
        public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
        {
            System.Web.UI.WebControls.PagedDataSource pds = new System.Web.UI.WebControls.PagedDataSource();

            pds.DataSource = SelectTable("SELECT * FROM [mry_businessactivity] ").DefaultView;

            pds.AllowPaging = true;
            pds.CurrentPageIndex = CurrentPageIndex;
            pds.PageSize = PageSize;

            return pds;
        }


        public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize, QueryParamsCollection qpc)
        {
            System.Web.UI.WebControls.PagedDataSource pds = new System.Web.UI.WebControls.PagedDataSource();

            // qpc.ToString() is concatenated straight after the table name, so its text must form
            // a valid trailing clause there.
            pds.DataSource = SelectTable("SELECT * FROM [mry_businessactivity] " + qpc.ToString()).DefaultView;

            pds.AllowPaging = true;
            pds.CurrentPageIndex = CurrentPageIndex;
            pds.PageSize = PageSize;

            return pds;
        }

        public DataTable GetDataSource()
        {
            return SelectTable("SELECT * FROM [mry_businessactivity] ORDER BY activityid DESC");
        }

        public DataTable GetDataSource(QueryParamsCollection qpc)
        {
            // The filter text sits between the table name and the fixed ORDER BY, so it must not
            // carry an ORDER BY of its own.
            return SelectTable("SELECT * FROM [mry_businessactivity] " + qpc.ToString() + " ORDER BY activityid DESC");
        }

        /// <summary>
        /// Turns each row into a details object through that class's DataRow constructor; an empty
        /// table yields an empty array, not null.
        /// </summary>
        public Mry_businessactivityDetails[] GetDataSourceORM()
        {
            DataTable dataTable = SelectTable("SELECT * FROM [mry_businessactivity] ORDER BY activityid DESC");

            Mry_businessactivityDetails[] mry_businessactivityDetailsArray = new Mry_businessactivityDetails[dataTable.Rows.Count];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                mry_businessactivityDetailsArray[i] = new Mry_businessactivityDetails(dataTable.Rows[i]);
            }

            return mry_businessactivityDetailsArray;
        }
        public Mry_businessactivityDetails[] GetDataSourceORM(QueryParamsCollection qpc)
        {
            DataTable dataTable = SelectTable("SELECT * FROM [mry_businessactivity] " + qpc.ToString() + " ORDER BY activityid DESC");

            Mry_businessactivityDetails[] mry_businessactivityDetailsArray = new Mry_businessactivityDetails[dataTable.Rows.Count];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                mry_businessactivityDetailsArray[i] = new Mry_businessactivityDetails(dataTable.Rows[i]);
            }

            return mry_businessactivityDetailsArray;
        }
        /// <summary>
        /// List form of GetDataSourceORM, with the same query and the same activityid DESC order.
        /// </summary>
        public List<Mry_businessactivityDetails> GetDataSourceLST()
        {
            DataTable dataTable = SelectTable("SELECT * FROM [mry_businessactivity] ORDER BY activityid DESC");

            List<Mry_businessactivityDetails> list = new List<Mry_businessactivityDetails>();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                list.Add(new Mry_businessactivityDetails(dataTable.Rows[i]));
            }

            return list;
        }
        public List<Mry_businessactivityDetails> GetDataSourceLST(QueryParamsCollection qpc)
        {
            DataTable dataTable = SelectTable("SELECT * FROM [mry_businessactivity] " + qpc.ToString() + " ORDER BY activityid DESC");

            List<Mry_businessactivityDetails> list = new List<Mry_businessactivityDetails>();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                list.Add(new Mry_businessactivityDetails(dataTable.Rows[i]));
            }

            return list;
        }
        #endregion
        #region Update & Delete

        /// <summary>
        /// The statement is the table prefix followed by the spc text and then the qpc text, with
        /// nothing between the two, so together they must read as a SET clause plus any filter; the
        /// affected row count is discarded.
        /// </summary>
        public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
        {

            SqlCommand command = BuildCommand("UPDATE [mry_businessactivity] " + spc.ToString() + qpc.ToString());
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Uses a new, empty QueryParamsCollection as the filter, so which rows change depends on
        /// what an empty collection renders.
        /// </summary>
        public void Update(SetParamsCollection spc)
        {
            Update(spc, new QueryParamsCollection());
        }

        public void Delete(QueryParamsCollection pqc)
        {

            SqlCommand command = BuildCommand("DELETE FROM [mry_businessactivity] " + pqc.ToString());
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Passes a new, empty QueryParamsCollection, so the rows removed are whatever that empty
        /// filter renders to.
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
                // Naming by the count of ids accepted so far keeps the names unique and gap-free
                // even when parts are skipped.
                string name = "id" + parameterNames.Count;
                parameterNames.Add("@" + name);
                parameterList.Add(new SqlParameter(name, id));
            }
            // Null, empty or wholly unparseable input returns here without touching the database,
            // which also avoids an empty IN () list.
            if (parameterNames.Count == 0)
                return;

            SqlCommand command = BuildCommand("DELETE FROM [mry_businessactivity] WHERE activityid in (" + string.Join(",", parameterNames.ToArray()) + ")", parameterList.ToArray());
            command.ExecuteNonQuery();
        }
        #endregion
        #endregion
    }
}
