/*
 * Carries one news record and offers the same loading routes as the other detail bases. The record
 * has two category ids, text fields, a post date, two counters, an image path and the recommand
 * flag. Positional Fill overloads and constructors take every value, with or without the id. A
 * DataRow reader falls back per column when a column is absent, and another instance can be
 * copied. The DataRow and copy constructors call the matching Fill, so those routes write the same
 * fourteen protected fields behind the properties. The class is Serializable, so instances can be
 * carried by .NET runtime serialization.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
    [System.Serializable]
    public class Mry_newsDetailsBase
    {
        /// <summary>
        /// Protected so derived detail classes can use them directly; each Fill overload assigns
        /// all fourteen fields.
        /// </summary>
        protected int _newsid;
        protected int _parentcid;
        protected int _cid;
        protected string _title;
        protected string _descr;
        protected string _keywords;
        /// <summary>
        /// DateTime is a value type, so an object built with the empty constructor holds
        /// DateTime.MinValue here rather than null, and recommand below starts as false.
        /// </summary>
        protected DateTime _postdate;
        protected string _newssource;
        protected string _editorname;
        protected string _contentfile;
        protected int _browsecount;
        protected int _discuscount;
        protected string _picurl;
        protected bool _recommand;
        #region Properties

        public int newsid
        {
            get
            {
                return _newsid;
            }
            set
            {
                _newsid = value;
            }
        }

        public int parentcid
        {
            get
            {
                return _parentcid;
            }
            set
            {
                _parentcid = value;
            }
        }

        public int cid
        {
            get
            {
                return _cid;
            }
            set
            {
                _cid = value;
            }
        }

        public string title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        public string descr
        {
            get
            {
                return _descr;
            }
            set
            {
                _descr = value;
            }
        }

        public string keywords
        {
            get
            {
                return _keywords;
            }
            set
            {
                _keywords = value;
            }
        }

        public DateTime postdate
        {
            get
            {
                return _postdate;
            }
            set
            {
                _postdate = value;
            }
        }

        public string newssource
        {
            get
            {
                return _newssource;
            }
            set
            {
                _newssource = value;
            }
        }

        public string editorname
        {
            get
            {
                return _editorname;
            }
            set
            {
                _editorname = value;
            }
        }

        public string contentfile
        {
            get
            {
                return _contentfile;
            }
            set
            {
                _contentfile = value;
            }
        }

        public int browsecount
        {
            get
            {
                return _browsecount;
            }
            set
            {
                _browsecount = value;
            }
        }

        public int discuscount
        {
            get
            {
                return _discuscount;
            }
            set
            {
                _discuscount = value;
            }
        }

        public string picurl
        {
            get
            {
                return _picurl;
            }
            set
            {
                _picurl = value;
            }
        }

        public bool recommand
        {
            get
            {
                return _recommand;
            }
            set
            {
                _recommand = value;
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// No-id overload: _newsid is assigned from its own property, which leaves the id as it was
        /// and replaces the other thirteen values in parameter order.
        /// </summary>
        public void Fill(int parentcid, int cid, string title, string descr, string keywords, DateTime postdate, string newssource, string editorname, string contentfile, int browsecount, int discuscount, string picurl, bool recommand)
        {
            _newsid = this.newsid;
            _parentcid = parentcid;
            _cid = cid;
            _title = title;
            _descr = descr;
            _keywords = keywords;
            _postdate = postdate;
            _newssource = newssource;
            _editorname = editorname;
            _contentfile = contentfile;
            _browsecount = browsecount;
            _discuscount = discuscount;
            _picurl = picurl;
            _recommand = recommand;
        }


        /// <summary>
        /// Parameters follow the field order with newsid first; swapping two arguments of the same
        /// type, such as parentcid and cid or browsecount and discuscount, still compiles but
        /// stores each value in the other's field.
        /// </summary>
        public void Fill(int newsid, int parentcid, int cid, string title, string descr, string keywords, DateTime postdate, string newssource, string editorname, string contentfile, int browsecount, int discuscount, string picurl, bool recommand)
        {
            _newsid = newsid;
            _parentcid = parentcid;
            _cid = cid;
            _title = title;
            _descr = descr;
            _keywords = keywords;
            _postdate = postdate;
            _newssource = newssource;
            _editorname = editorname;
            _contentfile = contentfile;
            _browsecount = browsecount;
            _discuscount = discuscount;
            _picurl = picurl;
            _recommand = recommand;
        }


        /// <summary>
        /// 给属性赋值
        /// </summary>
        /// <param name="dataRow">RowView</param>
        public void Fill(DataRow dataRow)
        {
            // Every column is tested for presence before it is read, so a row from a query that
            // selects fewer columns still loads, with absent columns falling back to 0, an empty
            // string or false.
            _newsid = Convert.ToInt32(dataRow.Table.Columns["newsid"] == null ? 0 : dataRow["newsid"]);
            _parentcid = Convert.ToInt32(dataRow.Table.Columns["parentcid"] == null ? 0 : dataRow["parentcid"]);
            _cid = Convert.ToInt32(dataRow.Table.Columns["cid"] == null ? 0 : dataRow["cid"]);
            _title = Convert.ToString(dataRow.Table.Columns["title"] == null ? "" : dataRow["title"]);
            _descr = Convert.ToString(dataRow.Table.Columns["descr"] == null ? "" : dataRow["descr"]);
            _keywords = Convert.ToString(dataRow.Table.Columns["keywords"] == null ? "" : dataRow["keywords"]);
            // For a missing postdate column the fallback is a null object, which
            // Convert.ToDateTime turns into DateTime.MinValue; a present column holding DBNull
            // makes Convert.ToDateTime throw InvalidCastException instead.
            _postdate = Convert.ToDateTime(dataRow.Table.Columns["postdate"] == null ? null : dataRow["postdate"]);
            _newssource = Convert.ToString(dataRow.Table.Columns["newssource"] == null ? "" : dataRow["newssource"]);
            _editorname = Convert.ToString(dataRow.Table.Columns["editorname"] == null ? "" : dataRow["editorname"]);
            _contentfile = Convert.ToString(dataRow.Table.Columns["contentfile"] == null ? "" : dataRow["contentfile"]);
            _browsecount = Convert.ToInt32(dataRow.Table.Columns["browsecount"] == null ? 0 : dataRow["browsecount"]);
            _discuscount = Convert.ToInt32(dataRow.Table.Columns["discuscount"] == null ? 0 : dataRow["discuscount"]);
            _picurl = Convert.ToString(dataRow.Table.Columns["picurl"] == null ? "" : dataRow["picurl"]);
            // The conditional boxes false to object so both branches share a type;
            // Convert.ToBoolean then unboxes it or converts whatever value the row holds.
            _recommand = Convert.ToBoolean(dataRow.Table.Columns["recommand"] == null ? false : dataRow["recommand"]);
        }

        /// <summary>
        /// 给属性赋值
        /// </summary>
        /// <param name="SrcObject"></param>
        public void Fill(Mry_newsDetailsBase SrcObject)
        {
            // Property-by-property copy that needs a non-null source; the numbers, the date and
            // the flag are value types, so the copy shares only the immutable strings with the
            // source.
            _newsid = SrcObject.newsid;
            _parentcid = SrcObject.parentcid;
            _cid = SrcObject.cid;
            _title = SrcObject.title;
            _descr = SrcObject.descr;
            _keywords = SrcObject.keywords;
            _postdate = SrcObject.postdate;
            _newssource = SrcObject.newssource;
            _editorname = SrcObject.editorname;
            _contentfile = SrcObject.contentfile;
            _browsecount = SrcObject.browsecount;
            _discuscount = SrcObject.discuscount;
            _picurl = SrcObject.picurl;
            _recommand = SrcObject.recommand;
        }
        #endregion
        #region    Constuctors
        /// <summary>
        /// Leaves numbers at 0, strings null, postdate at DateTime.MinValue and recommand false,
        /// which differs from the empty strings Fill(DataRow) supplies for absent columns.
        /// </summary>
        public Mry_newsDetailsBase() { }

        public Mry_newsDetailsBase(int parentcid, int cid, string title, string descr, string keywords, DateTime postdate, string newssource, string editorname, string contentfile, int browsecount, int discuscount, string picurl, bool recommand)
        {
            // The id comes from this freshly created object, so it is 0 until newsid is set
            // afterwards.
            _newsid = this.newsid;
            _parentcid = parentcid;
            _cid = cid;
            _title = title;
            _descr = descr;
            _keywords = keywords;
            _postdate = postdate;
            _newssource = newssource;
            _editorname = editorname;
            _contentfile = contentfile;
            _browsecount = browsecount;
            _discuscount = discuscount;
            _picurl = picurl;
            _recommand = recommand;
        }
        public Mry_newsDetailsBase(int newsid, int parentcid, int cid, string title, string descr, string keywords, DateTime postdate, string newssource, string editorname, string contentfile, int browsecount, int discuscount, string picurl, bool recommand)
        {
            _newsid = newsid;
            _parentcid = parentcid;
            _cid = cid;
            _title = title;
            _descr = descr;
            _keywords = keywords;
            _postdate = postdate;
            _newssource = newssource;
            _editorname = editorname;
            _contentfile = contentfile;
            _browsecount = browsecount;
            _discuscount = discuscount;
            _picurl = picurl;
            _recommand = recommand;
        }
        /// <summary>
        /// Equivalent to constructing an empty instance and then calling Fill(dataRow).
        /// </summary>
        public Mry_newsDetailsBase(DataRow dataRow)
        {
            Fill(dataRow);
        }
        public Mry_newsDetailsBase(Mry_newsDetailsBase SrcObject)
        {
            Fill(SrcObject);
        }
        #endregion
    }
}
