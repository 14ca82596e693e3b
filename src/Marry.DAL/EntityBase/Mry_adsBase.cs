/*
 * Reads and writes mry_ads rows through the connection held by the DbObject base, whose
 * BuildCommand, SelectTable and Page helpers create commands and run queries. Single-row insert,
 * update, delete and lookup bind their values as SqlParameters. The readers return a paged
 * DataTable, a PagedDataSource, a plain DataTable, an array or a List, building objects through
 * the Mry_adsDetails DataRow constructor. Filtered readers and the general update and delete
 * append a QueryParamsCollection's text directly after the table name. The unpaged readers, other
 * than the PagedDataSource ones, sort by adid descending.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Marry.Core;
using Marry.DAL;
using Marry.DAL.Details;
using Marry.DAL.Base;

namespace Marry.DAL.EntityBase
{
	public class Mry_adsBase : DbObject
	{
		/// <summary>
		/// 类初始化
		/// </summary>
		public Mry_adsBase()
		{
		}
		/// <summary>
		/// 使用特定连接字符串类初始化
		/// </summary>
		public Mry_adsBase(String ConnString) : base(ConnString)
		{
		}
		/// <summary>
		/// 使用已有的连接对象初始化
		/// </summary>
		public Mry_adsBase(SqlConnection Connection) : base(Connection)
		{
		}
/// <summary>
///Mry_adsDetails对象方式数据操作
///增加一条记录
/// </summary>
public long Add(Mry_adsDetails mry_adsDetails)
{
	// Parameter order is positional: parms[0] is keywords through parms[6], which is url, matching
	// the Value assignments below. A new column therefore has to be added to both lists in step.
	// adid is absent because it is read back after the insert.
	SqlParameter[] parms=new SqlParameter[]{
							new SqlParameter("keywords",SqlDbType.NVarChar),
							new SqlParameter("chsname",SqlDbType.NVarChar),
							new SqlParameter("disptext",SqlDbType.NVarChar),
							new SqlParameter("newsid",SqlDbType.Int),
							new SqlParameter("isnews",SqlDbType.Bit),
							new SqlParameter("picurl",SqlDbType.NVarChar),
							new SqlParameter("url",SqlDbType.NVarChar)
		};
		parms[0].Value=mry_adsDetails.keywords;
		parms[1].Value=mry_adsDetails.chsname;
		parms[2].Value=mry_adsDetails.disptext;
		parms[3].Value=mry_adsDetails.newsid;
		parms[4].Value=mry_adsDetails.isnews;
		parms[5].Value=mry_adsDetails.picurl;
		parms[6].Value=mry_adsDetails.url;

	long adid=0;
	SqlCommand cmd=BuildCommand("insert into [Mry_ads] ([keywords],[chsname],[disptext],[newsid],[isnews],[picurl],[url]) values (@keywords,@chsname,@disptext,@newsid,@isnews,@picurl,@url)",parms);
	cmd.ExecuteNonQuery();
	
	// @@Identity returns the last identity value created in the session, so this query must run
	// after the insert and in the same session. Convert.ToInt64 turns the result into the returned
	// long.
	cmd=BuildCommand("Select @@Identity");
	adid=Convert.ToInt64(cmd.ExecuteScalar());
	return adid;
}
//
/// <summary>
///删除一条记录
/// </summary>
public int Delete(int adid)
{
	SqlParameter[] parms=new SqlParameter[]{
							new SqlParameter("adid",SqlDbType.Int)
		};
		parms[0].Value=adid;
	SqlCommand cmd=BuildCommand("Delete From [mry_ads] where [adid]=@adid",parms); 
	// Returns the number of rows affected, so 0 means no ad had that adid.
	return cmd.ExecuteNonQuery();
}
//
/// <summary>
///修改一条记录
/// </summary>
public int Update(Mry_adsDetails mry_adsDetails)
{
	// adid comes last because it only drives the WHERE clause. All seven other columns are
	// overwritten from the object.
	SqlParameter[] parms=new SqlParameter[]{
							new SqlParameter("keywords",SqlDbType.NVarChar),
							new SqlParameter("chsname",SqlDbType.NVarChar),
							new SqlParameter("disptext",SqlDbType.NVarChar),
							new SqlParameter("newsid",SqlDbType.Int),
							new SqlParameter("isnews",SqlDbType.Bit),
							new SqlParameter("picurl",SqlDbType.NVarChar),
							new SqlParameter("url",SqlDbType.NVarChar),
							new SqlParameter("adid",SqlDbType.Int)
		};
		parms[0].Value=mry_adsDetails.keywords;
		parms[1].Value=mry_adsDetails.chsname;
		parms[2].Value=mry_adsDetails.disptext;
		parms[3].Value=mry_adsDetails.newsid;
		parms[4].Value=mry_adsDetails.isnews;
		parms[5].Value=mry_adsDetails.picurl;
		parms[6].Value=mry_adsDetails.url;
		parms[7].Value=mry_adsDetails.adid;

	SqlCommand cmd=BuildCommand("Update [mry_ads] set [keywords]=@keywords,[chsname]=@chsname,[disptext]=@disptext,[newsid]=@newsid,[isnews]=@isnews,[picurl]=@picurl,[url]=@url where [adid]=@adid",parms); 
	return cmd.ExecuteNonQuery();
}
//
/// <summary>
///获得Mry_adsDetails对象的明细
/// </summary>
public Mry_adsDetails GetDetails(int adid)
{
	Mry_adsDetails mry_adsDetails=new Mry_adsDetails();
	DataTable dataTable = new DataTable();
	// SqlDataAdapter.Fill opens a closed connection itself and closes it again afterwards.
	SqlDataAdapter da=new SqlDataAdapter("Select * from [mry_ads] where [adid]=@adid",this.Conn);
	da.SelectCommand.Parameters.Add(new SqlParameter("adid",adid));
	da.Fill(dataTable);

	DataRow dr = null;
	// When no row matches, the method returns null rather than an empty object.
	if (dataTable.Rows.Count == 0)
		return null;
	dr =dataTable.Rows[0];
		// Columns are read directly by name, so unlike Fill(DataRow), a missing column throws here
		// instead of falling back to a default.
		mry_adsDetails.adid=System.Convert.ToInt32(dr["adid"]);
		mry_adsDetails.keywords=System.Convert.ToString(dr["keywords"]);
		mry_adsDetails.chsname=System.Convert.ToString(dr["chsname"]);
		mry_adsDetails.disptext=System.Convert.ToString(dr["disptext"]);
		mry_adsDetails.newsid=System.Convert.ToInt32(dr["newsid"]);
		mry_adsDetails.isnews=System.Convert.ToBoolean(dr["isnews"]);
		mry_adsDetails.picurl=System.Convert.ToString(dr["picurl"]);
		mry_adsDetails.url=System.Convert.ToString(dr["url"]);
	return mry_adsDetails;
}
/// <summary>
///获得Mry_adsDetails对象数据集
///QueryParamsCollection为查询参数对象,PageCount返回总页数
/// </summary>
public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount,QueryParamsCollection qpc)
{
	// Paging is delegated to Page with the table, the key column, an empty field list, "adid desc"
	// and the filter text. RecordCount and PageCount go by ref so that Page can set them.
	// qpc.ToString() is called directly, so a null qpc throws.
	return this.Page("mry_ads", "adid","", "adid desc", qpc.ToString(),PageIndex, PageSize, ref RecordCount, ref PageCount);
}
//
/// <summary>
///获得Mry_adsDetails对象数据集
///QueryParamsCollection为查询参数对象,PageCount返回总页数
/// </summary>
public DataTable GetDataSource(int PageIndex, int PageSize,string fields, ref int RecordCount, ref int PageCount,QueryParamsCollection qpc)
{
	// Differs from the overload above only in passing the caller's column list to Page.
	return this.Page("mry_ads", "adid",fields, "adid desc", qpc.ToString(),PageIndex, PageSize, ref RecordCount, ref PageCount);
}
/// <summary>
///获得Mry_adsDetails对象PagedDataSource形式的数据
/// </summary>
public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
{
	PagedDataSource pds=new PagedDataSource();
	// Loads every row without sorting, and PagedDataSource then exposes one slice. For example,
	// with 25 rows, PageSize 10 and CurrentPageIndex 2, it shows rows 21 to 25.
	pds.DataSource = SelectTable("SELECT * FROM [mry_ads] ").DefaultView;
	pds.AllowPaging = true;
	pds.CurrentPageIndex = CurrentPageIndex;
	pds.PageSize = PageSize;
	return pds;
}
/// <summary>
///获得Mry_adsDetails对象PagedDataSource形式的数据
/// </summary>
public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize,QueryParamsCollection qpc)
{
	PagedDataSource pds=new PagedDataSource();
	// The filter text follows the table name directly; nothing here adds WHERE or a space.
	pds.DataSource = SelectTable("SELECT * FROM [mry_ads] " + qpc.ToString()).DefaultView;
	pds.AllowPaging = true;
	pds.CurrentPageIndex = CurrentPageIndex;
	pds.PageSize = PageSize;
	return pds;
}
/// <summary>
///获得Mry_adsDetails对象数据集
///相对于取PagedDataSource的方法,效率较高.
/// </summary>
public DataTable GetDataSource()
{
	return SelectTable("SELECT * FROM [mry_ads] ORDER BY adid DESC");
}
/// <summary>
///获得Mry_adsDetails对象数据集
///相对于取PagedDataSource的方法,效率较高.
///QueryParamsCollection为查询参数对象
/// </summary>
public DataTable GetDataSource(QueryParamsCollection qpc)
{
	return SelectTable("SELECT * FROM [mry_ads] " + qpc.ToString() + " ORDER BY adid DESC");
}

/// <summary>
///获得Mry_adsDetails对象强类型ORM数组
///相对于取数据集的方法,效率较低.
/// </summary>
public Mry_adsDetails[] GetDataSourceORM()
{
	DataTable dt = SelectTable("SELECT * FROM [mry_ads] ORDER BY adid DESC");

	Mry_adsDetails[] array=new Mry_adsDetails[dt.Rows.Count];
	for (int i = 0; i < dt.Rows.Count; i++)
	{
        // Each row goes through Fill(DataRow), so absent columns take defaults and DBNull text
        // becomes an empty string. With no rows the result is an empty array.
        array[i] = new Mry_adsDetails(dt.Rows[i]);
	}

	return array;
}
//
/// <summary>
///获得Mry_adsDetails对象强类型ORM数组
///相对于取数据集的方法,效率较低.
///QueryParamsCollection为查询参数对象
/// </summary>
public Mry_adsDetails[] GetDataSourceORM(QueryParamsCollection qpc)
{
	DataTable dt = SelectTable("SELECT * FROM [mry_ads] " + qpc.ToString() + " ORDER BY adid DESC");

	Mry_adsDetails[] array=new Mry_adsDetails[dt.Rows.Count];
	for (int i = 0; i < dt.Rows.Count; i++)
	{
        array[i] = new Mry_adsDetails(dt.Rows[i]);
	}

	return array;
}
//
/// <summary>
///获得Mry_adsDetails对象List<T>对象
///相对于取数据集的方法,效率较低.
/// </summary>
public List<Mry_adsDetails> GetDataSourceLST()
{
	DataTable dt = SelectTable("SELECT * FROM [mry_ads] ORDER BY adid DESC");

	List<Mry_adsDetails> list = new List<Mry_adsDetails>();

	for (int i = 0; i < dt.Rows.Count; i++)
	{
        // Returns the same rows in the same order as GetDataSourceORM, collected into a List. With
        // no rows the result is an empty list.
        list.Add(new Mry_adsDetails(dt.Rows[i]));
	}

	return list;
}
//
/// <summary>
///获得Mry_adsDetails对象List<T>对象
///相对于取数据集的方法,效率较低.
///QueryParamsCollection为查询参数对象
/// </summary>
public List<Mry_adsDetails> GetDataSourceLST(QueryParamsCollection qpc)
{
	DataTable dt = SelectTable("SELECT * FROM [mry_ads] " + qpc.ToString() + " ORDER BY adid DESC");

	List<Mry_adsDetails> list = new List<Mry_adsDetails>();

	for (int i = 0; i < dt.Rows.Count; i++)
	{
        list.Add(new Mry_adsDetails(dt.Rows[i]));
	}

	return list;
}

#region 万能更新，删除方法

/// <summary>
/// 更新增新操作。通用方法。安全措施：QueryParamsCollection不能为null。
/// </summary>
/// <param name="spc">更新时Set</param>
/// <param name="qpc">更新时查询条件</param>
public void Update(SetParamsCollection spc,QueryParamsCollection qpc)
{
	// The SET text and the condition text are joined with no separator. Both objects are
	// dereferenced, so neither may be null.
	SqlCommand cmd=BuildCommand("UPDATE [mry_ads] " + spc.ToString()+ qpc.ToString());
	cmd.ExecuteNonQuery();
}

/// <summary>
/// 客户端直接操作更新方法。
/// </summary>
/// <param name="spc">需要更新的Set语句</param>
public void Update(SetParamsCollection spc)
{
	// Passes a new, empty QueryParamsCollection, so the statement carries whatever condition text
	// an empty collection renders.
	this.Update(spc, new QueryParamsCollection());
}

/// <summary>
/// 万能删除方法
/// </summary>
/// <param name="pqc">删除时查询条件</param>
public void Delete(QueryParamsCollection pqc)
{
	SqlCommand cmd=BuildCommand("DELETE FROM [mry_ads] "+pqc.ToString());
	cmd.ExecuteNonQuery();
}

/// <summary>
/// 客户端直接操作删除方法
/// </summary>
public void Delete()
{
	// Works like the Update(spc) shortcut: the condition is whatever a new, empty
	// QueryParamsCollection renders.
	this.Delete(new QueryParamsCollection());
}

/// <summary>
/// 删除指定ID集合的数据(根据系统的约定：id以“，”分开的，如:"1，2，3").
/// </summary>
public void DeleteSplitedIDs(string splitedIDs)
{
    if (splitedIDs == null)
        return;
    List<string> ids = new List<string>();
    // Only the ASCII comma separates ids. Each piece is trimmed and must parse as an int; other
    // pieces are dropped. The parsed number is re-rendered, so only digits and a sign reach the
    // SQL text. For example, " 3, x,007" gives 3 and 7, hence "WHERE adid in (3,7)".
    foreach (string id in splitedIDs.Split(','))
    {
        int value;
        if (int.TryParse(id.Trim(), out value))
            ids.Add(value.ToString());
    }
    // When no id is valid, no statement runs, which avoids an empty IN list.
    if (ids.Count == 0)
        return;
    SqlCommand cmd = BuildCommand("DELETE FROM [mry_ads] WHERE adid in (" + string.Join(",", ids) + ")");
    cmd.ExecuteNonQuery();
}
#endregion

	}
}
