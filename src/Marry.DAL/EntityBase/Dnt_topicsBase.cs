/*
 * Reads and writes the dnt_topics table through the inherited DbObject members BuildCommand,
 * SelectTable, Page and Conn. Add, Update, Delete by tid and GetDetails bind every column as a
 * typed SqlParameter. The bulk and listing methods instead splice the text of
 * QueryParamsCollection and SetParamsCollection objects directly into the SQL after the table
 * name. Listings come back as a DataTable, as a page from Page, as an in-memory PagedDataSource
 * over the whole table, or as arrays and lists of Dnt_topicsDetails built row by row. Add depends
 * on running its insert and its identity query in that order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web.UI.WebControls;

using Marry.DAL.Base;
using Marry.DAL;
using Marry.DAL.Details;
namespace Marry.DAL.EntityBase
{
	/// <summary>
	/// Dnt_topicsBase 的摘要说明。
	/// </summary>
	public class Dnt_topicsBase : Marry.DAL.Base.DbObject

	{
	    /// <summary>
	    /// 构造函数。
	    /// </summary>
	    public Dnt_topicsBase()
	    {
	    }
	    /// <summary>
	    /// 构造函数。
	    /// </summary>
	    public Dnt_topicsBase(string ConnString)
		    : base(ConnString)
	    {
	    }
	    /// <summary>
	    /// 构造函数。
	    /// </summary>
	    public Dnt_topicsBase(SqlConnection Connection)
		    : base(Connection)
	    {
	    }

	    #region 添加方法

	    /// <summary>
	    /// 对dnt_topics表进行插入数据操作。
	    /// </summary>		
	    /// <param name="fid">int</param>
	    /// <param name="iconid">tinyint</param>
	    /// <param name="typeid">int</param>
	    /// <param name="readperm">int</param>
	    /// <param name="price">smallint</param>
	    /// <param name="poster">nchar</param>
	    /// <param name="posterid">int</param>
	    /// <param name="title">nchar</param>
	    /// <param name="attention">int</param>
	    /// <param name="postdatetime">datetime</param>
	    /// <param name="lastpost">datetime</param>
	    /// <param name="lastpostid">int</param>
	    /// <param name="lastposter">nchar</param>
	    /// <param name="lastposterid">int</param>
	    /// <param name="views">int</param>
	    /// <param name="replies">int</param>
	    /// <param name="displayorder">int</param>
	    /// <param name="highlight">varchar</param>
	    /// <param name="digest">tinyint</param>
	    /// <param name="rate">int</param>
	    /// <param name="hide">int</param>
	    /// <param name="attachment">int</param>
	    /// <param name="moderated">tinyint</param>
	    /// <param name="closed">int</param>
	    /// <param name="magic">int</param>
	    /// <param name="identify">int</param>
	    /// <param name="special">tinyint</param>
	    /// <returns></returns>
	    public Int64 Add(Marry.DAL.Details.Dnt_topicsDetails dnt_topicsDetails)
	    {
		    Int64 tid=0;
		    // The position of each parameter in this array fixes the index its value is written to
		    // below. Adding or removing a column therefore means changing this list, the parms[n]
		    // assignments and the INSERT text together. Names are given without the @ prefix,
		    // which SqlClient accepts when matching @fid and the rest in the command text.
		    SqlParameter[] parms = new SqlParameter[]{
				    new SqlParameter("fid", SqlDbType.SmallInt),
				    new SqlParameter("iconid", SqlDbType.TinyInt),
				    new SqlParameter("typeid", SqlDbType.Int),
				    new SqlParameter("readperm", SqlDbType.Int),
				    new SqlParameter("price", SqlDbType.SmallInt),
				    new SqlParameter("poster", SqlDbType.NChar),
				    new SqlParameter("posterid", SqlDbType.Int),
				    new SqlParameter("title", SqlDbType.NChar),
				    new SqlParameter("attention", SqlDbType.Int),
				    new SqlParameter("postdatetime", SqlDbType.DateTime),
				    new SqlParameter("lastpost", SqlDbType.DateTime),
				    new SqlParameter("lastpostid", SqlDbType.Int),
				    new SqlParameter("lastposter", SqlDbType.NChar),
				    new SqlParameter("lastposterid", SqlDbType.Int),
				    new SqlParameter("views", SqlDbType.Int),
				    new SqlParameter("replies", SqlDbType.Int),
				    new SqlParameter("displayorder", SqlDbType.Int),
				    new SqlParameter("highlight", SqlDbType.VarChar),
				    new SqlParameter("digest", SqlDbType.TinyInt),
				    new SqlParameter("rate", SqlDbType.Int),
				    new SqlParameter("hide", SqlDbType.Int),
				    new SqlParameter("attachment", SqlDbType.Int),
				    new SqlParameter("moderated", SqlDbType.TinyInt),
				    new SqlParameter("closed", SqlDbType.Int),
				    new SqlParameter("magic", SqlDbType.Int),
				    new SqlParameter("identify", SqlDbType.Int),
				    new SqlParameter("special", SqlDbType.TinyInt)};
		    // Values are boxed from the details object as they are. An int bound to a SmallInt or
		    // TinyInt parameter is converted when the command runs, so an out-of-range value such
		    // as 300 for iconid fails at ExecuteNonQuery rather than here.
		    parms[0].Value = dnt_topicsDetails.fid;
		    parms[1].Value = dnt_topicsDetails.iconid;
		    parms[2].Value = dnt_topicsDetails.typeid;
		    parms[3].Value = dnt_topicsDetails.readperm;
		    parms[4].Value = dnt_topicsDetails.price;
		    // A null string is not turned into DBNull.Value here; SqlClient treats a parameter
		    // whose Value is null as not supplied, so the command fails.
		    parms[5].Value = dnt_topicsDetails.poster;
		    parms[6].Value = dnt_topicsDetails.posterid;
		    parms[7].Value = dnt_topicsDetails.title;
		    parms[8].Value = dnt_topicsDetails.attention;
		    parms[9].Value = dnt_topicsDetails.postdatetime;
		    parms[10].Value = dnt_topicsDetails.lastpost;
		    parms[11].Value = dnt_topicsDetails.lastpostid;
		    parms[12].Value = dnt_topicsDetails.lastposter;
		    parms[13].Value = dnt_topicsDetails.lastposterid;
		    parms[14].Value = dnt_topicsDetails.views;
		    parms[15].Value = dnt_topicsDetails.replies;
		    parms[16].Value = dnt_topicsDetails.displayorder;
		    parms[17].Value = dnt_topicsDetails.highlight;
		    parms[18].Value = dnt_topicsDetails.digest;
		    parms[19].Value = dnt_topicsDetails.rate;
		    parms[20].Value = dnt_topicsDetails.hide;
		    parms[21].Value = dnt_topicsDetails.attachment;
		    parms[22].Value = dnt_topicsDetails.moderated;
		    parms[23].Value = dnt_topicsDetails.closed;
		    parms[24].Value = dnt_topicsDetails.magic;
		    parms[25].Value = dnt_topicsDetails.identify;
		    parms[26].Value = dnt_topicsDetails.special;
		    SqlCommand cmd=BuildCommand("insert into [Dnt_topics] ([fid],[iconid],[typeid],[readperm],[price],[poster],[posterid],[title],[attention],[postdatetime],[lastpost],[lastpostid],[lastposter],[lastposterid],[views],[replies],[displayorder],[highlight],[digest],[rate],[hide],[attachment],[moderated],[closed],[magic],[identify],[special]) values (@fid,@iconid,@typeid,@readperm,@price,@poster,@posterid,@title,@attention,@postdatetime,@lastpost,@lastpostid,@lastposter,@lastposterid,@views,@replies,@displayorder,@highlight,@digest,@rate,@hide,@attachment,@moderated,@closed,@magic,@identify,@special)",parms);
		    // The insert must run before the identity query. SELECT @@IDENTITY returns the last
		    // identity generated on the current connection, including one produced by a trigger on
		    // another table. It therefore reports this row only when BuildCommand gives both
		    // commands the same session.
		    cmd.ExecuteNonQuery();
		    cmd=BuildCommand("Select @@Identity");
		    // @@IDENTITY comes back as a decimal and Convert.ToInt64 narrows it. If no identity
		    // was generated in the session, the result is DBNull and the conversion throws
		    // InvalidCastException.
		    tid=Convert.ToInt64(cmd.ExecuteScalar());
		    return tid;
	    }

	    #endregion

	    #region 删除

	    /// <summary>
	    /// 对dnt_topics表进行删除数据操作。
	    /// </summary>
	    /// <param name="tid">int</param>
	    /// <returns></returns>
	    public int Delete(int tid)
	    {
		    SqlParameter[] parms = new SqlParameter[]{
				    new SqlParameter("tid", SqlDbType.Int)};
		    parms[0].Value = tid;
		    SqlCommand cmd=BuildCommand("Delete From [dnt_topics] where [tid]=@tid", parms);
		    // Returns the number of rows removed, which is 0 when no topic has this tid; callers
		    // can use it to tell a missing row from a deletion.
		    return cmd.ExecuteNonQuery();
	    }

	    #endregion

	    #region 更新

	    /// <summary>
	    /// 针对dnt_topics表进行更新数据操作。
	    /// </summary>
	    /// <param name="fid">int</param>
	    /// <param name="iconid">tinyint</param>
	    /// <param name="typeid">int</param>
	    /// <param name="readperm">int</param>
	    /// <param name="price">smallint</param>
	    /// <param name="poster">nchar</param>
	    /// <param name="posterid">int</param>
	    /// <param name="title">nchar</param>
	    /// <param name="attention">int</param>
	    /// <param name="postdatetime">datetime</param>
	    /// <param name="lastpost">datetime</param>
	    /// <param name="lastpostid">int</param>
	    /// <param name="lastposter">nchar</param>
	    /// <param name="lastposterid">int</param>
	    /// <param name="views">int</param>
	    /// <param name="replies">int</param>
	    /// <param name="displayorder">int</param>
	    /// <param name="highlight">varchar</param>
	    /// <param name="digest">tinyint</param>
	    /// <param name="rate">int</param>
	    /// <param name="hide">int</param>
	    /// <param name="attachment">int</param>
	    /// <param name="moderated">tinyint</param>
	    /// <param name="closed">int</param>
	    /// <param name="magic">int</param>
	    /// <param name="identify">int</param>
	    /// <param name="special">tinyint</param>
	    /// <returns></returns>
	    public int Update(Marry.DAL.Details.Dnt_topicsDetails dnt_topicsDetails)
	    {
		    // Uses the same layout as Add with tid appended at index 27. The WHERE clause binds
		    // only that last parameter, so the details object must carry the key of an existing
		    // row.
		    SqlParameter[] parms = new SqlParameter[]{
				    new SqlParameter("fid", SqlDbType.SmallInt),
				    new SqlParameter("iconid", SqlDbType.TinyInt),
				    new SqlParameter("typeid", SqlDbType.Int),
				    new SqlParameter("readperm", SqlDbType.Int),
				    new SqlParameter("price", SqlDbType.SmallInt),
				    new SqlParameter("poster", SqlDbType.NChar),
				    new SqlParameter("posterid", SqlDbType.Int),
				    new SqlParameter("title", SqlDbType.NChar),
				    new SqlParameter("attention", SqlDbType.Int),
				    new SqlParameter("postdatetime", SqlDbType.DateTime),
				    new SqlParameter("lastpost", SqlDbType.DateTime),
				    new SqlParameter("lastpostid", SqlDbType.Int),
				    new SqlParameter("lastposter", SqlDbType.NChar),
				    new SqlParameter("lastposterid", SqlDbType.Int),
				    new SqlParameter("views", SqlDbType.Int),
				    new SqlParameter("replies", SqlDbType.Int),
				    new SqlParameter("displayorder", SqlDbType.Int),
				    new SqlParameter("highlight", SqlDbType.VarChar),
				    new SqlParameter("digest", SqlDbType.TinyInt),
				    new SqlParameter("rate", SqlDbType.Int),
				    new SqlParameter("hide", SqlDbType.Int),
				    new SqlParameter("attachment", SqlDbType.Int),
				    new SqlParameter("moderated", SqlDbType.TinyInt),
				    new SqlParameter("closed", SqlDbType.Int),
				    new SqlParameter("magic", SqlDbType.Int),
				    new SqlParameter("identify", SqlDbType.Int),
				    new SqlParameter("special", SqlDbType.TinyInt),
				    new SqlParameter("tid", SqlDbType.Int)};
		    parms[0].Value = dnt_topicsDetails.fid;
		    parms[1].Value = dnt_topicsDetails.iconid;
		    parms[2].Value = dnt_topicsDetails.typeid;
		    parms[3].Value = dnt_topicsDetails.readperm;
		    parms[4].Value = dnt_topicsDetails.price;
		    parms[5].Value = dnt_topicsDetails.poster;
		    parms[6].Value = dnt_topicsDetails.posterid;
		    parms[7].Value = dnt_topicsDetails.title;
		    parms[8].Value = dnt_topicsDetails.attention;
		    parms[9].Value = dnt_topicsDetails.postdatetime;
		    parms[10].Value = dnt_topicsDetails.lastpost;
		    parms[11].Value = dnt_topicsDetails.lastpostid;
		    parms[12].Value = dnt_topicsDetails.lastposter;
		    parms[13].Value = dnt_topicsDetails.lastposterid;
		    parms[14].Value = dnt_topicsDetails.views;
		    parms[15].Value = dnt_topicsDetails.replies;
		    parms[16].Value = dnt_topicsDetails.displayorder;
		    parms[17].Value = dnt_topicsDetails.highlight;
		    parms[18].Value = dnt_topicsDetails.digest;
		    parms[19].Value = dnt_topicsDetails.rate;
		    parms[20].Value = dnt_topicsDetails.hide;
		    parms[21].Value = dnt_topicsDetails.attachment;
		    parms[22].Value = dnt_topicsDetails.moderated;
		    parms[23].Value = dnt_topicsDetails.closed;
		    parms[24].Value = dnt_topicsDetails.magic;
		    parms[25].Value = dnt_topicsDetails.identify;
		    parms[26].Value = dnt_topicsDetails.special;
		    parms[27].Value = dnt_topicsDetails.tid;
		    SqlCommand cmd=BuildCommand("Update [dnt_topics] set [fid]=@fid,[iconid]=@iconid,[typeid]=@typeid,[readperm]=@readperm,[price]=@price,[poster]=@poster,[posterid]=@posterid,[title]=@title,[attention]=@attention,[postdatetime]=@postdatetime,[lastpost]=@lastpost,[lastpostid]=@lastpostid,[lastposter]=@lastposter,[lastposterid]=@lastposterid,[views]=@views,[replies]=@replies,[displayorder]=@displayorder,[highlight]=@highlight,[digest]=@digest,[rate]=@rate,[hide]=@hide,[attachment]=@attachment,[moderated]=@moderated,[closed]=@closed,[magic]=@magic,[identify]=@identify,[special]=@special where [tid]=@tid",parms);
		    // Returns the number of rows affected; 0 means no row had the given tid and nothing
		    // was written.
		    return cmd.ExecuteNonQuery();
	    }

	    #endregion

	    #region 获取实体对象方法

	    /// <summary>
	    /// 对dnt_topics表进行查询,返回dnt_topicsDetailsInfo实体对象。
	    /// </summary>
	    /// <param name="tid">int</param>
	    /// <returns></returns>		
	    public Marry.DAL.Details.Dnt_topicsDetails GetDetails(int tid)
	    {
		    Marry.DAL.Details.Dnt_topicsDetails model=new Marry.DAL.Details.Dnt_topicsDetails();
		    DataTable dt =new DataTable();
		    // Fills an in-memory table through a SqlDataAdapter on the inherited Conn, with the
		    // parameter type inferred from the int argument. The adapter's Fill opens the
		    // connection itself if it is closed and closes it again afterwards, while an already
		    // open connection stays open.
		    new SqlDataAdapter("Select * from [dnt_topics] where [tid]=@tid",Conn){SelectCommand={Parameters={new SqlParameter("tid", tid)}}}.Fill(dt);
		    DataRow dr=null;
		    // When no row matches, the method returns null rather than an empty model, so callers
		    // must check the result before use.
		    if(dt.Rows.Count==0)
			    return  null;
		    // Only the first row is read; any further rows in dt are ignored.
		    dr=dt.Rows[0];
		    // Columns are read directly with no missing-column or DBNull handling: a NULL in any
		    // Int32 or DateTime column makes the conversion throw, while the string columns become
		    // empty strings. tinyint and smallint values widen to int here.
		    model.tid=Convert.ToInt32(dr["tid"]);
		    model.fid=Convert.ToInt32(dr["fid"]);
		    model.iconid=Convert.ToInt32(dr["iconid"]);
		    model.typeid=Convert.ToInt32(dr["typeid"]);
		    model.readperm=Convert.ToInt32(dr["readperm"]);
		    model.price=Convert.ToInt32(dr["price"]);
		    model.poster=Convert.ToString(dr["poster"]);
		    model.posterid=Convert.ToInt32(dr["posterid"]);
		    model.title=Convert.ToString(dr["title"]);
		    model.attention=Convert.ToInt32(dr["attention"]);
		    model.postdatetime=Convert.ToDateTime(dr["postdatetime"]);
		    model.lastpost=Convert.ToDateTime(dr["lastpost"]);
		    model.lastpostid=Convert.ToInt32(dr["lastpostid"]);
		    model.lastposter=Convert.ToString(dr["lastposter"]);
		    model.lastposterid=Convert.ToInt32(dr["lastposterid"]);
		    model.views=Convert.ToInt32(dr["views"]);
		    model.replies=Convert.ToInt32(dr["replies"]);
		    model.displayorder=Convert.ToInt32(dr["displayorder"]);
		    model.highlight=Convert.ToString(dr["highlight"]);
		    model.digest=Convert.ToInt32(dr["digest"]);
		    model.rate=Convert.ToInt32(dr["rate"]);
		    model.hide=Convert.ToInt32(dr["hide"]);
		    model.attachment=Convert.ToInt32(dr["attachment"]);
		    model.moderated=Convert.ToInt32(dr["moderated"]);
		    model.closed=Convert.ToInt32(dr["closed"]);
		    model.magic=Convert.ToInt32(dr["magic"]);
		    model.identify=Convert.ToInt32(dr["identify"]);
		    model.special=Convert.ToInt32(dr["special"]);
		    return model;
	    }
    
	    #endregion
    
	    #region 获取数据集方法

	    /// <summary>
	    /// 分页获取dnt_topics数据集DataTable
	    /// </summary>
	    /// <param name="PageIndex">页码</param>
	    /// <param name="PageSize">分页大小</param>
	    /// <param name="RecordCount">返回总记录数</param>
	    /// <param name="PageCount">返回总页数</param>
	    /// <param name="qpc">查询参数集合</param>
	    /// <returns></returns>
	    public DataTable GetDataSource(int PageIndex,int PageSize,ref int RecordCount,ref int PageCount,QueryParamsCollection qpc)
	    {		
		    // Delegates paging to the inherited Page, passing tid as the key column, an empty
		    // field list, "tid desc" as the order and the query collection's text as the
		    // condition. RecordCount and PageCount are passed through by reference for Page to
		    // set.
		    return Page("dnt_topics","tid","","tid desc",qpc.ToString(),PageIndex,PageSize,ref RecordCount,ref PageCount);
	    }

	    /// <summary>
	    /// 分页获取dnt_topics数据集DataTable
	    /// </summary>
	    /// <param name="PageIndex">页码</param>
	    /// <param name="PageSize">分页大小</param>
	    /// <param name="RecordCount">返回总记录数</param>
	    /// <param name="PageCount">返回总页数</param>
	    /// <param name="qpc">查询参数集合</param>
	    /// <param name="fields">要返回的字段</param>
	    /// <returns></returns>
	    public DataTable GetDataSource(int PageIndex,int PageSize,string fields,ref int RecordCount,ref int PageCount,QueryParamsCollection qpc)
	    {		
		    // Same as the overload above, except that the caller's fields string replaces the
		    // empty field list.
		    return Page("dnt_topics","tid",fields,"tid desc",qpc.ToString(),PageIndex,PageSize,ref RecordCount,ref PageCount);
	    }
    
	    /// <summary>
	    /// 客户端分页获取dnt_topics数据集pageddatasourece数据集实例
	    /// </summary>
	    /// <param name="CurrentPageIndex">当前页码</param>
	    /// <returns></returns>
	    public PagedDataSource GetDataSource(int CurrentPageIndex,int PageSize)
	    {	
		    PagedDataSource pds = new PagedDataSource();     
		    // Loads the whole dnt_topics table and pages it in memory. PagedDataSource exposes
		    // only the rows of the current page to a bound control, but every call still reads all
		    // rows from the server.
		    pds.DataSource = SelectTable("SELECT * FROM [dnt_topics] ").DefaultView;
		    pds.AllowPaging=true;
		    // CurrentPageIndex is zero-based: with PageSize 20, index 2 exposes rows 40 to 59 of
		    // the default view.
		    pds.CurrentPageIndex=CurrentPageIndex;
		    pds.PageSize = PageSize;
		    return pds;
	    }
	    
	    /// <summary>
	    /// 客户端分页获取dnt_topics数据集pageddatasourece数据集实例
	    /// </summary>
	    /// <param name="CurrentPageIndex">当前页码</param>
	    /// <returns></returns>
	    public PagedDataSource GetDataSource(int CurrentPageIndex,int PageSize,QueryParamsCollection qpc)
	    {	
		    PagedDataSource pds = new PagedDataSource();
		    // The collection's text is appended right after the table name with no ORDER BY, so
		    // row order across pages is whatever the server returns.
		    pds.DataSource = SelectTable("SELECT * FROM [dnt_topics] "+qpc.ToString()).DefaultView;
		    pds.AllowPaging=true;
		    pds.CurrentPageIndex=CurrentPageIndex;
		    pds.PageSize = PageSize;
		    return pds;
	    }
    
	    /// <summary>
	    /// 获取dnt_topics数据集DataTable
	    /// </summary>
	    /// <returns></returns>
	    public DataTable GetDataSource()
	    {
		    // Returns every row, highest tid first, with no paging.
		    return SelectTable("SELECT * FROM [dnt_topics] ORDER BY tid DESC");
	    }
	
	    /// <summary>
	    /// 获取dnt_topics数据集DataTable
	    /// </summary>
	    /// <param name="qpc">查询参数集合</param>
	    /// <returns></returns>
	    public DataTable GetDataSource(QueryParamsCollection qpc)
	    {
		    // qpc's text is inserted verbatim between the table name and ORDER BY tid DESC.
		    return SelectTable("SELECT * FROM [dnt_topics] "+qpc.ToString()+" ORDER BY tid DESC");
	    }
    
	    /// <summary>
	    /// 获取dnt_topics数据集dnt_topicsDetails[]
	    /// </summary>
	    public Marry.DAL.Details.Dnt_topicsDetails[] GetDataSourceORM()
	    {	
            DataTable dt = SelectTable("SELECT * FROM [dnt_topics] ORDER BY tid DESC");
            // The array is sized to the row count, so an empty table gives an empty array, never
            // null. Each element is built by the Dnt_topicsDetails(DataRow) constructor in
            // tid-descending order.
            Marry.DAL.Details.Dnt_topicsDetails[] model=new Marry.DAL.Details.Dnt_topicsDetails[dt.Rows.Count];
            for(int i=0;i<dt.Rows.Count;i++){
               model[i]=new Marry.DAL.Details.Dnt_topicsDetails(dt.Rows[i]);
            }
		    return model;
	    }

	    /// <summary>
	    /// 获取dnt_topics数据集dnt_topicsDetails[]
	    /// </summary>
	    /// <param name="qpc">查询参数集合</param>
	    public Marry.DAL.Details.Dnt_topicsDetails[] GetDataSourceORM(QueryParamsCollection qpc)
	    {	
            // Uses the same mapping as GetDataSourceORM(), with the query collection's text
            // inserted before ORDER BY.
            DataTable dt = SelectTable("SELECT * FROM [dnt_topics] "+qpc.ToString()+" ORDER BY tid DESC");
            Marry.DAL.Details.Dnt_topicsDetails[] model=new Marry.DAL.Details.Dnt_topicsDetails[dt.Rows.Count];
            for(int i=0;i<dt.Rows.Count;i++){
               model[i]=new Marry.DAL.Details.Dnt_topicsDetails(dt.Rows[i]);
            }
		    return model;
	    }
	    
	    /// <summary>
	    /// 获取dnt_topics数据集List<Dnt_topicsDetails>
	    /// </summary>
	    public List<Marry.DAL.Details.Dnt_topicsDetails> GetDataSourceLST()
	    {	
                DataTable dt = SelectTable("SELECT * FROM [dnt_topics] ORDER BY tid DESC");
                // List form of GetDataSourceORM: the list starts empty and grows by one element
                // per row, so zero rows give an empty list rather than null.
                List<Marry.DAL.Details.Dnt_topicsDetails> model=new List<Marry.DAL.Details.Dnt_topicsDetails>();
                for(int i=0;i<dt.Rows.Count;i++){
                   model.Add(new Marry.DAL.Details.Dnt_topicsDetails(dt.Rows[i]));
                }
		        return model;
        }

	    /// <summary>
	    /// 获取dnt_topics数据集List<Dnt_topicsDetails>
	    /// </summary>
	    /// <param name="qpc">查询参数集合</param>
	    public List<Marry.DAL.Details.Dnt_topicsDetails> GetDataSourceLST(QueryParamsCollection qpc)
	    {	
                // Filtered counterpart of GetDataSourceLST(): qpc's text sits between the table
                // name and the ORDER BY, and the row-by-row mapping is the same.
                DataTable dt = SelectTable("SELECT * FROM [dnt_topics] "+qpc.ToString()+" ORDER BY tid DESC");
                List<Marry.DAL.Details.Dnt_topicsDetails> model=new List<Marry.DAL.Details.Dnt_topicsDetails>();
                for(int i=0;i<dt.Rows.Count;i++){
                   model.Add(new Marry.DAL.Details.Dnt_topicsDetails(dt.Rows[i]));
                }
		        return model;
        }
	    #endregion

        /// <summary>
	    /// 对dnt_topics表批量数据操作。
	    /// </summary>
	    /// <param name="spc">设置参数集合</param>
	    /// <param name="qpc">查询参数集合</param>
	    public void Update(SetParamsCollection spc,QueryParamsCollection qpc)
	    {
		    // spc's text and qpc's text are concatenated with nothing between them, so any
		    // separating space has to come from the collections' own ToString output. The
		    // affected-row count from ExecuteNonQuery is discarded.
		    SqlCommand cmd=BuildCommand("UPDATE [dnt_topics] "+spc.ToString()+qpc.ToString());
            cmd.ExecuteNonQuery();
	    }

	    /// <summary>
	    /// 对dnt_topics表批量数据操作。
	    /// </summary>
	    /// <param name="spc">设置参数集合</param>
	    public void Update(SetParamsCollection spc)
	    {
		    // Passes a newly created, empty QueryParamsCollection, so the UPDATE carries only
		    // whatever a fresh collection renders as its condition.
		    Update(spc,new QueryParamsCollection());
	    }

	    /// <summary>
	    /// 对dnt_topics表批量删除数据操作。
	    /// </summary>
	    /// <param name="pqc">查询参数集合</param>
	    public void Delete(QueryParamsCollection pqc)
	    {
		    // The condition text follows DELETE FROM [dnt_topics] directly, so if the text is
		    // empty the statement removes every row.
		    SqlCommand cmd=BuildCommand("DELETE FROM [dnt_topics] "+pqc.ToString());
            cmd.ExecuteNonQuery();
	    }

	    /// <summary>
	    /// 对dnt_topics表批量删除数据操作。
	    /// </summary>
	    public void Delete()
	    {
		    // Uses a fresh QueryParamsCollection, so whether this clears the table depends on what
		    // that empty collection renders.
		    Delete(new QueryParamsCollection());
	    }

	    /// <summary>
	    /// 批量删除数据操作。
	    /// </summary>
	    /// <param name="splitedIDs">用&quot;,&quot;分割开的主键数据集</param>
	    public void DeleteSplitedIDs(string splitedIDs)
	    {
		    // Only entries that parse as Int32 make it into the statement, and each is rebuilt
		    // from the parsed number rather than copied from the input text.
		    List<string> safeIDs = new List<string>();
		    // A null argument is treated as an empty string, which splits into a single empty
		    // piece that then fails to parse.
		    foreach (string id in (splitedIDs ?? "").Split(','))
		    {
			    int value;
			    // Trim allows spaces around ids. For example, " 3, x,07,," splits into " 3", " x",
			    // "07", "" and "", which yields 3 and 7, so the statement ends in tid in (3,7).
			    if (int.TryParse(id.Trim(), out value))
				    safeIDs.Add(value.ToString());
		    }
		    // With no usable id the method returns without running any command, which also avoids
		    // building an empty IN () list.
		    if (safeIDs.Count == 0)
			    return;
		    SqlCommand cmd=BuildCommand("DELETE FROM [dnt_topics] WHERE tid in (" + string.Join(",", safeIDs.ToArray()) + ")");
            // The number of rows deleted is not reported, and ids with no matching topic simply
            // match nothing in the IN test.
            cmd.ExecuteNonQuery();
	    }
    }
}
