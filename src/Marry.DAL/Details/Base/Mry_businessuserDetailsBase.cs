/*
 * Holds one row of business-user data as plain fields behind get/set properties, and offers four
 * ways to load it: positional arguments with or without buid, a DataRow, or another instance.
 * Every constructor except the parameterless one forwards to the matching Fill overload, so the
 * loading logic lives only in Fill, and an existing object can be reloaded in place. Fill(DataRow)
 * tolerates missing columns by substituting 0, an empty string or DateTime.MinValue. The argument
 * and copy overloads assign values exactly as given, nulls included.
 */
using System;
using System.Data;

using System.Xml.Serialization;
namespace Marry.DAL.Details.Base
{
	/// <summary>
	/// 表，字段[mry_businessuser]相关的数据存取,mry_businessuser详细信息
	/// </summary>
	[Serializable]    
	public class Mry_businessuserDetailsBase    
	{
		#region 构造函数
		/// <summary>
		/// Leaves every field at its CLR default: the integers 0, totalgrade 0f, joindate
		/// DateTime.MinValue and every string null. This differs from Fill(DataRow), which yields
		/// empty strings for missing columns.
		/// </summary>
		public Mry_businessuserDetailsBase()		
		{
		}
		/// <summary>
		/// 用指定参数创建对象
		/// </summary>
		public Mry_businessuserDetailsBase(int parentcid, int cid, int bbsuid, string companyname, string logo, int viplevel, string officetimes, string tel, string fax, string email, string mobile, string siteurl, string address, string privince, string city, string qq, string msn, string contact, string descrfile, string pricesfile, string solutionsfile, DateTime joindate, int gradevotes, float totalgrade, string grade, int visits, string lastvisitIP, string lastvisits, int albumcount, int photocount, int couponcount)
		{
			// Delegates to the Fill overload that has no buid, so on this freshly created object
			// buid stays 0; the next constructor is the one that sets the key.
			Fill(parentcid, cid, bbsuid, companyname, logo, viplevel, officetimes, tel, fax, email, mobile, siteurl, address, privince, city, qq, msn, contact, descrfile, pricesfile, solutionsfile, joindate, gradevotes, totalgrade, grade, visits, lastvisitIP, lastvisits, albumcount, photocount, couponcount);
		}
		/// <summary>
		/// 用指定参数(含buid)创建对象
		/// </summary>
		public Mry_businessuserDetailsBase(int buid, int parentcid, int cid, int bbsuid, string companyname, string logo, int viplevel, string officetimes, string tel, string fax, string email, string mobile, string siteurl, string address, string privince, string city, string qq, string msn, string contact, string descrfile, string pricesfile, string solutionsfile, DateTime joindate, int gradevotes, float totalgrade, string grade, int visits, string lastvisitIP, string lastvisits, int albumcount, int photocount, int couponcount)
		{
			// Same as the previous constructor but also sets buid. Argument order must match
			// Fill's parameter list exactly, because many adjacent parameters share a type (tel,
			// fax, email and mobile are all strings), so a swap still compiles.
			Fill(buid, parentcid, cid, bbsuid, companyname, logo, viplevel, officetimes, tel, fax, email, mobile, siteurl, address, privince, city, qq, msn, contact, descrfile, pricesfile, solutionsfile, joindate, gradevotes, totalgrade, grade, visits, lastvisitIP, lastvisits, albumcount, photocount, couponcount);
		}
		/// <summary>
		/// 将DataRow类型数据转换为对象
		/// </summary>
		/// <param name="dataRow">DataRow对象</param>
		public Mry_businessuserDetailsBase(DataRow dataRow)
		{
			// Defers to Fill(DataRow), so a row from a query that selected only some columns still
			// builds an object, with the absent columns defaulted instead of raising an error.
			Fill(dataRow);
		}
		/// <summary>
		/// 复制另一个实例的Mry_businessuserDetailsBase类(深拷贝)
		/// </summary>
		/// <param name="SrcObject">被复制的内容</param>
		public Mry_businessuserDetailsBase(Mry_businessuserDetailsBase SrcObject)
		{
			// Copies through Fill(SrcObject); a null source throws NullReferenceException there on
			// the first property read.
			Fill(SrcObject);
		}
		/// <summary>
        /// 将指定参数赋予对象
		/// </summary>
        /// <param name="parentcid">父级栏目</param>
        /// <param name="cid">所属栏目ID</param>
        /// <param name="bbsuid">论坛ID</param>
        /// <param name="companyname">公司名称</param>
        /// <param name="logo">logo</param>
        /// <param name="viplevel">等级1,2,3</param>
        /// <param name="officetimes">上班时间</param>
        /// <param name="tel">固话</param>
        /// <param name="fax">传真</param>
        /// <param name="email">email</param>
        /// <param name="mobile">手机</param>
        /// <param name="siteurl">网站链接</param>
        /// <param name="address">详细地址</param>
        /// <param name="privince">省</param>
        /// <param name="city">市</param>
        /// <param name="qq">QQ</param>
        /// <param name="msn">msn</param>
        /// <param name="contact">联系人</param>
        /// <param name="descrfile">公司简介页</param>
        /// <param name="pricesfile">价格表页</param>
        /// <param name="solutionsfile">解决方式页</param>
        /// <param name="joindate">加盟时间</param>
        /// <param name="gradevotes">评分人数</param>
        /// <param name="totalgrade">总分</param>
        /// <param name="grade">评分级别,绑定配置文件 bindata/_config/cate.xml</param>
        /// <param name="visits">访问量</param>
        /// <param name="lastvisitIP">最后访问IP</param>
        /// <param name="lastvisits">最后访问时间</param>
        /// <param name="albumcount">相册数</param>
        /// <param name="photocount">视频数</param>
        /// <param name="couponcount">遗留问题数</param>        
        public void Fill(int parentcid, int cid, int bbsuid, string companyname, string logo, int viplevel, string officetimes, string tel, string fax, string email, string mobile, string siteurl, string address, string privince, string city, string qq, string msn, string contact, string descrfile, string pricesfile, string solutionsfile, DateTime joindate, int gradevotes, float totalgrade, string grade, int visits, string lastvisitIP, string lastvisits, int albumcount, int photocount, int couponcount)
		{
			// This overload has no buid parameter, so buid here resolves to the buid property and
			// _buid is assigned its own current value. On a reused object the previous key
			// survives; on a new one it stays 0.
			this._buid = buid;
            // The remaining assignments store each argument as given, with no trimming, validation
            // or null-to-empty conversion; viplevel, for example, accepts any int even though its
            // description lists 1, 2 and 3.
            this._parentcid = parentcid;
            this._cid = cid;
            this._bbsuid = bbsuid;
            this._companyname = companyname;
            this._logo = logo;
            this._viplevel = viplevel;
            this._officetimes = officetimes;
            this._tel = tel;
            this._fax = fax;
            this._email = email;
            this._mobile = mobile;
            this._siteurl = siteurl;
            this._address = address;
            this._privince = privince;
            this._city = city;
            this._qq = qq;
            this._msn = msn;
            this._contact = contact;
            this._descrfile = descrfile;
            this._pricesfile = pricesfile;
            this._solutionsfile = solutionsfile;
            // joindate is a value type, so callers cannot pass null here, whereas lastvisits is a
            // string and receives no date parsing at all.
            this._joindate = joindate;
            this._gradevotes = gradevotes;
            this._totalgrade = totalgrade;
            this._grade = grade;
            this._visits = visits;
            this._lastvisitIP = lastvisitIP;
            this._lastvisits = lastvisits;
            this._albumcount = albumcount;
            this._photocount = photocount;
            this._couponcount = couponcount;
		}
        /// <summary>
        /// 将指定参数赋予对象
		/// </summary>
		/// <param name="buid">buid</param>
        /// <param name="parentcid">父级栏目</param>
        /// <param name="cid">所属栏目ID</param>
        /// <param name="bbsuid">论坛ID</param>
        /// <param name="companyname">公司名称</param>
        /// <param name="logo">logo</param>
        /// <param name="viplevel">等级1,2,3</param>
        /// <param name="officetimes">上班时间</param>
        /// <param name="tel">固话</param>
        /// <param name="fax">传真</param>
        /// <param name="email">email</param>
        /// <param name="mobile">手机</param>
        /// <param name="siteurl">网站链接</param>
        /// <param name="address">详细地址</param>
        /// <param name="privince">省</param>
        /// <param name="city">市</param>
        /// <param name="qq">QQ</param>
        /// <param name="msn">msn</param>
        /// <param name="contact">联系人</param>
        /// <param name="descrfile">公司简介页</param>
        /// <param name="pricesfile">价格表页</param>
        /// <param name="solutionsfile">解决方式页</param>
        /// <param name="joindate">加盟时间</param>
        /// <param name="gradevotes">评分人数</param>
        /// <param name="totalgrade">总分</param>
        /// <param name="grade">评分级别,绑定配置文件 bindata/_config/cate.xml</param>
        /// <param name="visits">访问量</param>
        /// <param name="lastvisitIP">最后访问IP</param>
        /// <param name="lastvisits">最后访问时间</param>
        /// <param name="albumcount">相册数</param>
        /// <param name="photocount">视频数</param>
        /// <param name="couponcount">遗留问题数</param>        
		public void Fill(int buid,int parentcid, int cid, int bbsuid, string companyname, string logo, int viplevel, string officetimes, string tel, string fax, string email, string mobile, string siteurl, string address, string privince, string city, string qq, string msn, string contact, string descrfile, string pricesfile, string solutionsfile, DateTime joindate, int gradevotes, float totalgrade, string grade, int visits, string lastvisitIP, string lastvisits, int albumcount, int photocount, int couponcount)
		{
			// Unlike the overload above, this one overwrites buid, so after the call the object
			// carries the caller's key even if it previously held another.
			this._buid = buid;
            this._parentcid = parentcid;
            this._cid = cid;
            this._bbsuid = bbsuid;
            this._companyname = companyname;
            this._logo = logo;
            this._viplevel = viplevel;
            this._officetimes = officetimes;
            this._tel = tel;
            this._fax = fax;
            this._email = email;
            this._mobile = mobile;
            this._siteurl = siteurl;
            this._address = address;
            this._privince = privince;
            this._city = city;
            this._qq = qq;
            this._msn = msn;
            this._contact = contact;
            this._descrfile = descrfile;
            this._pricesfile = pricesfile;
            this._solutionsfile = solutionsfile;
            this._joindate = joindate;
            this._gradevotes = gradevotes;
            this._totalgrade = totalgrade;
            this._grade = grade;
            this._visits = visits;
            this._lastvisitIP = lastvisitIP;
            this._lastvisits = lastvisits;
            this._albumcount = albumcount;
            this._photocount = photocount;
            this._couponcount = couponcount;
		}
		/// <summary>
		/// 根据指定DataRow将相应数据赋予对象
		/// </summary>
		/// <param name="dataRow">DataRow对象</param>
		public void Fill(DataRow dataRow)
		{
			// Each line first checks Table.Columns[name] for null, which is what the column
			// collection's string indexer returns for an unknown column, and then substitutes a
			// default instead of reading the row. For example, a row selected as buid, companyname
			// yields parentcid 0 and tel "". The ternary's branches are int and object, so the
			// default is boxed and passed to Convert.ToInt32(object).
			this._buid = Convert.ToInt32(dataRow.Table.Columns["buid"]==null?0:dataRow["buid"]);
            // Only missing columns are defaulted. A column that exists but holds DBNull reaches
            // Convert.ToInt32, which throws InvalidCastException, so this overload needs non-NULL
            // values in every integer column that is present.
            this._parentcid = Convert.ToInt32(dataRow.Table.Columns["parentcid"]==null?0:dataRow["parentcid"]);
            this._cid = Convert.ToInt32(dataRow.Table.Columns["cid"]==null?0:dataRow["cid"]);
            this._bbsuid = Convert.ToInt32(dataRow.Table.Columns["bbsuid"]==null?0:dataRow["bbsuid"]);
            // String columns have no such problem: Convert.ToString(DBNull.Value) returns an empty
            // string, so both a missing column and a NULL value end up as "".
            this._companyname = Convert.ToString(dataRow.Table.Columns["companyname"]==null?"":dataRow["companyname"]);
            this._logo = Convert.ToString(dataRow.Table.Columns["logo"]==null?"":dataRow["logo"]);
            this._viplevel = Convert.ToInt32(dataRow.Table.Columns["viplevel"]==null?0:dataRow["viplevel"]);
            this._officetimes = Convert.ToString(dataRow.Table.Columns["officetimes"]==null?"":dataRow["officetimes"]);
            this._tel = Convert.ToString(dataRow.Table.Columns["tel"]==null?"":dataRow["tel"]);
            this._fax = Convert.ToString(dataRow.Table.Columns["fax"]==null?"":dataRow["fax"]);
            this._email = Convert.ToString(dataRow.Table.Columns["email"]==null?"":dataRow["email"]);
            this._mobile = Convert.ToString(dataRow.Table.Columns["mobile"]==null?"":dataRow["mobile"]);
            this._siteurl = Convert.ToString(dataRow.Table.Columns["siteurl"]==null?"":dataRow["siteurl"]);
            this._address = Convert.ToString(dataRow.Table.Columns["address"]==null?"":dataRow["address"]);
            this._privince = Convert.ToString(dataRow.Table.Columns["privince"]==null?"":dataRow["privince"]);
            this._city = Convert.ToString(dataRow.Table.Columns["city"]==null?"":dataRow["city"]);
            this._qq = Convert.ToString(dataRow.Table.Columns["qq"]==null?"":dataRow["qq"]);
            this._msn = Convert.ToString(dataRow.Table.Columns["msn"]==null?"":dataRow["msn"]);
            this._contact = Convert.ToString(dataRow.Table.Columns["contact"]==null?"":dataRow["contact"]);
            this._descrfile = Convert.ToString(dataRow.Table.Columns["descrfile"]==null?"":dataRow["descrfile"]);
            this._pricesfile = Convert.ToString(dataRow.Table.Columns["pricesfile"]==null?"":dataRow["pricesfile"]);
            this._solutionsfile = Convert.ToString(dataRow.Table.Columns["solutionsfile"]==null?"":dataRow["solutionsfile"]);
            // The missing-column default here is null rather than a literal, and
            // Convert.ToDateTime(null) returns DateTime.MinValue. A present but NULL joindate
            // still throws, as the integer columns do.
            this._joindate = Convert.ToDateTime(dataRow.Table.Columns["joindate"]==null?null:dataRow["joindate"]);
            this._gradevotes = Convert.ToInt32(dataRow.Table.Columns["gradevotes"]==null?0:dataRow["gradevotes"]);
            // totalgrade is read with Convert.ToSingle, so a decimal or double column value is
            // narrowed to float precision. For example, 4.35 comes back as the nearest float,
            // roughly 4.3499999.
            this._totalgrade = Convert.ToSingle(dataRow.Table.Columns["totalgrade"]==null?0f:dataRow["totalgrade"]);
            this._grade = Convert.ToString(dataRow.Table.Columns["grade"]==null?"":dataRow["grade"]);
            this._visits = Convert.ToInt32(dataRow.Table.Columns["visits"]==null?0:dataRow["visits"]);
            this._lastvisitIP = Convert.ToString(dataRow.Table.Columns["lastvisitIP"]==null?"":dataRow["lastvisitIP"]);
            // lastvisits is kept as text in whatever form Convert.ToString produces; if the column
            // holds a DateTime, that form depends on the current culture.
            this._lastvisits = Convert.ToString(dataRow.Table.Columns["lastvisits"]==null?"":dataRow["lastvisits"]);
            this._albumcount = Convert.ToInt32(dataRow.Table.Columns["albumcount"]==null?0:dataRow["albumcount"]);
            this._photocount = Convert.ToInt32(dataRow.Table.Columns["photocount"]==null?0:dataRow["photocount"]);
            // couponcount is the last column read. A new table column needs a line here, plus a
            // field, a property and parameters in both argument overloads, or it silently stays at
            // its default.
            this._couponcount = Convert.ToInt32(dataRow.Table.Columns["couponcount"]==null?0:dataRow["couponcount"]);
		}
		/// <summary>
		/// 复制另一个实例的Mry_businessuserDetailsBase类(深拷贝)
		/// </summary>
		/// <param name="SrcObject">被复制的内容</param>
		public void Fill(Mry_businessuserDetailsBase SrcObject)
		{
			// Reads each value through the source's properties. Every member is a value type or an
			// immutable string, so sharing the string references still leaves the two objects
			// independent: setting a property on one never changes the other. buid is copied too,
			// so the copy refers to the same record.
			this._buid = SrcObject.buid;
            this._parentcid = SrcObject.parentcid;
            this._cid = SrcObject.cid;
            this._bbsuid = SrcObject.bbsuid;
            this._companyname = SrcObject.companyname;
            this._logo = SrcObject.logo;
            this._viplevel = SrcObject.viplevel;
            this._officetimes = SrcObject.officetimes;
            this._tel = SrcObject.tel;
            this._fax = SrcObject.fax;
            this._email = SrcObject.email;
            this._mobile = SrcObject.mobile;
            this._siteurl = SrcObject.siteurl;
            this._address = SrcObject.address;
            this._privince = SrcObject.privince;
            this._city = SrcObject.city;
            this._qq = SrcObject.qq;
            this._msn = SrcObject.msn;
            this._contact = SrcObject.contact;
            this._descrfile = SrcObject.descrfile;
            this._pricesfile = SrcObject.pricesfile;
            this._solutionsfile = SrcObject.solutionsfile;
            this._joindate = SrcObject.joindate;
            this._gradevotes = SrcObject.gradevotes;
            this._totalgrade = SrcObject.totalgrade;
            this._grade = SrcObject.grade;
            this._visits = SrcObject.visits;
            this._lastvisitIP = SrcObject.lastvisitIP;
            this._lastvisits = SrcObject.lastvisits;
            this._albumcount = SrcObject.albumcount;
            this._photocount = SrcObject.photocount;
            // A new member must also be added here, otherwise copies leave it at its default
            // instead of the source's value.
            this._couponcount = SrcObject.couponcount;
		}

		#endregion
		
		#region 字段、属性


	    /// <summary>
	    /// buid
	    /// </summary>
	    protected int _buid ;
	    /// <summary>
	    /// 父级栏目
	    /// </summary>
	    protected int _parentcid ;
	    /// <summary>
	    /// 所属栏目ID
	    /// </summary>
	    protected int _cid ;
	    /// <summary>
	    /// 论坛ID
	    /// </summary>
	    protected int _bbsuid ;
	    /// <summary>
	    /// 公司名称
	    /// </summary>
	    protected string _companyname ;
	    /// <summary>
	    /// logo
	    /// </summary>
	    protected string _logo ;
	    /// <summary>
	    /// 等级1,2,3
	    /// </summary>
	    protected int _viplevel ;
	    /// <summary>
	    /// 上班时间
	    /// </summary>
	    protected string _officetimes ;
	    /// <summary>
	    /// 固话
	    /// </summary>
	    protected string _tel ;
	    /// <summary>
	    /// 传真
	    /// </summary>
	    protected string _fax ;
	    /// <summary>
	    /// email
	    /// </summary>
	    protected string _email ;
	    /// <summary>
	    /// 手机
	    /// </summary>
	    protected string _mobile ;
	    /// <summary>
	    /// 网站链接
	    /// </summary>
	    protected string _siteurl ;
	    /// <summary>
	    /// 详细地址
	    /// </summary>
	    protected string _address ;
	    /// <summary>
	    /// 省
	    /// </summary>
	    protected string _privince ;
	    /// <summary>
	    /// 市
	    /// </summary>
	    protected string _city ;
	    /// <summary>
	    /// QQ
	    /// </summary>
	    protected string _qq ;
	    /// <summary>
	    /// msn
	    /// </summary>
	    protected string _msn ;
	    /// <summary>
	    /// 联系人
	    /// </summary>
	    protected string _contact ;
	    /// <summary>
	    /// 公司简介页
	    /// </summary>
	    protected string _descrfile ;
	    /// <summary>
	    /// 价格表页
	    /// </summary>
	    protected string _pricesfile ;
	    /// <summary>
	    /// 解决方式页
	    /// </summary>
	    protected string _solutionsfile ;
	    /// <summary>
	    /// 加盟时间
	    /// </summary>
	    protected DateTime _joindate ;
	    /// <summary>
	    /// 评分人数
	    /// </summary>
	    protected int _gradevotes ;
	    /// <summary>
	    /// 总分
	    /// </summary>
	    protected float _totalgrade ;
	    /// <summary>
	    /// 评分级别,绑定配置文件 bindata/_config/cate.xml
	    /// </summary>
	    protected string _grade ;
	    /// <summary>
	    /// 访问量
	    /// </summary>
	    protected int _visits ;
	    /// <summary>
	    /// 最后访问IP
	    /// </summary>
	    protected string _lastvisitIP ;
	    /// <summary>
	    /// 最后访问时间
	    /// </summary>
	    protected string _lastvisits ;
	    /// <summary>
	    /// 相册数
	    /// </summary>
	    protected int _albumcount ;
	    /// <summary>
	    /// 视频数
	    /// </summary>
	    protected int _photocount ;
	    /// <summary>
	    /// 遗留问题数
	    /// </summary>
	    protected int _couponcount ;
        /// <summary>
        /// buid
        /// </summary>
	    public int buid
	    {
		    // Primary key of the record. It is 0 on a new object built without a key, that is from
		    // the default constructor, the overload without buid, or a DataRow lacking the buid
		    // column.
		    get { return _buid; }
            set { _buid = value; }
	    }
        /// <summary>
        /// 父级栏目
        /// </summary>
	    public int parentcid
	    {
		    get { return _parentcid; }
            set { _parentcid = value; }
	    }
        /// <summary>
        /// 所属栏目ID
        /// </summary>
	    public int cid
	    {
		    get { return _cid; }
            set { _cid = value; }
	    }
        /// <summary>
        /// 论坛ID
        /// </summary>
	    public int bbsuid
	    {
		    get { return _bbsuid; }
            set { _bbsuid = value; }
	    }
        /// <summary>
        /// 公司名称
        /// </summary>
	    public string companyname
	    {
		    // String properties return null after the default constructor but "" after
		    // Fill(DataRow) with the column missing or NULL, so callers testing for an absent
		    // value should accept both.
		    get { return _companyname; }
            set { _companyname = value; }
	    }
        /// <summary>
        /// logo
        /// </summary>
	    public string logo
	    {
		    get { return _logo; }
            set { _logo = value; }
	    }
        /// <summary>
        /// 等级1,2,3
        /// </summary>
	    public int viplevel
	    {
		    // The setter accepts any int; nothing in this class restricts the range.
		    get { return _viplevel; }
            set { _viplevel = value; }
	    }
        /// <summary>
        /// 上班时间
        /// </summary>
	    public string officetimes
	    {
		    get { return _officetimes; }
            set { _officetimes = value; }
	    }
        /// <summary>
        /// 固话
        /// </summary>
	    public string tel
	    {
		    get { return _tel; }
            set { _tel = value; }
	    }
        /// <summary>
        /// 传真
        /// </summary>
	    public string fax
	    {
		    get { return _fax; }
            set { _fax = value; }
	    }
        /// <summary>
        /// email
        /// </summary>
	    public string email
	    {
		    get { return _email; }
            set { _email = value; }
	    }
        /// <summary>
        /// 手机
        /// </summary>
	    public string mobile
	    {
		    get { return _mobile; }
            set { _mobile = value; }
	    }
        /// <summary>
        /// 网站链接
        /// </summary>
	    public string siteurl
	    {
		    get { return _siteurl; }
            set { _siteurl = value; }
	    }
        /// <summary>
        /// 详细地址
        /// </summary>
	    public string address
	    {
		    get { return _address; }
            set { _address = value; }
	    }
        /// <summary>
        /// 省
        /// </summary>
	    public string privince
	    {
		    get { return _privince; }
            set { _privince = value; }
	    }
        /// <summary>
        /// 市
        /// </summary>
	    public string city
	    {
		    get { return _city; }
            set { _city = value; }
	    }
        /// <summary>
        /// QQ
        /// </summary>
	    public string qq
	    {
		    get { return _qq; }
            set { _qq = value; }
	    }
        /// <summary>
        /// msn
        /// </summary>
	    public string msn
	    {
		    get { return _msn; }
            set { _msn = value; }
	    }
        /// <summary>
        /// 联系人
        /// </summary>
	    public string contact
	    {
		    get { return _contact; }
            set { _contact = value; }
	    }
        /// <summary>
        /// 公司简介页
        /// </summary>
	    public string descrfile
	    {
		    get { return _descrfile; }
            set { _descrfile = value; }
	    }
        /// <summary>
        /// 价格表页
        /// </summary>
	    public string pricesfile
	    {
		    get { return _pricesfile; }
            set { _pricesfile = value; }
	    }
        /// <summary>
        /// 解决方式页
        /// </summary>
	    public string solutionsfile
	    {
		    get { return _solutionsfile; }
            set { _solutionsfile = value; }
	    }
        /// <summary>
        /// 加盟时间
        /// </summary>
	    public DateTime joindate
	    {
		    // Returns DateTime.MinValue when no join date was ever supplied, through either the
		    // default constructor or a DataRow without the column.
		    get { return _joindate; }
            set { _joindate = value; }
	    }
        /// <summary>
        /// 评分人数
        /// </summary>
	    public int gradevotes
	    {
		    // A separate counter: no member here links it to totalgrade, so setting one never
		    // updates the other.
		    get { return _gradevotes; }
            set { _gradevotes = value; }
	    }
        /// <summary>
        /// 总分
        /// </summary>
	    public float totalgrade
	    {
		    get { return _totalgrade; }
            set { _totalgrade = value; }
	    }
        /// <summary>
        /// 评分级别,绑定配置文件 bindata/_config/cate.xml
        /// </summary>
	    public string grade
	    {
		    // Held as raw text; this class neither validates it nor maps it against any
		    // configuration.
		    get { return _grade; }
            set { _grade = value; }
	    }
        /// <summary>
        /// 访问量
        /// </summary>
	    public int visits
	    {
		    get { return _visits; }
            set { _visits = value; }
	    }
        /// <summary>
        /// 最后访问IP
        /// </summary>
	    public string lastvisitIP
	    {
		    get { return _lastvisitIP; }
            set { _lastvisitIP = value; }
	    }
        /// <summary>
        /// 最后访问时间
        /// </summary>
	    public string lastvisits
	    {
		    // A plain string rather than a DateTime, so no parsing or date comparison happens
		    // here.
		    get { return _lastvisits; }
            set { _lastvisits = value; }
	    }
        /// <summary>
        /// 相册数
        /// </summary>
	    public int albumcount
	    {
		    get { return _albumcount; }
            set { _albumcount = value; }
	    }
        /// <summary>
        /// 视频数
        /// </summary>
	    public int photocount
	    {
		    get { return _photocount; }
            set { _photocount = value; }
	    }
        /// <summary>
        /// 遗留问题数
        /// </summary>
	    public int couponcount
	    {
		    // Like every other property, it is a plain field accessor with no validation or change
		    // tracking.
		    get { return _couponcount; }
            set { _couponcount = value; }
	    }
		#endregion
	}
}
