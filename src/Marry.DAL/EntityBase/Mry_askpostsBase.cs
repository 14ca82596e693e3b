/*
 * Provides data access for the mry_askposts table on top of DbObject. Single-row insert, update,
 * delete and lookup by postid use bound SqlParameters. List, paging and bulk operations splice the
 * rendered text of QueryParamsCollection and SetParamsCollection objects into SQL strings. Rows
 * come back as a DataTable, as a PagedDataSource over a DataView, or as arrays and lists of
 * Mry_askpostsDetails built one per row. Every query that sorts orders by postid descending,
 * including the paged DataTable overloads handed to the inherited Page method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Marry.DAL.Base;
using Marry.DAL.Details;

namespace Marry.DAL.EntityBase
{
    /// <summary>
    /// 数据实体类 管理Mry_askposts的方法
    /// </summary>
    public class Mry_askpostsBase : DbObject
    {
        #region 构造函数
        /// <summary>
        /// All three constructors pass straight through to DbObject, which supplies the Conn and
        /// the BuildCommand, Page and SelectTable helpers used below.
        /// </summary>
        public Mry_askpostsBase()
            : base()
        {
        }
        public Mry_askpostsBase(string ConnString)
            : base(ConnString)
        {
        }
        public Mry_askpostsBase(SqlConnection Connection)
            : base(Connection)
        {
        }
        #endregion

        #region 创建、修改、删除
        /// <summary>
        /// 添加一条记录
        /// </summary>
        /// <param name="mry_askpostsDetails"></param>
        public long Add(Mry_askpostsDetails mry_askpostsDetails)
        {
            long id = 0;

            // The indexed assignments that follow fix the parameter order, so inserting or
            // reordering an entry shifts every later sqlParams[i] onto the wrong column. postid is
            // not inserted; the new key is read back afterwards.
            SqlParameter[] sqlParams = {
									 new SqlParameter("topcid",SqlDbType.Int),
									 new SqlParameter("uid",SqlDbType.Int),
									 new SqlParameter("asker",SqlDbType.NVarChar),
									 new SqlParameter("content",SqlDbType.NVarChar),
									 new SqlParameter("appendcontent",SqlDbType.NVarChar),
									 new SqlParameter("askdate",SqlDbType.DateTime),
									 new SqlParameter("isaccept",SqlDbType.Bit),
									 new SqlParameter("isanonymity",SqlDbType.Bit),
									 new SqlParameter("issysget",SqlDbType.Bit),
									 new SqlParameter("recommands",SqlDbType.Int)};
            sqlParams[0].Value = mry_askpostsDetails.topcid;
            sqlParams[1].Value = mry_askpostsDetails.uid;
            sqlParams[2].Value = mry_askpostsDetails.asker;
            sqlParams[3].Value = mry_askpostsDetails.content;
            sqlParams[4].Value = mry_askpostsDetails.appendcontent;
            sqlParams[5].Value = mry_askpostsDetails.askdate;
            sqlParams[6].Value = mry_askpostsDetails.isaccept;
            sqlParams[7].Value = mry_askpostsDetails.isanonymity;
            sqlParams[8].Value = mry_askpostsDetails.issysget;
            sqlParams[9].Value = mry_askpostsDetails.recommands;

            // The NVarChar parameters are created without a size, so SqlClient infers it from each
            // value's length.
            SqlCommand cmd = BuildCommand("insert into [Mry_askposts] ([topcid],[uid],[asker],[content],[appendcontent],[askdate],[isaccept],[isanonymity],[issysget],[recommands]) values (@topcid,@uid,@asker,@content,@appendcontent,@askdate,@isaccept,@isanonymity,@issysget,@recommands)", sqlParams);
            cmd.ExecuteNonQuery();

            // @@Identity is SQL Server's last identity value produced in the current session on
            // any table, triggers included. It is read with a second command after the insert
            // finishes, and the numeric result is converted to long.
            cmd = BuildCommand("Select @@Identity");
            id = Convert.ToInt64(cmd.ExecuteScalar());

            return id;
        }

        /// <summary>
        /// 删除一条记录
        /// </summary>
        public int Delete(int postid)
        {
            SqlParameter[] sqlParams = { new SqlParameter("postid", SqlDbType.Int) };
            sqlParams[0].Value = postid;

            // Returns the affected row count: 1 when the postid existed, 0 when it did not.
            SqlCommand cmd = BuildCommand("Delete From [mry_askposts] where [postid]=@postid", sqlParams);
            return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="mry_askpostsDetails">mry_askposts详细信息</param>
        public int Update(Mry_askpostsDetails mry_askpostsDetails)
        {
            // postid is the last parameter, index 10, and feeds only the WHERE clause. Every other
            // column is overwritten with the details object's values, including ones the caller
            // never changed.
            SqlParameter[] sqlParams = { new SqlParameter("topcid", SqlDbType.Int),
									 new SqlParameter("uid", SqlDbType.Int),
									 new SqlParameter("asker", SqlDbType.NVarChar),
									 new SqlParameter("content", SqlDbType.NVarChar),
									 new SqlParameter("appendcontent", SqlDbType.NVarChar),
									 new SqlParameter("askdate", SqlDbType.DateTime),
									 new SqlParameter("isaccept", SqlDbType.Bit),
									 new SqlParameter("isanonymity", SqlDbType.Bit),
									 new SqlParameter("issysget", SqlDbType.Bit),
									 new SqlParameter("recommands", SqlDbType.Int),
									 new SqlParameter("postid", SqlDbType.Int)};
            sqlParams[0].Value = mry_askpostsDetails.topcid;
            sqlParams[1].Value = mry_askpostsDetails.uid;
            sqlParams[2].Value = mry_askpostsDetails.asker;
            sqlParams[3].Value = mry_askpostsDetails.content;
            sqlParams[4].Value = mry_askpostsDetails.appendcontent;
            sqlParams[5].Value = mry_askpostsDetails.askdate;
            sqlParams[6].Value = mry_askpostsDetails.isaccept;
            sqlParams[7].Value = mry_askpostsDetails.isanonymity;
            sqlParams[8].Value = mry_askpostsDetails.issysget;
            sqlParams[9].Value = mry_askpostsDetails.recommands;
            sqlParams[10].Value = mry_askpostsDetails.postid;

            SqlCommand cmd = BuildCommand("Update [mry_askposts] set [topcid]=@topcid,[uid]=@uid,[asker]=@asker,[content]=@content,[appendcontent]=@appendcontent,[askdate]=@askdate,[isaccept]=@isaccept,[isanonymity]=@isanonymity,[issysget]=@issysget,[recommands]=@recommands where [postid]=@postid", sqlParams);
            // Returns the number of rows affected, which is 0 when no row has that postid, so a
            // caller can detect a stale key.
            return cmd.ExecuteNonQuery();
        }
        #endregion


        #region 得到详细记录

        /// <summary>
        /// 得到一个 数据实体对象
        /// </summary>
        /// <param name="postid">主键</param>
        public Mry_askpostsDetails GetDetails(int postid)
        {
            // The object is created before the query, but when no row matches the method returns
            // null instead, so callers must check for null.
            Mry_askpostsDetails mry_askpostsDetails = new Mry_askpostsDetails();
            DataTable dt = new DataTable();
            // Queries through Conn with a parameterised adapter instead of BuildCommand;
            // SqlDataAdapter.Fill opens the connection itself if it is closed and closes it again
            // afterwards.
            SqlDataAdapter da = new SqlDataAdapter("Select * from [mry_askposts] where [postid]=@postid", Conn);
            da.SelectCommand.Parameters.Add(new SqlParameter("postid", postid));
            da.Fill(dt);
            if (dt.Rows.Count == 0)
                return null;

            DataRow dr = dt.Rows[0];
            // Columns are mapped by hand here, not through the DataRow constructor the list
            // methods use. A NULL in a numeric, date or bit column makes Convert throw
            // InvalidCastException.
            mry_askpostsDetails.postid = Convert.ToInt32(dr["postid"]);
            mry_askpostsDetails.topcid = Convert.ToInt32(dr["topcid"]);
            mry_askpostsDetails.uid = Convert.ToInt32(dr["uid"]);
            mry_askpostsDetails.asker = Convert.ToString(dr["asker"]);
            mry_askpostsDetails.content = Convert.ToString(dr["content"]);
            mry_askpostsDetails.appendcontent = Convert.ToString(dr["appendcontent"]);
            mry_askpostsDetails.askdate = Convert.ToDateTime(dr["askdate"]);
            mry_askpostsDetails.isaccept = Convert.ToBoolean(dr["isaccept"]);
            mry_askpostsDetails.isanonymity = Convert.ToBoolean(dr["isanonymity"]);
            mry_askpostsDetails.issysget = Convert.ToBoolean(dr["issysget"]);
            mry_askpostsDetails.recommands = Convert.ToInt32(dr["recommands"]);
            return mry_askpostsDetails;
        }
        #endregion

        #region 得到分页datatable
        /// <summary>
        /// 得到数据集(DataTable)
        /// </summary>
        /// <param name="PageIndex">分页:当前第几条记录</param>
        /// <param name="PageSize">分页:每页有多少条记录</param>
        /// <param name="RecordCount">分页:总记录数,如果=-1那么则忽略返回记录总数,注意:此参数类型必须为ref类型,如:ref totalCount,调用后返回总记录数</param>
        /// <param name="PageCount">分页:总页数,如果=-1那么则忽略返回总页数,注意:此参数类型必须为ref类型,如:ref pageCount,调用后返回总页数</param>  
        /// <param name="qpc">自定义查询条件</param>
        /// <returns>数据集(DataTable)</returns>        
        public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
        {
            // Hands Page the table, the key postid, an empty field list, the sort postid desc and
            // qpc's rendered condition. RecordCount and PageCount are passed by ref so Page can
            // write the totals back.
            return Page("mry_askposts", "postid", "", "postid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
        }
        /// <summary>
        /// 得到数据集(DataTable)
        /// </summary>
        /// <param name="PageIndex">分页:当前第几条记录</param>
        /// <param name="PageSize">分页:每页有多少条记录</param>
        /// <param name="fields">要查询的字段名,用逗号分开,忽略大小写,如:ID,Title,Content</param>
        /// <param name="RecordCount">分页:总记录数,如果=-1那么则忽略返回记录总数,注意:此参数类型必须为ref类型,如:ref totalCount,调用后返回总记录数</param>
        /// <param name="PageCount">分页:总页数,如果=-1那么则忽略返回总页数,注意:此参数类型必须为ref类型,如:ref pageCount,调用后返回总页数</param>  
        /// <param name="qpc">自定义查询条件</param>
        /// <returns>数据集(DataTable)</returns>
        public DataTable GetDataSource(int PageIndex, int PageSize, string fields, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
        {
            // Identical except that the caller's comma-separated field list replaces the empty
            // one.
            return Page("mry_askposts", "postid", fields, "postid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
        }

        /// <summary>
        /// 得到数据集(PagedDataSource)
        /// </summary>
        /// <param name="CurrentPageIndex">当前页（从0开始）</param>
        /// <param name="PageSize">每页大小</param>
        public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
        {
            PagedDataSource pds = new PagedDataSource();
            // Loads every row of the table into memory, and PagedDataSource then exposes only the
            // current page of that DataView. No ORDER BY is given, so the row order is whatever
            // the server returns.
            pds.DataSource = SelectTable("SELECT * FROM [mry_askposts] ").DefaultView;
            pds.AllowPaging = true;
            // CurrentPageIndex is zero-based: with PageSize 10, index 2 shows rows 20 to 29 of the
            // loaded view.
            pds.CurrentPageIndex = CurrentPageIndex;
            pds.PageSize = PageSize;
            return pds;
        }
        /// <summary>
        /// 得到数据集(PagedDataSource)
        /// </summary>
        /// <param name="CurrentPageIndex">当前页（从0开始）</param>
        /// <param name="PageSize">每页大小</param>
        /// <param name="qpc">自定义查询条件</param>
        public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize, QueryParamsCollection qpc)
        {
            PagedDataSource pds = new PagedDataSource();
            // qpc's text follows the table name directly, so it must render as a complete clause,
            // or as nothing, for the statement to be valid. Filtering happens in SQL, but paging
            // still happens in memory.
            pds.DataSource = SelectTable("SELECT * FROM [mry_askposts] " + qpc.ToString()).DefaultView;
            pds.AllowPaging = true;
            pds.CurrentPageIndex = CurrentPageIndex;
            pds.PageSize = PageSize;
            return pds;
        }

        /// <summary>
        /// 得到数据集(DataTable)
        /// </summary>                
        public DataTable GetDataSource()
        {
            return SelectTable("SELECT * FROM [mry_askposts] ORDER BY postid DESC");
        }

        /// <summary>
        /// 得到数据集(DataTable)
        /// </summary>     
        /// <param name="qpc">自定义查询条件</param>
        public DataTable GetDataSource(QueryParamsCollection qpc)
        {
            // qpc's text sits between the table name and ORDER BY, so it must not contain its own
            // ORDER BY.
            return SelectTable("SELECT * FROM [mry_askposts] " + qpc.ToString() + " ORDER BY postid DESC");
        }
        #endregion

        #region 从表记录集


        /// <summary>
        /// 得到数据集,数据存入数组
        /// </summary>
        public Mry_askpostsDetails[] GetDataSourceORM()
        {
            // The array length equals the row count, so an empty table gives a zero-length array
            // rather than null.
            DataTable dt = SelectTable("SELECT * FROM [mry_askposts] ORDER BY postid DESC");
            Mry_askpostsDetails[] result = new Mry_askpostsDetails[dt.Rows.Count];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each element comes from the DataRow constructor of Mry_askpostsDetails, not from
                // the hand mapping in GetDetails.
                result[i] = new Mry_askpostsDetails(dt.Rows[i]);
            }

            return result;
        }

        /// <summary>
        /// 得到数据集,数据存入数组
        /// </summary>
        /// <param name="qpc">自定义查询条件</param>
        public Mry_askpostsDetails[] GetDataSourceORM(QueryParamsCollection qpc)
        {
            // Same as the unfiltered version, with qpc's clause inserted before the ORDER BY.
            DataTable dt = SelectTable("SELECT * FROM [mry_askposts] " + qpc.ToString() + " ORDER BY postid DESC");
            Mry_askpostsDetails[] result = new Mry_askpostsDetails[dt.Rows.Count];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                result[i] = new Mry_askpostsDetails(dt.Rows[i]);
            }

            return result;
        }




        /// <summary>
        /// 得到数据集,数据存入泛型
        /// </summary>
        public List<Mry_askpostsDetails> GetDataSourceLST()
        {
            // Same rows and order as GetDataSourceORM(), collected into a List; an empty table
            // gives an empty list.
            DataTable dt = SelectTable("SELECT * FROM [mry_askposts] ORDER BY postid DESC");
            List<Mry_askpostsDetails> result = new List<Mry_askpostsDetails>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                result.Add(new Mry_askpostsDetails(dt.Rows[i]));
            }

            return result;
        }

        /// <summary>
        /// 得到数据集,数据存入泛型
        /// </summary>
        /// <param name="qpc">自定义查询条件</param>
        public List<Mry_askpostsDetails> GetDataSourceLST(QueryParamsCollection qpc)
        {
            DataTable dt = SelectTable("SELECT * FROM [mry_askposts] " + qpc.ToString() + " ORDER BY postid DESC");
            List<Mry_askpostsDetails> result = new List<Mry_askpostsDetails>();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                result.Add(new Mry_askpostsDetails(dt.Rows[i]));
            }

            return result;
        }

        #endregion

        #region 表批量修改、删除
        /// <summary>
        /// 批量更新记录
        /// </summary>
        /// <param name="spc">要更新的列</param>
        /// <param name="qpc">更新条件</param>
        public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
        {
            // The SET text from spc and the condition text from qpc are joined with nothing
            // between them, so one of the two renderings must supply the separating whitespace.
            // Every row qpc matches is updated in one statement, and the affected count is
            // discarded.
            SqlCommand cmd = BuildCommand("UPDATE [mry_askposts] " + spc.ToString() + qpc.ToString());
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// 批量更新记录
        /// </summary>
        /// <param name="spc">要更新的列</param>
        public void Update(SetParamsCollection spc)
        {
            // Supplies a new QueryParamsCollection with no conditions added, so the rows updated
            // are those selected by whatever text an empty collection renders.
            Update(spc, new QueryParamsCollection());
        }

        /// <summary>
        /// 批量删除记录
        /// </summary>
        /// <param name="pqc">删除条件</param>
        public void Delete(QueryParamsCollection pqc)
        {
            // Deletes every row matched by pqc's rendered text in a single statement; the affected
            // count is not returned.
            SqlCommand cmd = BuildCommand("DELETE FROM [mry_askposts] " + pqc.ToString());
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// 批量删除记录
        /// </summary>
        public void Delete()
        {
            // Like the parameterless Update, this passes a new collection with no conditions
            // added.
            Delete(new QueryParamsCollection());
        }

        /// <summary>
        /// 通过主键列表批量删除数据
        /// </summary>
        /// <param name="splitedIDs"></param>
        public void DeleteSplitedIDs(string splitedIDs)
        {
            // Rebuilds the id list from parsed integers, so only values int.TryParse accepts reach
            // the SQL text, each rendered again by int.ToString.
            List<string> ids = new List<string>();
            // A null argument is treated as empty. Example: " 3, x,7,," splits into five parts,
            // and trimming and parsing keep 3 and 7, so the statement ends "postid in (3,7)".
            // Duplicates such as "5,5" are kept and simply repeat inside the IN list.
            foreach (string part in (splitedIDs ?? "").Split(','))
            {
                int postid;
                if (int.TryParse(part.Trim(), out postid))
                    ids.Add(postid.ToString());
            }
            // With no valid ids the method returns before building a command, which avoids an
            // empty IN () list that SQL Server rejects as a syntax error.
            if (ids.Count == 0)
                return;

            SqlCommand cmd = BuildCommand("DELETE FROM [mry_askposts] WHERE postid in (" + string.Join(",", ids.ToArray()) + ")");
            cmd.ExecuteNonQuery();
        }
        #endregion
    }
}
