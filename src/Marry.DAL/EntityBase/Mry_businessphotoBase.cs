/*
 * Reads and writes rows of the mry_businessphoto table, keyed by photoid, and moves the values
 * between SQL and Mry_businessphotoDetails objects. Single-row operations bind typed
 * SqlParameters. The filter-driven overloads splice the text from QueryParamsCollection and
 * SetParamsCollection straight into the statement. Reads come back as a DataTable, as a
 * PagedDataSource that pages in memory, as one page from the inherited Page helper, or as arrays
 * and lists holding one detail object per row. Commands come from the inherited BuildCommand and
 * Conn, so the calls on one instance share that connection.
 */
using System;
using System.Data;
using Marry.DAL.Base;
using System.Data.SqlClient;
using System.Collections.Generic;
using Marry.DAL.Details;
using System.Web.UI.WebControls;

namespace Marry.DAL.EntityBase
{
    /// <summary>
    /// Adds no connection handling of its own; each constructor forwards its argument to the
    /// matching DbObject constructor.
    /// </summary>
    public class Mry_businessphotoBase : DbObject
    {
        public Mry_businessphotoBase()
        {
        }
        public Mry_businessphotoBase(string ConnString):base(ConnString)
        {
        }
        public Mry_businessphotoBase(SqlConnection Connection):base(Connection)
        {
        }

        
        /// <summary>
        /// Inserts one photo row and returns its new key. photoid is not in the column list, so the
        /// database assigns it, and a second query reads it back.
        /// </summary>
        public long Add(Mry_businessphotoDetails mry_businessphotoDetails)
        {
            long ret=0;
            
             // The indexes used in the value assignments below must match this array's order. The
             // SQL binds parameters by name, so reordering is harmless only if the indexes move
             // with it.
             SqlParameter[] mySpParams = new SqlParameter[]{
					new SqlParameter("albumid", SqlDbType.Int),
					new SqlParameter("buid", SqlDbType.Int),
					new SqlParameter("browsecount", SqlDbType.Int),
					new SqlParameter("photourl", SqlDbType.NVarChar),
					new SqlParameter("descr", SqlDbType.NVarChar)};
			mySpParams[0].Value = mry_businessphotoDetails.albumid;
			mySpParams[1].Value = mry_businessphotoDetails.buid;
			mySpParams[2].Value = mry_businessphotoDetails.browsecount;
			mySpParams[3].Value = mry_businessphotoDetails.photourl;
			mySpParams[4].Value = mry_businessphotoDetails.descr;

			SqlCommand myCommand = BuildCommand("insert into [Mry_businessphoto] ([albumid],[buid],[browsecount],[photourl],[descr]) values (@albumid,@buid,@browsecount,@photourl,@descr)",mySpParams);
		
		    myCommand.ExecuteNonQuery();

			// @@Identity is tracked per connection, so this query must run on the same connection
			// straight after the insert to see the key it generated.
			myCommand=BuildCommand("Select @@Identity");
            ret = Convert.ToInt64(myCommand.ExecuteScalar());          

            return ret;
        }
		
		/// <summary>
		/// Returns the number of rows removed: 1 when the photoid exists, 0 when it does not.
		/// </summary>
		public int Delete(int photoid)
        {
            SqlParameter[] mySpParams = new SqlParameter[]{
					new SqlParameter("photoid", SqlDbType.Int)};
			mySpParams[0].Value = photoid;

			SqlCommand myCommand = BuildCommand("Delete From [mry_businessphoto] where [photoid]=@photoid",mySpParams);

            return myCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Overwrites every non-key column of the row whose photoid matches the one in the details
        /// object. It returns the affected row count, which is 0 when no row has that id.
        /// </summary>
        public int Update(Mry_businessphotoDetails mry_businessphotoDetails)
        {
              SqlParameter[] mySpParams = new SqlParameter[]{
					new SqlParameter("albumid", SqlDbType.Int),
					new SqlParameter("buid", SqlDbType.Int),
					new SqlParameter("browsecount", SqlDbType.Int),
					new SqlParameter("photourl", SqlDbType.NVarChar),
					new SqlParameter("descr", SqlDbType.NVarChar),
					new SqlParameter("photoid", SqlDbType.Int)};
			mySpParams[0].Value = mry_businessphotoDetails.albumid;
			mySpParams[1].Value = mry_businessphotoDetails.buid;
			mySpParams[2].Value = mry_businessphotoDetails.browsecount;
			mySpParams[3].Value = mry_businessphotoDetails.photourl;
			mySpParams[4].Value = mry_businessphotoDetails.descr;
			// photoid is bound last and used only in the WHERE clause, so the key itself never
			// changes.
			mySpParams[5].Value = mry_businessphotoDetails.photoid;

			SqlCommand myCommand = BuildCommand("Update [mry_businessphoto] set [albumid]=@albumid,[buid]=@buid,[browsecount]=@browsecount,[photourl]=@photourl,[descr]=@descr where [photoid]=@photoid",mySpParams);
				

            return myCommand.ExecuteNonQuery();
        }
        public Mry_businessphotoDetails GetDetails(int photoid)
        {
            Mry_businessphotoDetails mry_businessphotoDetails=new Mry_businessphotoDetails();

            DataTable myTable = new DataTable();
            SqlDataAdapter myAdapter;
            // Goes through Conn with an adapter instead of BuildCommand. Fill opens a closed
            // connection for the call and leaves it in the state it found it.
            myAdapter = new SqlDataAdapter("Select * from [mry_businessphoto] where [photoid]=@photoid", Conn);
            myAdapter.SelectCommand.Parameters.Add(new SqlParameter("photoid",photoid ));
            myAdapter.Fill(myTable);
            DataRow myRow;
            // A missing id yields null rather than an empty object, so callers must check the
            // result before use.
            if (myTable.Rows.Count == 0)
                return null;
             else    
                myRow = myTable.Rows[0];
            // A NULL in a text column becomes an empty string through Convert.ToString, while a
            // NULL in an int column makes Convert.ToInt32 throw.
            mry_businessphotoDetails.photoid = Convert.ToInt32(myRow["photoid"]);
            mry_businessphotoDetails.albumid = Convert.ToInt32(myRow["albumid"]);
            mry_businessphotoDetails.buid = Convert.ToInt32(myRow["buid"]);
            mry_businessphotoDetails.browsecount = Convert.ToInt32(myRow["browsecount"]);
            mry_businessphotoDetails.photourl = Convert.ToString(myRow["photourl"]);
            mry_businessphotoDetails.descr = Convert.ToString(myRow["descr"]);
      
            return mry_businessphotoDetails;
        }

        /// <summary>
        /// Hands paging to the inherited Page helper with photoid as the key, "photoid desc" as the
        /// order and the QueryParamsCollection text as the filter. RecordCount and PageCount are
        /// passed by reference so the totals can come back to the caller.
        /// </summary>
        public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
        {
            return Page("mry_businessphoto","photoid","","photoid desc",qpc.ToString(),PageIndex,PageSize,ref RecordCount,ref PageCount);
        }

        /// <summary>
        /// Works like the overload above, but the caller names the columns to fetch instead of
        /// passing an empty field list.
        /// </summary>
        public DataTable GetDataSource(int PageIndex, int PageSize,string fields, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
        {
            return Page("mry_businessphoto","photoid", fields, "photoid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
        }
        
        /// <summary>
        /// Loads the whole table and lets PagedDataSource cut one page out of it in memory.
        /// CurrentPageIndex is zero-based, so PageSize 10 with index 2 shows rows 20 to 29. There
        /// is no ORDER BY, so row order is whatever the server returns.
        /// </summary>
        public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
        {
            PagedDataSource pg = new PagedDataSource();
            pg.DataSource = this.SelectTable("SELECT * FROM [mry_businessphoto] ").DefaultView;
            pg.AllowPaging = true;
            pg.CurrentPageIndex = CurrentPageIndex;
            pg.PageSize = PageSize;
            return pg;
         }

        public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize,QueryParamsCollection qpc)
        {
            PagedDataSource pg = new PagedDataSource();
            // The filter text is appended right after the table name, so the text from
            // QueryParamsCollection must itself form a valid trailing clause.
            pg.DataSource = this.SelectTable("SELECT * FROM [mry_businessphoto] " + qpc.ToString()).DefaultView;
            pg.AllowPaging = true;
            pg.CurrentPageIndex = CurrentPageIndex;
            pg.PageSize = PageSize;
            return pg;
        }

        /// <summary>
        /// Returns all rows, highest photoid first.
        /// </summary>
        public DataTable GetDataSource() 
        {
            return this.SelectTable("SELECT * FROM [mry_businessphoto] ORDER BY photoid DESC");
        }

        public DataTable GetDataSource(QueryParamsCollection qpc)
        {
            return this.SelectTable("SELECT * FROM [mry_businessphoto] "+qpc.ToString()+" ORDER BY photoid DESC");
        }

        /// <summary>
        /// Builds one detail object per row through its DataRow constructor. An empty table gives a
        /// zero-length array, never null.
        /// </summary>
        public Mry_businessphotoDetails[] GetDataSourceORM()
        {
            DataTable dt= this.SelectTable("SELECT * FROM [mry_businessphoto] ORDER BY photoid DESC");
            Mry_businessphotoDetails[] mry_businessphotoDetail = new Mry_businessphotoDetails[dt.Rows.Count];
            for (int i=0;i<dt.Rows.Count;i++)
            {
            	mry_businessphotoDetail[i]=new Mry_businessphotoDetails(dt.Rows[i]);
            }
            return mry_businessphotoDetail;
        }

         public Mry_businessphotoDetails[] GetDataSourceORM(QueryParamsCollection qpc)
        {
            DataTable dt = this.SelectTable("SELECT * FROM [mry_businessphoto] " + qpc.ToString() + " ORDER BY photoid DESC");
            Mry_businessphotoDetails[] mry_businessphotoDetail = new Mry_businessphotoDetails[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                mry_businessphotoDetail[i] = new Mry_businessphotoDetails(dt.Rows[i]);
            }
            return mry_businessphotoDetail;
        }

        /// <summary>
        /// Runs the same query and mapping as GetDataSourceORM, but returns a List so callers can
        /// add or remove items afterwards.
        /// </summary>
        public List<Mry_businessphotoDetails> GetDataSourceLST()
        {
            DataTable dt = this.SelectTable("SELECT * FROM [mry_businessphoto] ORDER BY photoid DESC");
            List<Mry_businessphotoDetails> mry_businessphotoDetail = new List<Mry_businessphotoDetails>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                mry_businessphotoDetail.Add(new Mry_businessphotoDetails(dt.Rows[i]));
            }
            return mry_businessphotoDetail;
        }

        public List<Mry_businessphotoDetails> GetDataSourceLST(QueryParamsCollection qpc)
        {
            DataTable dt = this.SelectTable("SELECT * FROM [mry_businessphoto] " + qpc.ToString() + " ORDER BY photoid DESC");
            List<Mry_businessphotoDetails> mry_businessphotoDetail = new List<Mry_businessphotoDetails>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                mry_businessphotoDetail.Add(new Mry_businessphotoDetails(dt.Rows[i]));
            }
            return mry_businessphotoDetail;
        }

        /// <summary>
        /// The statement is the table name, then the SET text, then the filter text. If spc holds
        /// no items, its text is empty and no SET clause is produced.
        /// </summary>
        public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
        {
            SqlCommand myCommand = BuildCommand("UPDATE [mry_businessphoto] " + spc.ToString() + qpc.ToString());
            myCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Passes a QueryParamsCollection with nothing added, so no caller condition narrows which
        /// rows are updated.
        /// </summary>
        public void Update(SetParamsCollection spc)
        {
            this.Update(spc, new QueryParamsCollection());
        }

        /// <summary>
        /// Deletes the rows that match the filter text and discards the affected row count.
        /// </summary>
        public void Delete(QueryParamsCollection pqc)
        {
            SqlCommand myCommand = BuildCommand("DELETE FROM [mry_businessphoto] " + pqc.ToString());
            myCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Uses a QueryParamsCollection with nothing added, so no caller condition limits the
        /// delete.
        /// </summary>
        public void Delete()
        {
            this.Delete(new QueryParamsCollection());
        }
        
        /// <summary>
        /// Keeps only the pieces that parse as int and writes each back in canonical form, so the
        /// IN list holds nothing but numbers. For example, " 3, x ,012" becomes "3,12". A null
        /// input, or one with no valid ids, returns before any command is built, so an empty IN
        /// list is never sent.
        /// </summary>
        public void DeleteSplitedIDs(string splitedIDs)
        {
            List<string> ids = new List<string>();
            foreach (string id in (splitedIDs ?? "").Split(','))
            {
                int value;
                if (int.TryParse(id.Trim(), out value)) { ids.Add(value.ToString()); }
            }
            if (ids.Count == 0) { return; }
            SqlCommand myCommand = BuildCommand("DELETE FROM [mry_businessphoto] WHERE photoid in (" + string.Join(",", ids.ToArray()) + ")");
            myCommand.ExecuteNonQuery();
        }
    }
}
