/*
 * Carries one question record as fourteen fields: three ints (questionid, buid, bbsuid), eight
 * strings (postuname, tel, qq, msn, email, content, ip, ask), two DateTime values (postdate,
 * askdate) and the readed flag. Each field has a plain get/set property, and the class does no
 * database access. Data comes in through the Fill overloads, from separate arguments, from a
 * DataRow or from another instance, and the DataRow and copy constructors delegate to those Fill
 * methods. When a DataRow comes from a result set that lacks some columns, the matching fields
 * fall back to 0, an empty string, false or DateTime.MinValue. This lets partial selects still
 * produce an object.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
    /// <summary>
    /// The Mry_businessquestionsDetails Class (提供Mry_businessquestionsDetails表的个属性)
    /// <para>表:Mry_businessquestionsDetails详细信息基类 </para>
    /// <para>描述：该类提供表字段相应的属性，但属性不提供具体的数据库操作。</para>
    /// </summary>	
    [Serializable]
    public class Mry_businessquestionsDetailsBase
    {

        #region 成员变量
        protected int _questionid;

        protected int _buid;

        protected int _bbsuid;

        protected String _postuname;

        protected String _tel;

        protected String _qq;

        protected String _msn;

        protected String _email;

        protected String _content;

        protected String _ip;

        /// <summary>
        /// Holds DateTime.MinValue, the default, until it is set. It also stays at
        /// DateTime.MinValue when Fill(DataRow) meets a row without a postdate column.
        /// </summary>
        protected DateTime _postdate;

        protected String _ask;

        /// <summary>
        /// Becomes DateTime.MinValue after Fill(DataRow) when the column is missing or holds
        /// DBNull, so that value marks a row with no askdate stored.
        /// </summary>
        protected DateTime _askdate;

        /// <summary>
        /// Defaults to false. It also stays false when a DataRow lacks the readed column.
        /// </summary>
        protected Boolean _readed;

        #endregion

        #region 属性

        public int questionid
        {
            get { return _questionid; }
            set { _questionid = value; }
        }

        public int buid
        {
            get { return _buid; }
            set { _buid = value; }
        }

        public int bbsuid
        {
            get { return _bbsuid; }
            set { _bbsuid = value; }
        }

        public String postuname
        {
            get { return _postuname; }
            set { _postuname = value; }
        }

        public String tel
        {
            get { return _tel; }
            set { _tel = value; }
        }

        public String qq
        {
            get { return _qq; }
            set { _qq = value; }
        }

        public String msn
        {
            get { return _msn; }
            set { _msn = value; }
        }

        public String email
        {
            get { return _email; }
            set { _email = value; }
        }

        public String content
        {
            get { return _content; }
            set { _content = value; }
        }

        public String ip
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public DateTime postdate
        {
            get { return _postdate; }
            set { _postdate = value; }
        }

        public String ask
        {
            get { return _ask; }
            set { _ask = value; }
        }

        public DateTime askdate
        {
            get { return _askdate; }
            set { _askdate = value; }
        }

        public Boolean readed
        {
            get { return _readed; }
            set { _readed = value; }
        }

        #endregion

        #region 其它函数

        /// <summary>
        /// 主键以外的字段填充
        /// </summary>
        public void Fill(int buid, int bbsuid, String postuname, String tel, String qq, String msn, String email, String content, String ip, DateTime postdate, String ask, DateTime askdate, Boolean readed)
        {
            this._questionid = questionid;
            this._buid = buid;
            this._bbsuid = bbsuid;
            this._postuname = postuname;
            this._tel = tel;
            this._qq = qq;
            this._msn = msn;
            this._email = email;
            this._content = content;
            this._ip = ip;
            this._postdate = postdate;
            this._ask = ask;
            this._askdate = askdate;
            this._readed = readed;
        }

        /// <summary>
        /// 所有字段填充
        /// </summary>
        public void Fill(int questionid, int buid, int bbsuid, String postuname, String tel, String qq, String msn, String email, String content, String ip, DateTime postdate, String ask, DateTime askdate, Boolean readed)
        {
            // Overwrites all fourteen fields, the key included. String arguments are kept as
            // given, null included, and the dates are not checked.
            this._questionid = questionid;
            this._buid = buid;
            this._bbsuid = bbsuid;
            this._postuname = postuname;
            this._tel = tel;
            this._qq = qq;
            this._msn = msn;
            this._email = email;
            this._content = content;
            this._ip = ip;
            this._postdate = postdate;
            this._ask = ask;
            this._askdate = askdate;
            this._readed = readed;
        }

        /// <summary>
        /// 数据行填充
        /// </summary>
        public void Fill(DataRow dataRow)
        {
            // The column lookup returns null for a column the table does not have, so a missing
            // questionid, buid or bbsuid column leaves 0. A present column is converted with
            // Convert.ToInt32, so a stored 17 gives 17.
            this._questionid = Convert.ToInt32(dataRow.Table.Columns["questionid"] == null ? 0 : dataRow["questionid"]);
            this._buid = Convert.ToInt32(dataRow.Table.Columns["buid"] == null ? 0 : dataRow["buid"]);
            this._bbsuid = Convert.ToInt32(dataRow.Table.Columns["bbsuid"] == null ? 0 : dataRow["bbsuid"]);
            // A missing text column yields an empty string. A present column that holds DBNull
            // also yields an empty string, because Convert.ToString maps DBNull to empty, so these
            // string fields come out non-null from this Fill.
            this._postuname = Convert.ToString(dataRow.Table.Columns["postuname"] == null ? "" : dataRow["postuname"]);
            this._tel = Convert.ToString(dataRow.Table.Columns["tel"] == null ? "" : dataRow["tel"]);
            this._qq = Convert.ToString(dataRow.Table.Columns["qq"] == null ? "" : dataRow["qq"]);
            this._msn = Convert.ToString(dataRow.Table.Columns["msn"] == null ? "" : dataRow["msn"]);
            this._email = Convert.ToString(dataRow.Table.Columns["email"] == null ? "" : dataRow["email"]);
            this._content = Convert.ToString(dataRow.Table.Columns["content"] == null ? "" : dataRow["content"]);
            this._ip = Convert.ToString(dataRow.Table.Columns["ip"] == null ? "" : dataRow["ip"]);
            // With no postdate column, the ternary hands null to Convert.ToDateTime, which returns
            // DateTime.MinValue. A present column is converted from its stored value, so a
            // datetime cell keeps its date and time.
            this._postdate = Convert.ToDateTime(dataRow.Table.Columns["postdate"] == null ? null : dataRow["postdate"]);
            this._ask = Convert.ToString(dataRow.Table.Columns["ask"] == null ? "" : dataRow["ask"]);
            // Tests both for a missing column and for DBNull. In either case null reaches
            // Convert.ToDateTime and askdate becomes DateTime.MinValue, so a row whose askdate
            // cell is empty still loads.
            this._askdate = Convert.ToDateTime(dataRow.Table.Columns["askdate"] == null || dataRow["askdate"] is DBNull ? null : dataRow["askdate"]);
            // A missing column gives false. A present column goes through Convert.ToBoolean, so a
            // bit value of 1 becomes true and 0 becomes false.
            this._readed = Convert.ToBoolean(dataRow.Table.Columns["readed"] == null ? false : dataRow["readed"]);
        }

        /// <summary>
        /// 实体类对象填充
        /// </summary>
        public void Fill(Mry_businessquestionsDetailsBase SrcObject)
        {
            // Copies every field through the source's properties. A null SrcObject throws
            // NullReferenceException, and nothing is copied in that case.
            this._questionid = SrcObject.questionid;
            this._buid = SrcObject.buid;
            this._bbsuid = SrcObject.bbsuid;
            this._postuname = SrcObject.postuname;
            this._tel = SrcObject.tel;
            this._qq = SrcObject.qq;
            this._msn = SrcObject.msn;
            this._email = SrcObject.email;
            this._content = SrcObject.content;
            this._ip = SrcObject.ip;
            this._postdate = SrcObject.postdate;
            this._ask = SrcObject.ask;
            this._askdate = SrcObject.askdate;
            this._readed = SrcObject.readed;
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public Mry_businessquestionsDetailsBase()
        { }

        /// <summary>
        /// 主键以外的字段构造
        /// </summary>
        public Mry_businessquestionsDetailsBase(int buid, int bbsuid, String postuname, String tel, String qq, String msn, String email, String content, String ip, DateTime postdate, String ask, DateTime askdate, Boolean readed)
        {
            this._questionid = questionid;
            this._buid = buid;
            this._bbsuid = bbsuid;
            this._postuname = postuname;
            this._tel = tel;
            this._qq = qq;
            this._msn = msn;
            this._email = email;
            this._content = content;
            this._ip = ip;
            this._postdate = postdate;
            this._ask = ask;
            this._askdate = askdate;
            this._readed = readed;
        }

        /// <summary>
        /// 全字段构造函数
        /// </summary>
        public Mry_businessquestionsDetailsBase(int questionid, int buid, int bbsuid, String postuname, String tel, String qq, String msn, String email, String content, String ip, DateTime postdate, String ask, DateTime askdate, Boolean readed)
        {
            // Sets all fourteen fields from the arguments, so the object matches a stored row once
            // questionid carries its key.
            this._questionid = questionid;
            this._buid = buid;
            this._bbsuid = bbsuid;
            this._postuname = postuname;
            this._tel = tel;
            this._qq = qq;
            this._msn = msn;
            this._email = email;
            this._content = content;
            this._ip = ip;
            this._postdate = postdate;
            this._ask = ask;
            this._askdate = askdate;
            this._readed = readed;
        }

        /// <summary>
        /// 数据行构造
        /// </summary>
        public Mry_businessquestionsDetailsBase(DataRow dataRow)
        {
            // Follows the Fill(DataRow) rules, so absent columns come out as 0, an empty string,
            // false or DateTime.MinValue instead of causing an error.
            Fill(dataRow);
        }

        /// <summary>
        /// 实体类对象构造
        /// </summary>
        public Mry_businessquestionsDetailsBase(Mry_businessquestionsDetailsBase SrcObject)
        {
            // Copies every field from SrcObject. The fields are value types and immutable strings,
            // so the two objects do not share mutable state afterwards.
            Fill(SrcObject);
        }

        #endregion


    }
}
