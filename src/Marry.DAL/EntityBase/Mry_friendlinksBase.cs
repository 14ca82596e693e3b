/*
 * Gives CRUD and listing access to the mry_friendlinks table on top of DbObject's shared
 * connection. Add, Update and the flid-keyed Delete bind Mry_friendlinksDetails values as typed
 * SqlParameters. The overloads driven by QueryParamsCollection and SetParamsCollection splice the
 * text those collections render straight into the SQL. Listing comes in several forms: server-side
 * paging through DbObject.Page, in-memory PagedDataSource paging, and a raw DataTable, an array or
 * a List. The array and List forms are ordered by flid descending. Each method runs on the one
 * connection, which Conn opens on first use.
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
	/// Mry_friendlinksBase is a generated base class to implement basic
	/// data access for Mry_friendlinks. You should not put any code
	/// in this class.  Instead, modify the Mry_friendlinks class.
	/// </summary>
	public class Mry_friendlinksBase:Marry.DAL.Base.DbObject
	{

		#region Constructors

		/// <summary>
		/// Uses the "marry" connection string from web.config and owns the connection.
		/// </summary>
		public Mry_friendlinksBase():base()
		{}

		public Mry_friendlinksBase(string ConnString):base(ConnString)
		{}

		/// <summary>
		/// Shares the caller's connection; disposing this object leaves that connection open.
		/// </summary>
		public Mry_friendlinksBase(SqlConnection Connection):base(Connection)
		{}

		#endregion Constructors

		#region Methods: Add, Delete, GetDetails

		/// <summary>
		/// Add a record of mry_friendlinks.
		/// </summary>
		/// <returns>return the identity of the new record.</returns>
		public long Add(Marry.DAL.Details.Mry_friendlinksDetails mry_friendlinksDetails)
		{
			// Returns the new flid, read back after the insert.
			long result = 0;
			SqlParameter[] parameters = {
							new SqlParameter("sitename",SqlDbType.NVarChar),
							new SqlParameter("keywords",SqlDbType.NVarChar),
							new SqlParameter("picurl",SqlDbType.NVarChar),
							new SqlParameter("url",SqlDbType.NVarChar),
							new SqlParameter("ishome",SqlDbType.Bit),
							new SqlParameter("isbusiness",SqlDbType.Bit)
					};
			parameters[0].Value = mry_friendlinksDetails.sitename;
			parameters[1].Value = mry_friendlinksDetails.keywords;
			parameters[2].Value = mry_friendlinksDetails.picurl;
			parameters[3].Value = mry_friendlinksDetails.url;
			parameters[4].Value = mry_friendlinksDetails.ishome;
			parameters[5].Value = mry_friendlinksDetails.isbusiness;

			// Build insert command...
			SqlCommand addCommand = BuildCommand("insert into [Mry_friendlinks] ([sitename],[keywords],[picurl],[url],[ishome],[isbusiness]) values (@sitename,@keywords,@picurl,@url,@ishome,@isbusiness)", parameters);
			addCommand.ExecuteNonQuery();
			// Runs on the same Conn immediately after the insert, so @@Identity reports the
			// identity value the insert just generated in this session.
			addCommand = BuildCommand("Select @@Identity");
			result = Convert.ToInt64(addCommand.ExecuteScalar());
			return result;
		}

		/// <summary>
		/// Delete from mry_friendlinks by a(n) flid.
		/// </summary>
		public int Delete(System.Int32 flid)
		{
			// Returns the number of rows affected, which is 0 when no link has this flid.
			SqlParameter[] parameters = {
							new SqlParameter("flid",SqlDbType.Int)
					};
			parameters[0].Value = flid;
			SqlCommand deleteCommand = BuildCommand("Delete From [mry_friendlinks] where [flid]=@flid", parameters);
			return deleteCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Update a record of mry_friendlinks.
		/// </summary>
		public int Update(Marry.DAL.Details.Mry_friendlinksDetails mry_friendlinksDetails)
		{
			// The first six parameters are the SET values; flid, the last one, appears only in the
			// WHERE, so the key itself is never changed.
			SqlParameter[] parameters = {
							new SqlParameter("sitename",SqlDbType.NVarChar),
							new SqlParameter("keywords",SqlDbType.NVarChar),
							new SqlParameter("picurl",SqlDbType.NVarChar),
							new SqlParameter("url",SqlDbType.NVarChar),
							new SqlParameter("ishome",SqlDbType.Bit),
							new SqlParameter("isbusiness",SqlDbType.Bit),
							new SqlParameter("flid",SqlDbType.Int)
					};
			parameters[0].Value = mry_friendlinksDetails.sitename;
			parameters[1].Value = mry_friendlinksDetails.keywords;
			parameters[2].Value = mry_friendlinksDetails.picurl;
			parameters[3].Value = mry_friendlinksDetails.url;
			parameters[4].Value = mry_friendlinksDetails.ishome;
			parameters[5].Value = mry_friendlinksDetails.isbusiness;
			parameters[6].Value = mry_friendlinksDetails.flid;

			// Updates record...
			SqlCommand updateCommand = BuildCommand("Update [mry_friendlinks] set [sitename]=@sitename,[keywords]=@keywords,[picurl]=@picurl,[url]=@url,[ishome]=@ishome,[isbusiness]=@isbusiness where [flid]=@flid", parameters);
			// Returns the number of rows affected, which is 0 when flid matches no row.
			return updateCommand.ExecuteNonQuery();
		}

		/// <summary>
		/// Retrieve a single record  from mry_friendlinks by a(n) flid. returns a <see cref="Mry_friendlinksDetails"/>,or NULL if not found.
		/// </summary>
		public Marry.DAL.Details.Mry_friendlinksDetails GetDetails(System.Int32 flid)
		{
			// Runs a parameterized select on the open shared connection and maps only the first
			// matching row.
			Marry.DAL.Details.Mry_friendlinksDetails details = new Marry.DAL.Details.Mry_friendlinksDetails();

            SqlDataAdapter da = new SqlDataAdapter("Select * from [mry_friendlinks] where [flid]=@flid", Conn);
            da.SelectCommand.Parameters.Add(new SqlParameter("flid", flid));
            DataTable dt = new DataTable();
            da.Fill(dt);

			DataRow dataRow = null;
			// A missing row yields null rather than an empty details object.
			if (dt.Rows.Count == 0)// Not found..
				return null;

			dataRow = dt.Rows[0];
			details.flid = Convert.ToInt32(dataRow["flid"]);
			details.sitename = Convert.ToString(dataRow["sitename"]);
			details.keywords = Convert.ToString(dataRow["keywords"]);
			details.picurl = Convert.ToString(dataRow["picurl"]);
			details.url = Convert.ToString(dataRow["url"]);
			// ishome and isbusiness are read as booleans, matching the Bit parameters that Add and
			// Update send.
			details.ishome = Convert.ToBoolean(dataRow["ishome"]);
			details.isbusiness = Convert.ToBoolean(dataRow["isbusiness"]);
			
			return details;
		}

		#endregion Methods: Add, Delete, GetDetails

		#region Methods: GetDataSource

		/// <summary>
		/// Retrieve a DataTable of mry_friendlinks.
		/// </summary>
		public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
		{
			// Pages on the server through DbObject.Page, newest flid first, with all columns;
			// PageIndex is 1-based, and passing RecordCount as -1 skips the count query.
			return base.Page("mry_friendlinks", "flid", "", "flid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
		}

		/// <summary>
		/// Retrieve a DataTable of mry_friendlinks.
		/// </summary>
		public DataTable GetDataSource(int PageIndex, int PageSize, string fields, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
		{
			// Same as the overload above, but fields chooses the columns; null or empty means all.
			return base.Page("mry_friendlinks", "flid", fields, "flid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
		}

		#region GetDataSource(int CurrentPageIndex, int PageSize)
		/// <summary>
		/// Retrieve a PageDataSource of Mry_friendlinks.
		/// </summary>
		public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
		{	
			// Loads the whole table into memory; PagedDataSource then exposes only the page at
			// CurrentPageIndex, which is zero-based unlike Page.
			DataTable dt = this.SelectTable("SELECT * FROM [mry_friendlinks] ");
			PagedDataSource pds = new PagedDataSource();
			pds .DataSource =dt.DefaultView;
			pds.AllowPaging = true;
			pds.CurrentPageIndex = CurrentPageIndex;
			pds.PageSize = PageSize;
			return pds;
		}
		#endregion GetDataSource(CurrentPageIndex, PageSize)


		#region GetDataSource(int CurrentPageIndex, int PageSize, QueryParamsCollection qpc)
		/// <summary>
		/// Retrieve a PageDataSource of Mry_friendlinks.
		/// </summary>
		public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize, QueryParamsCollection qpc)
		{			
			// Appends qpc.ToString() directly after the table name, so it must render a leading
			// WHERE clause or nothing, as Page's summary describes.
			DataTable dt = this.SelectTable("SELECT * FROM [mry_friendlinks] " + qpc.ToString());
			PagedDataSource pds = new PagedDataSource();
			pds .DataSource = dt.DefaultView;
			pds.AllowPaging = true;
			pds.CurrentPageIndex = CurrentPageIndex;
			pds.PageSize = PageSize;
			
			return pds;
		}
		#endregion GetDataSource(int CurrentPageIndex, int PageSize, QueryParamsCollection qpc)

		#region GetDataSource()
		/// <summary>
		/// Retrieve a DataTable of mry_friendlinks order by flid DESC.
		/// </summary>
		public DataTable GetDataSource()
		{
			// Unfiltered and unpaged, the full table is returned newest flid first.
			const string sqlString = "SELECT * FROM [mry_friendlinks] ORDER BY flid DESC";
			return base.SelectTable(sqlString);
		}
		#endregion GetDataSource()

		#region GetDataSource(QueryParamsCollection qpc)
		/// <summary>
		/// Retrieve a DataTable of mry_friendlinks order by flid DESC.
		/// QueryParamsCollection qpc
		/// </summary>
		public DataTable GetDataSource(QueryParamsCollection qpc)
		{
			// The rendered qpc text sits between the table name and ORDER BY, so it may hold only
			// a WHERE clause.
			string sqlString = "SELECT * FROM [mry_friendlinks] " + qpc.ToString() + " ORDER BY flid DESC";
			return base.SelectTable(sqlString);
		}
		#endregion GetDataSource()

		#region GetDataSourceORM()
		/// <summary>
		/// Retrieve a Array of Mry_friendlinks order by flid DESC.
		/// </summary>
		public Mry_friendlinksDetails[] GetDataSourceORM()
		{
			const string sqlString = "SELECT * FROM [mry_friendlinks] ORDER BY flid DESC";
			DataTable dataTable = base.SelectTable(sqlString);

			// The array is sized to the row count, and each row is mapped by
			// Mry_friendlinksDetails' DataRow constructor; an empty table gives an empty array.
			Mry_friendlinksDetails[] detailsArray = new Mry_friendlinksDetails[dataTable.Rows.Count];
			for(int i = 0 ; i < dataTable.Rows.Count ; i ++)
			{
				detailsArray[i] = new Mry_friendlinksDetails(dataTable.Rows[i]);
			}
			return detailsArray;
		}
		#endregion GetDataSourceORM()
		#region GetDataSourceORM(QueryParamsCollection qpc)
		/// <summary>
		/// Retrieve a Array of Mry_friendlinks order by flid DESC.
		/// </summary>
		public Mry_friendlinksDetails[] GetDataSourceORM(QueryParamsCollection qpc)
		{
			string sqlString = "SELECT * FROM [mry_friendlinks] " + qpc.ToString() + " ORDER BY flid DESC";
			DataTable dataTable = base.SelectTable(sqlString);

			Mry_friendlinksDetails[] detailsArray = new Mry_friendlinksDetails[dataTable.Rows.Count];
			for(int i = 0 ; i < dataTable.Rows.Count ; i ++)
			{
				detailsArray[i] = new Mry_friendlinksDetails(dataTable.Rows[i]);
			}
			return detailsArray;
		}
		#endregion GetDataSourceORM(QueryParamsCollection qpc)

		#region GetDataSourceLST()
		/// <summary>
		/// Retrieve a ListObject of Mry_friendlinks order by flid DESC.
		/// </summary>
		public List<Mry_friendlinksDetails> GetDataSourceLST()
		{
			const string sqlString = "SELECT * FROM [mry_friendlinks] ORDER BY flid DESC";
			DataTable dataTable = base.SelectTable(sqlString);

			// List form of the same mapping; an empty table gives an empty list, never null.
			List<Mry_friendlinksDetails> detailsArray = new List<Mry_friendlinksDetails>();
			for(int i = 0 ; i < dataTable.Rows.Count ; i ++)
			{
				detailsArray.Add(new Mry_friendlinksDetails(dataTable.Rows[i]));
			}
			return detailsArray;
		}
		#endregion GetDataSourceLST()
		#region GetDataSourceLST(QueryParamsCollection qpc)
		/// <summary>
		/// Retrieve a ListObject of Mry_friendlinks order by flid DESC.
		/// </summary>
		public List<Mry_friendlinksDetails> GetDataSourceLST(QueryParamsCollection qpc)
		{
			string sqlString = "SELECT * FROM [mry_friendlinks] " + qpc.ToString() + " ORDER BY flid DESC";
			DataTable dataTable = base.SelectTable(sqlString);

			List<Mry_friendlinksDetails> detailsArray = new List<Mry_friendlinksDetails>();
			for(int i = 0 ; i < dataTable.Rows.Count ; i ++)
			{
				detailsArray.Add(new Mry_friendlinksDetails(dataTable.Rows[i]));
			}
			return detailsArray;
		}
		#endregion GetDataSourceLST(QueryParamsCollection qpc)
		#endregion Methods: GetDataSource

		#region Methods: Update, Delete

		public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
		{			
			// spc.ToString() must supply the whole SET clause and qpc.ToString() the WHERE part;
			// both are concatenated directly into the statement.
			SqlCommand Command = BuildCommand("UPDATE [mry_friendlinks] " + spc.ToString() + qpc.ToString());
			Command.ExecuteNonQuery();
		}

		public void Update(SetParamsCollection spc)
		{
			// Same as the two-argument form, with a newly constructed QueryParamsCollection
			// supplying the condition text.
			Update(spc, new QueryParamsCollection());
		}

		public void Delete(QueryParamsCollection pqc)
		{			
			// The rendered condition is the only restriction on which rows are deleted.
			SqlCommand Command = BuildCommand("DELETE FROM [mry_friendlinks] " + pqc.ToString());
			Command.ExecuteNonQuery();
		}

		public void Delete()
		{
			// Same as the overload above, with a newly constructed QueryParamsCollection as the
			// condition.
			Delete(new QueryParamsCollection());
		}

		public void DeleteSplitedIDs(string splitedIDs)
		{
			List<string> ids = new List<string>();
			// Splits on commas and keeps only the parts that parse as int, written back with
			// int.ToString: "3, x,5" becomes "3,5", and a null input is treated as empty.
			foreach (string part in (splitedIDs ?? "").Split(','))
			{
				int id;
				if (int.TryParse(part.Trim(), out id))
					ids.Add(id.ToString());
			}
			// If no part parses, no statement is executed.
			if (ids.Count == 0)
				return;
			SqlCommand Command = BuildCommand("DELETE FROM [mry_friendlinks] WHERE flid in (" + string.Join(",", ids) + ")");
			Command.ExecuteNonQuery();
		}

		#endregion Methods: Update, Delete
	}
}
