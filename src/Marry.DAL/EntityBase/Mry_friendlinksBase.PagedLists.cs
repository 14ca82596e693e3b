/*
 * Reads and writes mry_friendlinks rows through the DbObject base helpers BuildCommand,
 * SelectTable and Page. It offers parameterised insert, update, delete and lookup by flid, plus
 * readers returning a paged DataTable, a PagedDataSource, a plain DataTable, an array or a List.
 * The unpaged readers, other than the PagedDataSource ones, sort by flid descending. Most filtered
 * readers concatenate qpc with a string, which turns a null collection into empty text and so
 * reads every row. The filtered PagedDataSource reader instead calls qpc.ToString() and needs a
 * non-null collection.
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
	public class Mry_friendlinksBase : DbObject
	{
		/// <summary>
		/// 类初始化
		/// </summary>
		public Mry_friendlinksBase()
		{
		}
		/// <summary>
		/// 使用特定连接字符串类初始化
		/// </summary>
		public Mry_friendlinksBase(String ConnString) : base(ConnString)
		{
		}
		/// <summary>
		/// 使用已有的连接对象初始化
		/// </summary>
		public Mry_friendlinksBase(SqlConnection Connection) : base(Connection)
		{
		}
/// <summary>
///Mry_friendlinksDetails对象方式数据操作
///增加一条记录
/// </summary>
public long Add(Mry_friendlinksDetails mry_friendlinksDetails)
{
	// There are six parameters in positional order, sitename through isbusiness, matching parms[0]
	// through parms[5]. flid is not sent because it comes back from @@Identity.
	SqlParameter[] parms=new SqlParameter[]{
							new SqlParameter("sitename",SqlDbType.NVarChar),
							new SqlParameter("keywords",SqlDbType.NVarChar),
							new SqlParameter("picurl",SqlDbType.NVarChar),
							new SqlParameter("url",SqlDbType.NVarChar),
							new SqlParameter("ishome",SqlDbType.Bit),
							new SqlParameter("isbusiness",SqlDbType.Bit)
		};
		parms[0].Value=mry_friendlinksDetails.sitename;
		parms[1].Value=mry_friendlinksDetails.keywords;
		parms[2].Value=mry_friendlinksDetails.picurl;
		parms[3].Value=mry_friendlinksDetails.url;
		parms[4].Value=mry_friendlinksDetails.ishome;
		parms[5].Value=mry_friendlinksDetails.isbusiness;

	long flid=0;
	SqlCommand cmd=BuildCommand("insert into [Mry_friendlinks] ([sitename],[keywords],[picurl],[url],[ishome],[isbusiness]) values (@sitename,@keywords,@picurl,@url,@ishome,@isbusiness)",parms);
	cmd.ExecuteNonQuery();
	
	// @@Identity yields the last identity value of the session, so this read must follow the
	// insert in that same session.
	cmd=BuildCommand("Select @@Identity");
	flid=Convert.ToInt64(cmd.ExecuteScalar());
	return flid;
}
//
/// <summary>
///删除一条记录
/// </summary>
public int Delete(int flid)
{
	SqlParameter[] parms=new SqlParameter[]{
							new SqlParameter("flid",SqlDbType.Int)
		};
		parms[0].Value=flid;
	SqlCommand cmd=BuildCommand("Delete From [mry_friendlinks] where [flid]=@flid",parms); 
	// Returns the number of rows removed, which is 0 when no link has that flid.
	return cmd.ExecuteNonQuery();
}
//
/// <summary>
///修改一条记录
/// </summary>
public int Update(Mry_friendlinksDetails mry_friendlinksDetails)
{
	// flid is the seventh parameter and only feeds the WHERE clause. The six other columns are all
	// overwritten.
	SqlParameter[] parms=new SqlParameter[]{
							new SqlParameter("sitename",SqlDbType.NVarChar),
							new SqlParameter("keywords",SqlDbType.NVarChar),
							new SqlParameter("picurl",SqlDbType.NVarChar),
							new SqlParameter("url",SqlDbType.NVarChar),
							new SqlParameter("ishome",SqlDbType.Bit),
							new SqlParameter("isbusiness",SqlDbType.Bit),
							new SqlParameter("flid",SqlDbType.Int)
		};
		parms[0].Value=mry_friendlinksDetails.sitename;
		parms[1].Value=mry_friendlinksDetails.keywords;
		parms[2].Value=mry_friendlinksDetails.picurl;
		parms[3].Value=mry_friendlinksDetails.url;
		parms[4].Value=mry_friendlinksDetails.ishome;
		parms[5].Value=mry_friendlinksDetails.isbusiness;
		parms[6].Value=mry_friendlinksDetails.flid;

	SqlCommand cmd=BuildCommand("Update [mry_friendlinks] set [sitename]=@sitename,[keywords]=@keywords,[picurl]=@picurl,[url]=@url,[ishome]=@ishome,[isbusiness]=@isbusiness where [flid]=@flid",parms); 
	return cmd.ExecuteNonQuery();
}
//
/// <summary>
///获得Mry_friendlinksDetails对象的明细
/// </summary>
public Mry_friendlinksDetails GetDetails(int flid)
{
	Mry_friendlinksDetails mry_friendlinksDetails=new Mry_friendlinksDetails();
	DataTable dataTable = new DataTable();
	// The adapter's Fill opens a closed connection itself and closes it again afterwards.
	SqlDataAdapter da=new SqlDataAdapter("Select * from [mry_friendlinks] where [flid]=@flid",this.Conn);
	da.SelectCommand.Parameters.Add(new SqlParameter("flid",flid));
	da.Fill(dataTable);

	DataRow dr = null;
	// An unknown flid returns null rather than an empty object.
	if (dataTable.Rows.Count == 0)
		return null;
	dr =dataTable.Rows[0];
		// Columns are read directly, so a missing column throws here, unlike the defaulting
		// Fill(DataRow) used by the list readers.
		mry_friendlinksDetails.flid=System.Convert.ToInt32(dr["flid"]);
		mry_friendlinksDetails.sitename=System.Convert.ToString(dr["sitename"]);
		mry_friendlinksDetails.keywords=System.Convert.ToString(dr["keywords"]);
		mry_friendlinksDetails.picurl=System.Convert.ToString(dr["picurl"]);
		mry_friendlinksDetails.url=System.Convert.ToString(dr["url"]);
		mry_friendlinksDetails.ishome=System.Convert.ToBoolean(dr["ishome"]);
		mry_friendlinksDetails.isbusiness=System.Convert.ToBoolean(dr["isbusiness"]);
	return mry_friendlinksDetails;
}
/// <summary>
///获得Mry_friendlinksDetails对象数据集
///QueryParamsCollection为查询参数对象,如果为Null则返回全部,PageCount返回总页数
/// </summary>
public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount,QueryParamsCollection qpc)
{
	// qpc + "" turns a null collection into empty text, so Page receives no condition. Otherwise
	// the collection's ToString text is passed, with "flid desc" as the order.
	return this.Page("mry_friendlinks", "flid","", "flid desc", qpc + "",PageIndex, PageSize, ref RecordCount, ref PageCount);
}
//
/// <summary>
///获得Mry_friendlinksDetails对象数据集
///QueryParamsCollection为查询参数对象,如果为Null则返回全部,PageCount返回总页数
/// </summary>
public DataTable GetDataSource(int PageIndex, int PageSize,string fields, ref int RecordCount, ref int PageCount,QueryParamsCollection qpc)
{
	// Works like the overload above, except that the caller's column list replaces the empty field
	// list.
	return this.Page("mry_friendlinks", "flid",fields, "flid desc", qpc + "",PageIndex, PageSize, ref RecordCount, ref PageCount);
}
/// <summary>
///获得Mry_friendlinksDetails对象PagedDataSource形式的数据
/// </summary>
public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
{
	PagedDataSource pds=new PagedDataSource();
	// Loads all rows without ORDER BY. PagedDataSource then exposes only the PageSize rows at
	// CurrentPageIndex, counted from 0.
	pds.DataSource = SelectTable("SELECT * FROM [mry_friendlinks] ").DefaultView;
	pds.AllowPaging = true;
	pds.CurrentPageIndex = CurrentPageIndex;
	pds.PageSize = PageSize;
	return pds;
}
/// <summary>
///获得Mry_friendlinksDetails对象PagedDataSource形式的数据
/// </summary>
public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize,QueryParamsCollection qpc)
{
	PagedDataSource pds=new PagedDataSource();
	// Unlike the other filtered readers here, this one calls qpc.ToString(), so a null qpc throws.
	pds.DataSource = SelectTable("SELECT * FROM [mry_friendlinks] " + qpc.ToString()).DefaultView;
	pds.AllowPaging = true;
	pds.CurrentPageIndex = CurrentPageIndex;
	pds.PageSize = PageSize;
	return pds;
}
/// <summary>
///获得Mry_friendlinksDetails对象数据集
///相对于取PagedDataSource的方法,效率较高.
/// </summary>
public DataTable GetDataSource()
{
	return SelectTable("SELECT * FROM [mry_friendlinks] ORDER BY flid DESC");
}
/// <summary>
///获得Mry_friendlinksDetails对象数据集
///相对于取PagedDataSource的方法,效率较高.
///QueryParamsCollection为查询参数对象,如果为Null则返回全部
/// </summary>
public DataTable GetDataSource(QueryParamsCollection qpc)
{
	// Concatenating a null qpc adds nothing, which leaves "SELECT * FROM [mry_friendlinks]  ORDER
	// BY flid DESC" and returns every row.
	return SelectTable("SELECT * FROM [mry_friendlinks] " + qpc + " ORDER BY flid DESC");
}

/// <summary>
///获得Mry_friendlinksDetails对象强类型ORM数组
///相对于取数据集的方法,效率较低.
/// </summary>
public Mry_friendlinksDetails[] GetDataSourceORM()
{
	DataTable dt = SelectTable("SELECT * FROM [mry_friendlinks] ORDER BY flid DESC");

	Mry_friendlinksDetails[] array=new Mry_friendlinksDetails[dt.Rows.Count];
	for (int i = 0; i < dt.Rows.Count; i++)
	{
        // Each row is converted through Fill(DataRow), so absent columns get defaults. With no
        // rows the result is an empty array.
        array[i] = new Mry_friendlinksDetails(dt.Rows[i]);
	}

	return array;
}
//
/// <summary>
///获得Mry_friendlinksDetails对象强类型ORM数组
///相对于取数据集的方法,效率较低.
///QueryParamsCollection为查询参数对象,如果为Null则返回全部
/// </summary>
public Mry_friendlinksDetails[] GetDataSourceORM(QueryParamsCollection qpc)
{
	// Handles null the same way as GetDataSource(qpc): a null collection reads the whole table.
	DataTable dt = SelectTable("SELECT * FROM [mry_friendlinks] " + qpc + " ORDER BY flid DESC");

	Mry_friendlinksDetails[] array=new Mry_friendlinksDetails[dt.Rows.Count];
	for (int i = 0; i < dt.Rows.Count; i++)
	{
        array[i] = new Mry_friendlinksDetails(dt.Rows[i]);
	}

	return array;
}
//
/// <summary>
///获得Mry_friendlinksDetails对象List<T>对象
///相对于取数据集的方法,效率较低.
/// </summary>
public List<Mry_friendlinksDetails> GetDataSourceLST()
{
	DataTable dt = SelectTable("SELECT * FROM [mry_friendlinks] ORDER BY flid DESC");

	List<Mry_friendlinksDetails> list = new List<Mry_friendlinksDetails>();

	for (int i = 0; i < dt.Rows.Count; i++)
	{
        // Returns the same rows in the same order as the array readers, collected into a List.
        list.Add(new Mry_friendlinksDetails(dt.Rows[i]));
	}

	return list;
}
//
/// <summary>
///获得Mry_friendlinksDetails对象List<T>对象
///相对于取数据集的方法,效率较低.
///QueryParamsCollection为查询参数对象,如果为Null则返回全部
/// </summary>
public List<Mry_friendlinksDetails> GetDataSourceLST(QueryParamsCollection qpc)
{
	DataTable dt = SelectTable("SELECT * FROM [mry_friendlinks] " + qpc + " ORDER BY flid DESC");

	List<Mry_friendlinksDetails> list = new List<Mry_friendlinksDetails>();

	for (int i = 0; i < dt.Rows.Count; i++)
	{
        list.Add(new Mry_friendlinksDetails(dt.Rows[i]));
	}

	return list;
}
	}
}
