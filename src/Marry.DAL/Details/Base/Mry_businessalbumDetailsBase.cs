/*
 * Holds one business album record as plain values and gives several ways to load it. Positional
 * Fill overloads and constructors take every column, with or without the id. A DataRow reader
 * tolerates absent columns, and another instance can be copied. The DataRow and copy constructors
 * just call the matching Fill, so those routes set the same seven protected fields the properties
 * expose. The class is marked Serializable, so instances can pass through .NET runtime
 * serialization.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
    [System.Serializable]
    public class Mry_businessalbumDetailsBase
    {
        /// <summary>
        /// Protected so derived detail classes can read and write them directly; every Fill
        /// overload assigns all seven of these fields.
        /// </summary>
        protected int _albumid;
        protected int _buid;
        protected string _albumname;
        protected string _picurl;
        protected int _photocount;
        protected int _cid;
        protected int _grade;
        #region Properties

        public int albumid
        {
            get
            {
                return _albumid;
            }
            set
            {
                _albumid = value;
            }
        }

        public int buid
        {
            get
            {
                return _buid;
            }
            set
            {
                _buid = value;
            }
        }

        public string albumname
        {
            get
            {
                return _albumname;
            }
            set
            {
                _albumname = value;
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

        public int photocount
        {
            get
            {
                return _photocount;
            }
            set
            {
                _photocount = value;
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

        public int grade
        {
            get
            {
                return _grade;
            }
            set
            {
                _grade = value;
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// No-id overload: the first assignment copies the property back into its own field, so
        /// whatever id the object already holds is kept and only the other six values are replaced.
        /// </summary>
        public void Fill(int buid, string albumname, string picurl, int photocount, int cid, int grade)
        {
            _albumid = this.albumid;
            _buid = buid;
            _albumname = albumname;
            _picurl = picurl;
            _photocount = photocount;
            _cid = cid;
            _grade = grade;
        }


        public void Fill(int albumid, int buid, string albumname, string picurl, int photocount, int cid, int grade)
        {
            _albumid = albumid;
            _buid = buid;
            _albumname = albumname;
            _picurl = picurl;
            _photocount = photocount;
            _cid = cid;
            _grade = grade;
        }


        /// <summary>
        /// 给属性赋值
        /// </summary>
        /// <param name="dataRow">RowView</param>
        public void Fill(DataRow dataRow)
        {
            // Each column is looked up by name first, and an absent column yields 0 or an empty
            // string instead of an exception. A column that exists but holds DBNull still goes to
            // Convert: Convert.ToString turns it into an empty string, while Convert.ToInt32
            // throws InvalidCastException.
            _albumid = Convert.ToInt32(dataRow.Table.Columns["albumid"] == null ? 0 : dataRow["albumid"]);
            _buid = Convert.ToInt32(dataRow.Table.Columns["buid"] == null ? 0 : dataRow["buid"]);
            _albumname = Convert.ToString(dataRow.Table.Columns["albumname"] == null ? "" : dataRow["albumname"]);
            _picurl = Convert.ToString(dataRow.Table.Columns["picurl"] == null ? "" : dataRow["picurl"]);
            _photocount = Convert.ToInt32(dataRow.Table.Columns["photocount"] == null ? 0 : dataRow["photocount"]);
            _cid = Convert.ToInt32(dataRow.Table.Columns["cid"] == null ? 0 : dataRow["cid"]);
            _grade = Convert.ToInt32(dataRow.Table.Columns["grade"] == null ? 0 : dataRow["grade"]);
        }

        /// <summary>
        /// 给属性赋值
        /// </summary>
        /// <param name="SrcObject"></param>
        public void Fill(Mry_businessalbumDetailsBase SrcObject)
        {
            // Copies through the source's public properties, so a null source raises
            // NullReferenceException at once; the two string values end up shared with the source,
            // which is harmless because strings are immutable.
            _albumid = SrcObject.albumid;
            _buid = SrcObject.buid;
            _albumname = SrcObject.albumname;
            _picurl = SrcObject.picurl;
            _photocount = SrcObject.photocount;
            _cid = SrcObject.cid;
            _grade = SrcObject.grade;
        }
        #endregion
        #region    Constuctors
        /// <summary>
        /// Leaves the numbers at 0 and the two strings null, unlike Fill(DataRow), which supplies
        /// empty strings for absent columns.
        /// </summary>
        public Mry_businessalbumDetailsBase() { }

        public Mry_businessalbumDetailsBase(int buid, string albumname, string picurl, int photocount, int cid, int grade)
        {
            // The id is read from this freshly created object, so it stays 0 until the caller sets
            // albumid afterwards.
            _albumid = this.albumid;
            _buid = buid;
            _albumname = albumname;
            _picurl = picurl;
            _photocount = photocount;
            _cid = cid;
            _grade = grade;
        }
        public Mry_businessalbumDetailsBase(int albumid, int buid, string albumname, string picurl, int photocount, int cid, int grade)
        {
            _albumid = albumid;
            _buid = buid;
            _albumname = albumname;
            _picurl = picurl;
            _photocount = photocount;
            _cid = cid;
            _grade = grade;
        }
        /// <summary>
        /// Delegates to Fill(DataRow), so the same missing-column defaults and DBNull behaviour
        /// apply.
        /// </summary>
        public Mry_businessalbumDetailsBase(DataRow dataRow)
        {
            Fill(dataRow);
        }
        public Mry_businessalbumDetailsBase(Mry_businessalbumDetailsBase SrcObject)
        {
            Fill(SrcObject);
        }
        #endregion
    }
}
