/*
 * Runs SQL Server reads and writes against the mry_news table. It turns Mry_newsDetails objects
 * into command parameters and turns result rows back into Mry_newsDetails objects. Commands come
 * from the inherited BuildCommand, SelectTable and Page members, and GetDetails reads through the
 * inherited Conn. The single-record methods pass values as SqlParameter objects. The overloads
 * that take a QueryParamsCollection or SetParamsCollection paste the text those collections render
 * straight into the statement after the table name. The listing methods return rows as a
 * DataTable, a paged view, an array or a List, with the newest newsid first wherever an ORDER BY
 * is given.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Marry.DAL;
using Marry.DAL.Base;
using Marry.DAL.Details;

namespace Marry.DAL.EntityBase
{
    /// <summary>
    /// 数据访问Mry_news实体类(提供对Mry_news表的基本数据访问方法)
    /// </summary>
    public class Mry_newsBase : Marry.DAL.Base.DbObject
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Mry_newsBase()
            : base()
        {
        }

        /// <summary>
        /// 指定数据库连接字符串构造函数
        /// </summary>
        /// <param name="ConnString">数据库连接字符串,如果没有使用基类中的ConnString</param>
        public Mry_newsBase(string ConnString)
            : base(ConnString)
        {
        }

        /// <summary>
        /// 指定连接对象构造函数
        /// </summary>
        /// <param name="Connection">SqlConnection对象,如果需要使用事务</param>
        public Mry_newsBase(SqlConnection Connection)
            : base(Connection)
        {
        }

        /// <summary>
        /// 增加一条记录
        /// </summary>
        /// <param name="mry_newsDetails">Marry.DAL.Details.Mry_newsDetails 详细信息类</param>
        /// <returns>返回主键</returns>
        public long Add(Marry.DAL.Details.Mry_newsDetails mry_newsDetails)
        {
            long newsid = 0;

            // 参数定义
            SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("parentcid",SqlDbType.Int),
				new SqlParameter("cid",SqlDbType.Int),
				new SqlParameter("title",SqlDbType.NVarChar),
				new SqlParameter("descr",SqlDbType.NVarChar),
				new SqlParameter("keywords",SqlDbType.NVarChar),
				new SqlParameter("postdate",SqlDbType.DateTime),
				new SqlParameter("newssource",SqlDbType.NVarChar),
				new SqlParameter("editorname",SqlDbType.NVarChar),
				new SqlParameter("contentfile",SqlDbType.NVarChar),
				new SqlParameter("browsecount",SqlDbType.Int),
				new SqlParameter("discuscount",SqlDbType.Int),
				new SqlParameter("picurl",SqlDbType.NVarChar),
				new SqlParameter("recommand",SqlDbType.Bit)};
            // These indexes must match the order of the array above. newsid has no parameter
            // because the insert leaves it to the table's identity column.
            parameters[0].Value = mry_newsDetails.parentcid;
            parameters[1].Value = mry_newsDetails.cid;
            parameters[2].Value = mry_newsDetails.title;
            parameters[3].Value = mry_newsDetails.descr;
            parameters[4].Value = mry_newsDetails.keywords;
            parameters[5].Value = mry_newsDetails.postdate;
            parameters[6].Value = mry_newsDetails.newssource;
            parameters[7].Value = mry_newsDetails.editorname;
            parameters[8].Value = mry_newsDetails.contentfile;
            parameters[9].Value = mry_newsDetails.browsecount;
            parameters[10].Value = mry_newsDetails.discuscount;
            parameters[11].Value = mry_newsDetails.picurl;
            parameters[12].Value = mry_newsDetails.recommand;

            // Lists every column except newsid, so the key value comes from the database. Its
            // value is read back by the next query.
            SqlCommand cmd = this.BuildCommand("insert into [Mry_news] ([parentcid],[cid],[title],[descr],[keywords],[postdate],[newssource],[editorname],[contentfile],[browsecount],[discuscount],[picurl],[recommand]) values (@parentcid,@cid,@title,@descr,@keywords,@postdate,@newssource,@editorname,@contentfile,@browsecount,@discuscount,@picurl,@recommand)", parameters);
            cmd.ExecuteNonQuery();

            // 获取自动增量列值
            cmd = this.BuildCommand("Select @@Identity");
            // @@IDENTITY reports the last identity value created in the current session, so this
            // returns the new newsid only while it runs on the same connection as the insert. The
            // value comes back as a numeric type, which is why Convert.ToInt64 is applied.
            newsid = Convert.ToInt64(cmd.ExecuteScalar());

            return newsid;
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        /// <returns>int</returns>
        public int Delete(int newsid)
        {
            // 参数定义
            SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("newsid",SqlDbType.Int)};
            parameters[0].Value = newsid;
            SqlCommand cmd = this.BuildCommand("Delete From [mry_news] where [newsid]=@newsid", parameters);
            // Returns the number of rows removed: 1 when a record with this newsid existed, and 0
            // otherwise.
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 更加一条记录(注：主键不更新)
        /// </summary>
        /// <param name="mry_newsDetails">Marry.DAL.Details.Mry_newsDetails 详细信息类</param>
        /// <returns>int</returns>
        public int Update(Marry.DAL.Details.Mry_newsDetails mry_newsDetails)
        {
            // 参数定义
            SqlParameter[] parameters = new SqlParameter[]{
				new SqlParameter("parentcid",SqlDbType.Int),
				new SqlParameter("cid",SqlDbType.Int),
				new SqlParameter("title",SqlDbType.NVarChar),
				new SqlParameter("descr",SqlDbType.NVarChar),
				new SqlParameter("keywords",SqlDbType.NVarChar),
				new SqlParameter("postdate",SqlDbType.DateTime),
				new SqlParameter("newssource",SqlDbType.NVarChar),
				new SqlParameter("editorname",SqlDbType.NVarChar),
				new SqlParameter("contentfile",SqlDbType.NVarChar),
				new SqlParameter("browsecount",SqlDbType.Int),
				new SqlParameter("discuscount",SqlDbType.Int),
				new SqlParameter("picurl",SqlDbType.NVarChar),
				new SqlParameter("recommand",SqlDbType.Bit),
				new SqlParameter("newsid",SqlDbType.Int)};
            // Indexes 0 to 12 follow the same order as in Add. newsid is added last at index 13.
            parameters[0].Value = mry_newsDetails.parentcid;
            parameters[1].Value = mry_newsDetails.cid;
            parameters[2].Value = mry_newsDetails.title;
            parameters[3].Value = mry_newsDetails.descr;
            parameters[4].Value = mry_newsDetails.keywords;
            parameters[5].Value = mry_newsDetails.postdate;
            parameters[6].Value = mry_newsDetails.newssource;
            parameters[7].Value = mry_newsDetails.editorname;
            parameters[8].Value = mry_newsDetails.contentfile;
            parameters[9].Value = mry_newsDetails.browsecount;
            parameters[10].Value = mry_newsDetails.discuscount;
            parameters[11].Value = mry_newsDetails.picurl;
            parameters[12].Value = mry_newsDetails.recommand;
            // newsid is used only in the WHERE clause, and the SET list leaves the key unchanged.
            parameters[13].Value = mry_newsDetails.newsid;

            SqlCommand cmd = this.BuildCommand("Update [mry_news] set [parentcid]=@parentcid,[cid]=@cid,[title]=@title,[descr]=@descr,[keywords]=@keywords,[postdate]=@postdate,[newssource]=@newssource,[editorname]=@editorname,[contentfile]=@contentfile,[browsecount]=@browsecount,[discuscount]=@discuscount,[picurl]=@picurl,[recommand]=@recommand where [newsid]=@newsid", parameters);
            // Returns the row count from ExecuteNonQuery, so 0 means no record had this newsid and
            // nothing was written.
            return cmd.ExecuteNonQuery();

        }

        /// <summary>
        /// 根据主健获取详细对象
        /// </summary>
        /// <returns>Mry_newsDetails</returns>
        public Marry.DAL.Details.Mry_newsDetails GetDetails(int newsid)
        {
            Marry.DAL.Details.Mry_newsDetails mry_newsDetails = new Marry.DAL.Details.Mry_newsDetails();
            DataTable dataTable = new DataTable();

            string strsql = "Select * from [mry_news] where [newsid]=@newsid";
            SqlDataAdapter adapter = new SqlDataAdapter(strsql, Conn);
            adapter.SelectCommand.Parameters.Add(new SqlParameter("newsid", newsid));
            // SqlDataAdapter.Fill opens Conn itself if it is closed and returns it to its earlier
            // state afterwards, so this method works whether or not the connection is open.
            adapter.Fill(dataTable);

            if (dataTable.Rows.Count == 0)
            {
                // When nothing matches, the method returns null rather than an empty object, so
                // callers must check before they read fields.
                return null;
            }
            else
            {
                DataRow dataRow = dataTable.Rows[0];
                // Reads each column by name. If the selected row lacks one of these names, the
                // DataRow indexer throws ArgumentException, so the table must have every listed
                // column.
                mry_newsDetails.newsid = Convert.ToInt32(dataRow["newsid"]);
                mry_newsDetails.parentcid = Convert.ToInt32(dataRow["parentcid"]);
                mry_newsDetails.cid = Convert.ToInt32(dataRow["cid"]);
                mry_newsDetails.title = Convert.ToString(dataRow["title"]);
                mry_newsDetails.descr = Convert.ToString(dataRow["descr"]);
                mry_newsDetails.keywords = Convert.ToString(dataRow["keywords"]);
                mry_newsDetails.postdate = Convert.ToDateTime(dataRow["postdate"]);
                mry_newsDetails.newssource = Convert.ToString(dataRow["newssource"]);
                mry_newsDetails.editorname = Convert.ToString(dataRow["editorname"]);
                mry_newsDetails.contentfile = Convert.ToString(dataRow["contentfile"]);
                mry_newsDetails.browsecount = Convert.ToInt32(dataRow["browsecount"]);
                mry_newsDetails.discuscount = Convert.ToInt32(dataRow["discuscount"]);
                mry_newsDetails.picurl = Convert.ToString(dataRow["picurl"]);
                mry_newsDetails.recommand = Convert.ToBoolean(dataRow["recommand"]);
                return mry_newsDetails;
            }
        }

        /// <summary>
        /// 获取一个分页的数据集
        /// </summary>
        /// <param name="PageIndex">页号</param>
        /// <param name="PageSize">每页记录数</param>
        /// <param name="RecordCount">记录总数</param>
        /// <param name="PageCount">页总数</param>
        /// <param name="qpc">查询参数对象</param>
        /// <returns>带分页数的DataTable类型的数据集</returns>
        public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount, Marry.DAL.QueryParamsCollection qpc)
        {
            // Hands the table name, key column, an empty field list, the sort "newsid desc", the
            // rendered filter and the page settings to the inherited Page. RecordCount and
            // PageCount are passed by ref, so Page can write the totals back to the caller.
            return Page("mry_news", "newsid", "", "newsid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
        }

        /// <summary>
        /// 获取一个指定字段的分页数据集
        /// </summary>
        /// <param name="PageIndex">页号</param>
        /// <param name="PageSize">每页记录数</param>
        /// <param name="fields">字段名</param>
        /// <param name="RecordCount">记录总数</param>
        /// <param name="PageCount">页总数</param>
        /// <param name="qpc">查询参数对象</param>
        /// <returns>带分页数的DataTable类型的数据集</returns>
        public DataTable GetDataSource(int PageIndex, int PageSize, string fields, ref int RecordCount, ref int PageCount, Marry.DAL.QueryParamsCollection qpc)
        {
            // Same as the overload above, except that the caller's fields string goes to Page in
            // place of the empty field list.
            return Page("mry_news", "newsid", fields, "newsid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
        }

        /// <summary>
        /// 获取一个带分页的DataView数据集
        /// </summary>
        /// <param name="CurrentPageIndex">当前页</param>
        /// <param name="PageSize">每页记录数</param>
        /// <returns>PagedDataSource类型的数据集</returns>
        public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
        {
            System.Web.UI.WebControls.PagedDataSource objPage = new System.Web.UI.WebControls.PagedDataSource();
            // Loads the whole table, and PagedDataSource then exposes only the rows of page
            // CurrentPageIndex, which is zero-based. For example, CurrentPageIndex 2 with PageSize
            // 10 shows rows 20 to 29 of the view. With no ORDER BY, the row order is whatever the
            // server returns.
            objPage.DataSource = SelectTable("SELECT * FROM [mry_news] ").DefaultView;
            objPage.AllowPaging = true;
            objPage.CurrentPageIndex = CurrentPageIndex;
            objPage.PageSize = PageSize;
            return objPage;
        }

        /// <summary>
        ///  获取一个带查询条件的带分页的DataView数据集
        /// </summary>
        /// <param name="CurrentPageIndex">当前页</param>
        /// <param name="PageSize">每页记录数</param>
        /// <param name="qpc">查询参数对象</param>
        /// <returns>PagedDataSource类型的数据集</returns>
        public System.Web.UI.WebControls.PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize, Marry.DAL.QueryParamsCollection qpc)
        {
            System.Web.UI.WebControls.PagedDataSource objPage = new System.Web.UI.WebControls.PagedDataSource();
            // The rendered qpc text is appended right after the table name, so it filters the rows
            // before the in-memory paging. That text has to be valid SQL at that point of the
            // SELECT.
            objPage.DataSource = SelectTable("SELECT * FROM [mry_news] " + qpc.ToString()).DefaultView;
            objPage.AllowPaging = true;
            objPage.CurrentPageIndex = CurrentPageIndex;
            objPage.PageSize = PageSize;
            return objPage;
        }

        /// <summary>
        ///  获取一个DataTable类的数据集
        /// </summary>
        /// <returns>DataTable类型的数据集</returns>
        public DataTable GetDataSource()
        {
            // Returns every row of the table, with the highest newsid first.
            return SelectTable("SELECT * FROM [mry_news] ORDER BY newsid DESC");
        }

        /// <summary>
        /// 获取一个带查询条件的DataTable类型的数据集
        /// </summary>
        /// <param name="qpc">查询参数对象</param>
        /// <returns>DataTable类型的数据集</returns>
        public DataTable GetDataSource(Marry.DAL.QueryParamsCollection qpc)
        {
            // The filter text sits between the table name and ORDER BY, so the order stays newsid
            // descending whatever the filter selects.
            return SelectTable("SELECT * FROM [mry_news] " + qpc.ToString() + " ORDER BY newsid DESC");
        }

        /// <summary>
        /// 获取一个Mry_newsDetails数组ORM形式
        /// </summary>
        /// <returns>Mry_newsDetails[] 数组ORM形式</returns>
        public Marry.DAL.Details.Mry_newsDetails[] GetDataSourceORM()
        {
            DataTable dt = SelectTable("SELECT * FROM [mry_news] ORDER BY newsid DESC");
            // The array is sized to the row count, so an empty result gives an empty array rather
            // than null.
            Marry.DAL.Details.Mry_newsDetails[] ret = new Marry.DAL.Details.Mry_newsDetails[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                // Each row becomes an object through the Mry_newsDetails DataRow constructor, in
                // the same descending newsid order as the query.
                ret[i] = new Marry.DAL.Details.Mry_newsDetails(dt.Rows[i]);
            }
            return ret;
        }

        /// <summary>
        /// 获取一个带查询条件的Mry_newsDetails数组ORM形式
        /// </summary>
        /// <param name="qpc">查询参数对象</param>
        /// <returns>Mry_newsDetails[] 数组ORM形式</returns>
        public Marry.DAL.Details.Mry_newsDetails[] GetDataSourceORM(Marry.DAL.QueryParamsCollection qpc)
        {
            DataTable dt = SelectTable("SELECT * FROM [mry_news] " + qpc.ToString() + " ORDER BY newsid DESC");
            Marry.DAL.Details.Mry_newsDetails[] ret = new Marry.DAL.Details.Mry_newsDetails[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                ret[i] = new Marry.DAL.Details.Mry_newsDetails(dt.Rows[i]);
            }
            return ret;
        }

        /// <summary>
        ///  获取一个Mry_newsDetails：列表
        /// </summary>
        /// <returns>Mry_newsDetails[] List形式</returns>
        public System.Collections.Generic.List<Marry.DAL.Details.Mry_newsDetails> GetDataSourceLST()
        {
            DataTable dt = SelectTable("SELECT * FROM [mry_news] ORDER BY newsid DESC");
            // Starts empty, so a query with no rows returns an empty List rather than null.
            System.Collections.Generic.List<Marry.DAL.Details.Mry_newsDetails> ret = new System.Collections.Generic.List<Marry.DAL.Details.Mry_newsDetails>();
            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                ret.Add(new Marry.DAL.Details.Mry_newsDetails(dt.Rows[i]));
            }
            return ret;
        }

        /// <summary>
        /// 获取一个带查询条件的Mry_newsDetails：列表
        /// </summary>
        /// <param name="qpc">查询参数对象</param>
        /// <returns>Mry_newsDetails[] List形式</returns>
        public System.Collections.Generic.List<Marry.DAL.Details.Mry_newsDetails> GetDataSourceLST(Marry.DAL.QueryParamsCollection qpc)
        {
            DataTable dt = SelectTable("SELECT * FROM [mry_news] " + qpc.ToString() + " ORDER BY newsid DESC");
            System.Collections.Generic.List<Marry.DAL.Details.Mry_newsDetails> ret = new System.Collections.Generic.List<Marry.DAL.Details.Mry_newsDetails>();
            for (int i = 0; i < dt.Rows.Count; ++i)
            {
                ret.Add(new Marry.DAL.Details.Mry_newsDetails(dt.Rows[i]));
            }
            return ret;
        }

        /// <summary>
        /// 更新一个记录
        /// </summary>
        /// <param name="spc">设置参数对象</param>
        /// <param name="qpc">查询参数对象</param>
        public void Update(Marry.DAL.SetParamsCollection spc, Marry.DAL.QueryParamsCollection qpc)
        {
            // Joins the spc and qpc renderings with no separator after the table name, so together
            // they must form the SET part and any condition of a valid UPDATE statement.
            SqlCommand cmd = BuildCommand("UPDATE [mry_news] " + spc.ToString() + qpc.ToString());
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 更新一个记录
        /// </summary>
        /// <param name="spc">设置参数对象</param>
        public void Update(Marry.DAL.SetParamsCollection spc)
        {
            // Passes a fresh QueryParamsCollection, so the caller adds no condition to the update.
            this.Update(spc, new Marry.DAL.QueryParamsCollection());
        }

        /// <summary>
        /// 删除一个记录
        /// </summary>
        /// <param name="pqc">参数对象</param>
        public void Delete(Marry.DAL.QueryParamsCollection pqc)
        {
            // Runs whatever condition pqc renders. An empty collection leaves the DELETE with no
            // condition from the caller.
            SqlCommand cmd = BuildCommand("DELETE FROM [mry_news] " + pqc.ToString());
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 删除所有记录
        /// </summary>
        public void Delete()
        {
            // Uses a new, empty collection, so no condition from the caller limits the delete.
            Delete(new QueryParamsCollection());
        }

        /// <summary>
        /// 删除一个以逗号分格的ID字符串的记录
        /// </summary>
        /// <param name="splitedIDs">以逗号分格的ID字符串</param>
        public void DeleteSplitedIDs(string splitedIDs)
        {
            System.Collections.Generic.List<SqlParameter> parameters = new System.Collections.Generic.List<SqlParameter>();
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            // Treats a null input as an empty string. Each comma-separated part is trimmed and
            // kept only if int.TryParse accepts it, so words and numbers outside the int range are
            // dropped.
            foreach (string part in (splitedIDs ?? "").Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id))
                {
                    // Names each parameter from names.Count before the add, so they run @id0,
                    // @id1, and so on. For example, input "3, x,7" yields @id0 = 3 and @id1 = 7.
                    string name = "@id" + names.Count;
                    names.Add(name);
                    parameters.Add(new SqlParameter(name, id));
                }
            }
            // When nothing parses, as with null, an empty string or "a,b", no statement is sent,
            // because an empty IN list would be invalid SQL.
            if (names.Count == 0)
            {
                return;
            }
            // Only the generated parameter names go into the SQL text, and the ids travel as
            // parameter values. Duplicates such as "5,5" make two parameters that match the same
            // row, which is deleted once.
            SqlCommand cmd = BuildCommand("DELETE FROM [mry_news] WHERE newsid in (" + string.Join(",", names.ToArray()) + ")", parameters.ToArray());
            cmd.ExecuteNonQuery();
        }
    }
}
