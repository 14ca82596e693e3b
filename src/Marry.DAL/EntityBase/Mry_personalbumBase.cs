/*
 * Keeps the mry_personalbum table, keyed by albumid, in step with Mry_personalbumDetails objects.
 * Add, Update and GetDetails move all sixteen non-key columns between SQL and the object through
 * typed SqlParameters or Convert calls. The filter-driven reads, updates and deletes append text
 * rendered by QueryParamsCollection and SetParamsCollection directly after the table name. Results
 * come back as a DataTable, as an in-memory PagedDataSource, as one page from the inherited Page
 * helper, or as arrays and lists of detail objects mapped one per row. Everything runs through the
 * inherited BuildCommand and Conn, so the calls on one instance share the same connection.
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
    /// Each constructor only forwards its argument to the matching DbObject constructor; no
    /// connection logic lives here.
    /// </summary>
    public class Mry_personalbumBase : DbObject
    {
        public Mry_personalbumBase()
        {
        }
        public Mry_personalbumBase(string ConnString):base(ConnString)
        {
        }
        public Mry_personalbumBase(SqlConnection Connection):base(Connection)
        {
        }

        
        /// <summary>
        /// Inserts one album row with every value taken from the details object. Nothing here
        /// defaults createdate, photocount or clicks. albumid is left out so the database assigns
        /// it, and the method returns that key.
        /// </summary>
        public long Add(Mry_personalbumDetails mry_personalbumDetails)
        {
            long ret=0;
            
             // The sixteen entries must stay in the same order as the index-based assignments that
             // follow. SqlDbType.DateTime covers the three date fields, and Bit carries isopen,
             // with true stored as 1 and false as 0.
             SqlParameter[] mySpParams = new SqlParameter[]{
					new SqlParameter("puid", SqlDbType.Int),
					new SqlParameter("bbsuid", SqlDbType.Int),
					new SqlParameter("cid", SqlDbType.Int),
					new SqlParameter("albumname", SqlDbType.NVarChar),
					new SqlParameter("bride", SqlDbType.NVarChar),
					new SqlParameter("bridegroom", SqlDbType.NVarChar),
					new SqlParameter("engagementdate", SqlDbType.DateTime),
					new SqlParameter("marrydate", SqlDbType.DateTime),
					new SqlParameter("photographcom", SqlDbType.NVarChar),
					new SqlParameter("cameraman", SqlDbType.NVarChar),
					new SqlParameter("picurl", SqlDbType.NVarChar),
					new SqlParameter("descr", SqlDbType.NVarChar),
					new SqlParameter("createdate", SqlDbType.DateTime),
					new SqlParameter("photocount", SqlDbType.Int),
					new SqlParameter("clicks", SqlDbType.Int),
					new SqlParameter("isopen", SqlDbType.Bit)};
			mySpParams[0].Value = mry_personalbumDetails.puid;
			mySpParams[1].Value = mry_personalbumDetails.bbsuid;
			mySpParams[2].Value = mry_personalbumDetails.cid;
			mySpParams[3].Value = mry_personalbumDetails.albumname;
			mySpParams[4].Value = mry_personalbumDetails.bride;
			mySpParams[5].Value = mry_personalbumDetails.bridegroom;
			mySpParams[6].Value = mry_personalbumDetails.engagementdate;
			mySpParams[7].Value = mry_personalbumDetails.marrydate;
			mySpParams[8].Value = mry_personalbumDetails.photographcom;
			mySpParams[9].Value = mry_personalbumDetails.cameraman;
			mySpParams[10].Value = mry_personalbumDetails.picurl;
			mySpParams[11].Value = mry_personalbumDetails.descr;
			mySpParams[12].Value = mry_personalbumDetails.createdate;
			mySpParams[13].Value = mry_personalbumDetails.photocount;
			mySpParams[14].Value = mry_personalbumDetails.clicks;
			mySpParams[15].Value = mry_personalbumDetails.isopen;

			SqlCommand myCommand = BuildCommand("insert into [Mry_personalbum] ([puid],[bbsuid],[cid],[albumname],[bride],[bridegroom],[engagementdate],[marrydate],[photographcom],[cameraman],[picurl],[descr],[createdate],[photocount],[clicks],[isopen]) values (@puid,@bbsuid,@cid,@albumname,@bride,@bridegroom,@engagementdate,@marrydate,@photographcom,@cameraman,@picurl,@descr,@createdate,@photocount,@clicks,@isopen)",mySpParams);
		
		    myCommand.ExecuteNonQuery();

			// @@Identity belongs to the connection, so this read must follow the insert on the
			// same connection to return the albumid just generated.
			myCommand=BuildCommand("Select @@Identity");
            ret = Convert.ToInt64(myCommand.ExecuteScalar());          

            return ret;
        }
		
		/// <summary>
		/// Removes the album with this albumid and returns the row count: 1 if it existed, 0 if
		/// not.
		/// </summary>
		public int Delete(int albumid)
        {
            SqlParameter[] mySpParams = new SqlParameter[]{
					new SqlParameter("albumid", SqlDbType.Int)};
			mySpParams[0].Value = albumid;

			SqlCommand myCommand = BuildCommand("Delete From [mry_personalbum] where [albumid]=@albumid",mySpParams);

            return myCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Rewrites all sixteen non-key columns of the album whose albumid is in the details
        /// object, so any field left at its default in that object is stored as that default. It
        /// returns the affected row count, which is 0 when the id is absent.
        /// </summary>
        public int Update(Mry_personalbumDetails mry_personalbumDetails)
        {
              SqlParameter[] mySpParams = new SqlParameter[]{
					new SqlParameter("puid", SqlDbType.Int),
					new SqlParameter("bbsuid", SqlDbType.Int),
					new SqlParameter("cid", SqlDbType.Int),
					new SqlParameter("albumname", SqlDbType.NVarChar),
					new SqlParameter("bride", SqlDbType.NVarChar),
					new SqlParameter("bridegroom", SqlDbType.NVarChar),
					new SqlParameter("engagementdate", SqlDbType.DateTime),
					new SqlParameter("marrydate", SqlDbType.DateTime),
					new SqlParameter("photographcom", SqlDbType.NVarChar),
					new SqlParameter("cameraman", SqlDbType.NVarChar),
					new SqlParameter("picurl", SqlDbType.NVarChar),
					new SqlParameter("descr", SqlDbType.NVarChar),
					new SqlParameter("createdate", SqlDbType.DateTime),
					new SqlParameter("photocount", SqlDbType.Int),
					new SqlParameter("clicks", SqlDbType.Int),
					new SqlParameter("isopen", SqlDbType.Bit),
					new SqlParameter("albumid", SqlDbType.Int)};
			mySpParams[0].Value = mry_personalbumDetails.puid;
			mySpParams[1].Value = mry_personalbumDetails.bbsuid;
			mySpParams[2].Value = mry_personalbumDetails.cid;
			mySpParams[3].Value = mry_personalbumDetails.albumname;
			mySpParams[4].Value = mry_personalbumDetails.bride;
			mySpParams[5].Value = mry_personalbumDetails.bridegroom;
			mySpParams[6].Value = mry_personalbumDetails.engagementdate;
			mySpParams[7].Value = mry_personalbumDetails.marrydate;
			mySpParams[8].Value = mry_personalbumDetails.photographcom;
			mySpParams[9].Value = mry_personalbumDetails.cameraman;
			mySpParams[10].Value = mry_personalbumDetails.picurl;
			mySpParams[11].Value = mry_personalbumDetails.descr;
			mySpParams[12].Value = mry_personalbumDetails.createdate;
			mySpParams[13].Value = mry_personalbumDetails.photocount;
			mySpParams[14].Value = mry_personalbumDetails.clicks;
			mySpParams[15].Value = mry_personalbumDetails.isopen;
			// albumid is bound last and appears only in the WHERE clause, which keeps the key
			// itself unchanged.
			mySpParams[16].Value = mry_personalbumDetails.albumid;

			SqlCommand myCommand = BuildCommand("Update [mry_personalbum] set [puid]=@puid,[bbsuid]=@bbsuid,[cid]=@cid,[albumname]=@albumname,[bride]=@bride,[bridegroom]=@bridegroom,[engagementdate]=@engagementdate,[marrydate]=@marrydate,[photographcom]=@photographcom,[cameraman]=@cameraman,[picurl]=@picurl,[descr]=@descr,[createdate]=@createdate,[photocount]=@photocount,[clicks]=@clicks,[isopen]=@isopen where [albumid]=@albumid",mySpParams);
				

            return myCommand.ExecuteNonQuery();
        }
        public Mry_personalbumDetails GetDetails(int albumid)
        {
            Mry_personalbumDetails mry_personalbumDetails=new Mry_personalbumDetails();

            DataTable myTable = new DataTable();
            SqlDataAdapter myAdapter;
            // Queries through Conn with an adapter rather than BuildCommand. Fill opens the
            // connection if it is closed and restores that state afterwards.
            myAdapter = new SqlDataAdapter("Select * from [mry_personalbum] where [albumid]=@albumid", Conn);
            myAdapter.SelectCommand.Parameters.Add(new SqlParameter("albumid",albumid ));
            myAdapter.Fill(myTable);
            DataRow myRow;
            // No matching album returns null, not an empty details object, so callers must test
            // for it.
            if (myTable.Rows.Count == 0)
                return null;
             else    
                myRow = myTable.Rows[0];
            // Text columns that are NULL come back as empty strings. A NULL in an int, date or bit
            // column makes the Convert call throw, so each of those columns must hold a value.
            mry_personalbumDetails.albumid = Convert.ToInt32(myRow["albumid"]);
            mry_personalbumDetails.puid = Convert.ToInt32(myRow["puid"]);
            mry_personalbumDetails.bbsuid = Convert.ToInt32(myRow["bbsuid"]);
            mry_personalbumDetails.cid = Convert.ToInt32(myRow["cid"]);
            mry_personalbumDetails.albumname = Convert.ToString(myRow["albumname"]);
            mry_personalbumDetails.bride = Convert.ToString(myRow["bride"]);
            mry_personalbumDetails.bridegroom = Convert.ToString(myRow["bridegroom"]);
            mry_personalbumDetails.engagementdate = Convert.ToDateTime(myRow["engagementdate"]);
            mry_personalbumDetails.marrydate = Convert.ToDateTime(myRow["marrydate"]);
            mry_personalbumDetails.photographcom = Convert.ToString(myRow["photographcom"]);
            mry_personalbumDetails.cameraman = Convert.ToString(myRow["cameraman"]);
            mry_personalbumDetails.picurl = Convert.ToString(myRow["picurl"]);
            mry_personalbumDetails.descr = Convert.ToString(myRow["descr"]);
            mry_personalbumDetails.createdate = Convert.ToDateTime(myRow["createdate"]);
            mry_personalbumDetails.photocount = Convert.ToInt32(myRow["photocount"]);
            mry_personalbumDetails.clicks = Convert.ToInt32(myRow["clicks"]);
            mry_personalbumDetails.isopen = Convert.ToBoolean(myRow["isopen"]);
      
            return mry_personalbumDetails;
        }

        /// <summary>
        /// Delegates to the inherited Page helper with albumid as the key, "albumid desc" as the
        /// order, an empty field list and the filter text. The two counts are passed by reference
        /// so the totals reach the caller.
        /// </summary>
        public DataTable GetDataSource(int PageIndex, int PageSize, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
        {
            return Page("mry_personalbum","albumid","","albumid desc",qpc.ToString(),PageIndex,PageSize,ref RecordCount,ref PageCount);
        }

        /// <summary>
        /// Same as the overload above, except the caller chooses the columns through fields.
        /// </summary>
        public DataTable GetDataSource(int PageIndex, int PageSize,string fields, ref int RecordCount, ref int PageCount, QueryParamsCollection qpc)
        {
            return Page("mry_personalbum","albumid", fields, "albumid desc", qpc.ToString(), PageIndex, PageSize, ref RecordCount, ref PageCount);
        }
        
        /// <summary>
        /// Reads every album and lets PagedDataSource slice the page in memory, so the whole table
        /// is loaded on each call. The page index is zero-based: PageSize 20 with index 1 shows
        /// rows 20 to 39. Without an ORDER BY, the row order is up to the server.
        /// </summary>
        public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize)
        {
            PagedDataSource pg = new PagedDataSource();
            pg.DataSource = this.SelectTable("SELECT * FROM [mry_personalbum] ").DefaultView;
            pg.AllowPaging = true;
            pg.CurrentPageIndex = CurrentPageIndex;
            pg.PageSize = PageSize;
            return pg;
         }

        public PagedDataSource GetDataSource(int CurrentPageIndex, int PageSize,QueryParamsCollection qpc)
        {
            PagedDataSource pg = new PagedDataSource();
            // The QueryParamsCollection text goes right after the table name, so it must supply
            // its own valid clause; the sort order is again unspecified.
            pg.DataSource = this.SelectTable("SELECT * FROM [mry_personalbum] " + qpc.ToString()).DefaultView;
            pg.AllowPaging = true;
            pg.CurrentPageIndex = CurrentPageIndex;
            pg.PageSize = PageSize;
            return pg;
        }

        /// <summary>
        /// Returns all albums, highest albumid first.
        /// </summary>
        public DataTable GetDataSource() 
        {
            return this.SelectTable("SELECT * FROM [mry_personalbum] ORDER BY albumid DESC");
        }

        public DataTable GetDataSource(QueryParamsCollection qpc)
        {
            return this.SelectTable("SELECT * FROM [mry_personalbum] "+qpc.ToString()+" ORDER BY albumid DESC");
        }

        /// <summary>
        /// Maps each row through the Mry_personalbumDetails DataRow constructor into an array sized
        /// to the row count. With no rows, the result is an empty array rather than null.
        /// </summary>
        public Mry_personalbumDetails[] GetDataSourceORM()
        {
            DataTable dt= this.SelectTable("SELECT * FROM [mry_personalbum] ORDER BY albumid DESC");
            Mry_personalbumDetails[] mry_personalbumDetail = new Mry_personalbumDetails[dt.Rows.Count];
            for (int i=0;i<dt.Rows.Count;i++)
            {
            	mry_personalbumDetail[i]=new Mry_personalbumDetails(dt.Rows[i]);
            }
            return mry_personalbumDetail;
        }

         /// <summary>
         /// Uses the same per-row mapping with the filter text inserted before the ORDER BY, so the
         /// text must form a clause that can precede it.
         /// </summary>
         public Mry_personalbumDetails[] GetDataSourceORM(QueryParamsCollection qpc)
        {
            DataTable dt = this.SelectTable("SELECT * FROM [mry_personalbum] " + qpc.ToString() + " ORDER BY albumid DESC");
            Mry_personalbumDetails[] mry_personalbumDetail = new Mry_personalbumDetails[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                mry_personalbumDetail[i] = new Mry_personalbumDetails(dt.Rows[i]);
            }
            return mry_personalbumDetail;
        }

        /// <summary>
        /// Returns the full table in albumid-descending order as a List instead of an array.
        /// </summary>
        public List<Mry_personalbumDetails> GetDataSourceLST()
        {
            DataTable dt = this.SelectTable("SELECT * FROM [mry_personalbum] ORDER BY albumid DESC");
            List<Mry_personalbumDetails> mry_personalbumDetail = new List<Mry_personalbumDetails>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                mry_personalbumDetail.Add(new Mry_personalbumDetails(dt.Rows[i]));
            }
            return mry_personalbumDetail;
        }

        public List<Mry_personalbumDetails> GetDataSourceLST(QueryParamsCollection qpc)
        {
            DataTable dt = this.SelectTable("SELECT * FROM [mry_personalbum] " + qpc.ToString() + " ORDER BY albumid DESC");
            List<Mry_personalbumDetails> mry_personalbumDetail = new List<Mry_personalbumDetails>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                mry_personalbumDetail.Add(new Mry_personalbumDetails(dt.Rows[i]));
            }
            return mry_personalbumDetail;
        }

        /// <summary>
        /// Concatenates the table name, the SET text from spc and the filter text into one
        /// statement. An spc with no items renders as an empty string, leaving no SET clause.
        /// </summary>
        public void Update(SetParamsCollection spc, QueryParamsCollection qpc)
        {
            SqlCommand myCommand = BuildCommand("UPDATE [mry_personalbum] " + spc.ToString() + qpc.ToString());
            myCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Supplies a QueryParamsCollection with nothing added, so no caller condition restricts
        /// which albums are updated.
        /// </summary>
        public void Update(SetParamsCollection spc)
        {
            this.Update(spc, new QueryParamsCollection());
        }

        /// <summary>
        /// Removes whatever rows the filter text selects and discards the affected row count.
        /// </summary>
        public void Delete(QueryParamsCollection pqc)
        {
            SqlCommand myCommand = BuildCommand("DELETE FROM [mry_personalbum] " + pqc.ToString());
            myCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Passes a QueryParamsCollection with nothing added, so no caller condition limits the
        /// delete.
        /// </summary>
        public void Delete()
        {
            this.Delete(new QueryParamsCollection());
        }
        
        /// <summary>
        /// Each comma-separated piece is trimmed and kept only if int.TryParse succeeds, and it is
        /// rewritten from the parsed value. For example, "5, ,abc,08" gives the list "5,8". A null
        /// or all-invalid input returns early, so no statement with an empty IN list is ever built.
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
            SqlCommand myCommand = BuildCommand("DELETE FROM [mry_personalbum] WHERE albumid in (" + string.Join(",", ids.ToArray()) + ")");
            myCommand.ExecuteNonQuery();
        }
    }
}
