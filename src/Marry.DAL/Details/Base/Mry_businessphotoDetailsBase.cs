/*
 * Holds one photo record as six fields (photoid, albumid, buid, browsecount, photourl, descr) with
 * plain get/set properties and does no database work of its own. Values come in through the Fill
 * overloads: from separate arguments, from a DataRow taken from a query result, or copied from
 * another instance. The DataRow and copy constructors just call the matching Fill. The DataRow
 * path accepts a result set that lacks some columns and gives those fields 0 or an empty string.
 * Because the class is Serializable and every field is an int or a string, the whole record
 * serializes with it.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
    /// <summary>
    /// The Mry_businessphotoDetails Class (提供Mry_businessphotoDetails表的个属性)
    /// <para>表:Mry_businessphotoDetails详细信息基类 </para>
    /// <para>描述：该类提供表字段相应的属性，但属性不提供具体的数据库操作。</para>
    /// </summary>	
    [Serializable]
    public class Mry_businessphotoDetailsBase
    {

        #region 成员变量
        protected int _photoid;

        protected int _albumid;

        protected int _buid;

        protected int _browsecount;

        protected String _photourl;

        protected String _descr;

        #endregion

        #region 属性

        public int photoid
        {
            get { return _photoid; }
            set { _photoid = value; }
        }

        public int albumid
        {
            get { return _albumid; }
            set { _albumid = value; }
        }

        public int buid
        {
            get { return _buid; }
            set { _buid = value; }
        }

        public int browsecount
        {
            get { return _browsecount; }
            set { _browsecount = value; }
        }

        public String photourl
        {
            get { return _photourl; }
            set { _photourl = value; }
        }

        public String descr
        {
            get { return _descr; }
            set { _descr = value; }
        }

        #endregion

        #region 其它函数

        /// <summary>
        /// 主键以外的字段填充
        /// </summary>
        public void Fill(int albumid, int buid, int browsecount, String photourl, String descr)
        {
            this._photoid = photoid;
            this._albumid = albumid;
            this._buid = buid;
            this._browsecount = browsecount;
            this._photourl = photourl;
            this._descr = descr;
        }

        /// <summary>
        /// 所有字段填充
        /// </summary>
        public void Fill(int photoid, int albumid, int buid, int browsecount, String photourl, String descr)
        {
            // Sets every field, the key included, and overwrites all earlier values. Strings are
            // stored exactly as given, so a null argument stays null.
            this._photoid = photoid;
            this._albumid = albumid;
            this._buid = buid;
            this._browsecount = browsecount;
            this._photourl = photourl;
            this._descr = descr;
        }

        /// <summary>
        /// 数据行填充
        /// </summary>
        public void Fill(DataRow dataRow)
        {
            // DataColumnCollection's name indexer returns null when the table has no such column,
            // so a result without a photoid column leaves 0 here instead of throwing. A column
            // that is present goes through Convert.ToInt32, so a stored 42 becomes 42 whether the
            // column is int, bigint or decimal.
            this._photoid = Convert.ToInt32(dataRow.Table.Columns["photoid"] == null ? 0 : dataRow["photoid"]);
            this._albumid = Convert.ToInt32(dataRow.Table.Columns["albumid"] == null ? 0 : dataRow["albumid"]);
            this._buid = Convert.ToInt32(dataRow.Table.Columns["buid"] == null ? 0 : dataRow["buid"]);
            this._browsecount = Convert.ToInt32(dataRow.Table.Columns["browsecount"] == null ? 0 : dataRow["browsecount"]);
            // A missing text column gives an empty string. A present column that holds DBNull also
            // ends up empty, because Convert.ToString turns DBNull into an empty string, so
            // photourl and descr are never null after this Fill.
            this._photourl = Convert.ToString(dataRow.Table.Columns["photourl"] == null ? "" : dataRow["photourl"]);
            this._descr = Convert.ToString(dataRow.Table.Columns["descr"] == null ? "" : dataRow["descr"]);
        }

        /// <summary>
        /// 实体类对象填充
        /// </summary>
        public void Fill(Mry_businessphotoDetailsBase SrcObject)
        {
            // Copies field by field through the source's properties. A null SrcObject throws
            // NullReferenceException before any field changes.
            this._photoid = SrcObject.photoid;
            this._albumid = SrcObject.albumid;
            this._buid = SrcObject.buid;
            this._browsecount = SrcObject.browsecount;
            this._photourl = SrcObject.photourl;
            this._descr = SrcObject.descr;
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public Mry_businessphotoDetailsBase()
        { }

        /// <summary>
        /// 主键以外的字段构造
        /// </summary>
        public Mry_businessphotoDetailsBase(int albumid, int buid, int browsecount, String photourl, String descr)
        {
            this._photoid = photoid;
            this._albumid = albumid;
            this._buid = buid;
            this._browsecount = browsecount;
            this._photourl = photourl;
            this._descr = descr;
        }

        /// <summary>
        /// 全字段构造函数
        /// </summary>
        public Mry_businessphotoDetailsBase(int photoid, int albumid, int buid, int browsecount, String photourl, String descr)
        {
            this._photoid = photoid;
            this._albumid = albumid;
            this._buid = buid;
            this._browsecount = browsecount;
            this._photourl = photourl;
            this._descr = descr;
        }

        /// <summary>
        /// 数据行构造
        /// </summary>
        public Mry_businessphotoDetailsBase(DataRow dataRow)
        {
            // Uses the same column rules as Fill(DataRow): absent int columns give 0 and absent
            // text columns give an empty string.
            Fill(dataRow);
        }

        /// <summary>
        /// 实体类对象构造
        /// </summary>
        public Mry_businessphotoDetailsBase(Mry_businessphotoDetailsBase SrcObject)
        {
            // Copies all six fields from SrcObject. The fields are ints and immutable strings, so
            // later changes to either object do not show in the other.
            Fill(SrcObject);
        }

        #endregion

    }
}
