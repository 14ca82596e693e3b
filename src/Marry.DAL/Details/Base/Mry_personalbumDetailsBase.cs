/*
 * Holds one personal album record in memory and fills it four ways: from separate values with or
 * without the album id, from a DataRow, or by copying another instance. The constructors mirror
 * the Fill overloads, and the DataRow and copy constructors simply call the matching Fill, so both
 * routes share one set of conversion rules. Nothing here touches a database; callers pass in
 * values or rows already read, and each public property reads and writes its protected field
 * directly.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	///<summary>
	///说明：系统自动生成
	///</summary>
	[Serializable]
	public class Mry_personalbumDetailsBase
	{
		#region 成员变量
		///<summary>
		///个人作品编号
		///</summary>
		protected int _albumid;
		///<summary>
		///服务商编号
		///</summary>
		protected int _puid;
		///<summary>
		///论坛会员编号
		///</summary>
		protected int _bbsuid;
		///<summary>
		///城市编号
		///</summary>
		protected int _cid;
		///<summary>
		///作品名称
		///</summary>
		protected string _albumname;
		///<summary>
		///新娘
		///</summary>
		protected string _bride;
		///<summary>
		///新郎
		///</summary>
		protected string _bridegroom;
		///<summary>
		///婚定日期
		///</summary>
		protected DateTime _engagementdate;
		///<summary>
		///结婚日期
		///</summary>
		protected DateTime _marrydate;
		///<summary>
		///摄影公司
		///</summary>
		protected string _photographcom;
		///<summary>
		///摄影师
		///</summary>
		protected string _cameraman;
		///<summary>
		///主图片
		///</summary>
		protected string _picurl;
		///<summary>
		///作品介绍
		///</summary>
		protected string _descr;
		///<summary>
		///用户作品发布日期
		///</summary>
		protected DateTime _createdate;
		///<summary>
		///图片总数
		///</summary>
		protected int _photocount;
		///<summary>
		///点击数
		///</summary>
		protected int _clicks;
		///<summary>
		///是否上线
		///</summary>
		protected bool _isopen;
		#endregion

		#region 公开属性
		///<summary>
		///个人作品编号
		///</summary>
		public int albumid
		{
			// Like every property in this class, the setter stores the value as given with no
			// check, so negative numbers, null strings and DateTime.MinValue are all accepted.
			set{_albumid=value;}
			get{return _albumid;}
		}
		///<summary>
		///服务商编号
		///</summary>
		public int puid
		{
			set{_puid=value;}
			get{return _puid;}
		}
		///<summary>
		///论坛会员编号
		///</summary>
		public int bbsuid
		{
			set{_bbsuid=value;}
			get{return _bbsuid;}
		}
		///<summary>
		///城市编号
		///</summary>
		public int cid
		{
			set{_cid=value;}
			get{return _cid;}
		}
		///<summary>
		///作品名称
		///</summary>
		public string albumname
		{
			set{_albumname=value;}
			get{return _albumname;}
		}
		///<summary>
		///新娘
		///</summary>
		public string bride
		{
			set{_bride=value;}
			get{return _bride;}
		}
		///<summary>
		///新郎
		///</summary>
		public string bridegroom
		{
			set{_bridegroom=value;}
			get{return _bridegroom;}
		}
		///<summary>
		///婚定日期
		///</summary>
		public DateTime engagementdate
		{
			set{_engagementdate=value;}
			get{return _engagementdate;}
		}
		///<summary>
		///结婚日期
		///</summary>
		public DateTime marrydate
		{
			set{_marrydate=value;}
			get{return _marrydate;}
		}
		///<summary>
		///摄影公司
		///</summary>
		public string photographcom
		{
			set{_photographcom=value;}
			get{return _photographcom;}
		}
		///<summary>
		///摄影师
		///</summary>
		public string cameraman
		{
			set{_cameraman=value;}
			get{return _cameraman;}
		}
		///<summary>
		///主图片
		///</summary>
		public string picurl
		{
			set{_picurl=value;}
			get{return _picurl;}
		}
		///<summary>
		///作品介绍
		///</summary>
		public string descr
		{
			set{_descr=value;}
			get{return _descr;}
		}
		///<summary>
		///用户作品发布日期
		///</summary>
		public DateTime createdate
		{
			set{_createdate=value;}
			get{return _createdate;}
		}
		///<summary>
		///图片总数
		///</summary>
		public int photocount
		{
			set{_photocount=value;}
			get{return _photocount;}
		}
		///<summary>
		///点击数
		///</summary>
		public int clicks
		{
			set{_clicks=value;}
			get{return _clicks;}
		}
		///<summary>
		///是否上线
		///</summary>
		public bool isopen
		{
			set{_isopen=value;}
			get{return _isopen;}
		}
		#endregion

		#region 方法
		#region 数据赋值
		/// <summary>
		///数据赋值
		///</summary>
		public void Fill(int puid, int bbsuid, int cid, string albumname, string bride, string bridegroom, DateTime engagementdate, DateTime marrydate, string photographcom, string cameraman, string picurl, string descr, DateTime createdate, int photocount, int clicks, bool isopen)
		{
			// This overload has no albumid parameter, so albumid here is the property and the line
			// assigns _albumid to itself; the album id keeps whatever value the object already
			// had, for example one set earlier through the albumid property.
			_albumid=albumid;
			_puid=puid;
			_bbsuid=bbsuid;
			_cid=cid;
			_albumname=albumname;
			_bride=bride;
			_bridegroom=bridegroom;
			_engagementdate=engagementdate;
			_marrydate=marrydate;
			_photographcom=photographcom;
			_cameraman=cameraman;
			_picurl=picurl;
			_descr=descr;
			_createdate=createdate;
			_photocount=photocount;
			_clicks=clicks;
			_isopen=isopen;
		}

		/// <summary>
		///数据赋值
		///</summary>
		public void Fill(int albumid, int puid, int bbsuid, int cid, string albumname, string bride, string bridegroom, DateTime engagementdate, DateTime marrydate, string photographcom, string cameraman, string picurl, string descr, DateTime createdate, int photocount, int clicks, bool isopen)
		{
			// Every field is overwritten, the id included; string arguments are stored as given
			// and may be null.
			_albumid=albumid;
			_puid=puid;
			_bbsuid=bbsuid;
			_cid=cid;
			_albumname=albumname;
			_bride=bride;
			_bridegroom=bridegroom;
			_engagementdate=engagementdate;
			_marrydate=marrydate;
			_photographcom=photographcom;
			_cameraman=cameraman;
			_picurl=picurl;
			_descr=descr;
			_createdate=createdate;
			_photocount=photocount;
			_clicks=clicks;
			_isopen=isopen;
		}

		/// <summary>
		///使用数据行赋值
		///</summary>
		public void Fill(DataRow dataRow)
		{
			// Each column is looked up by name first; when the row's table lacks that column the
			// field gets a default (0, empty string, false, or DateTime.MinValue for dates)
			// instead of an error. A column that exists but holds DBNull is converted as is:
			// Convert.ToString turns it into an empty string, while the Int32, DateTime and
			// Boolean conversions throw InvalidCastException.
			_albumid=Convert.ToInt32(dataRow.Table.Columns["albumid"]==null?0:dataRow["albumid"]);
			_puid=Convert.ToInt32(dataRow.Table.Columns["puid"]==null?0:dataRow["puid"]);
			_bbsuid=Convert.ToInt32(dataRow.Table.Columns["bbsuid"]==null?0:dataRow["bbsuid"]);
			_cid=Convert.ToInt32(dataRow.Table.Columns["cid"]==null?0:dataRow["cid"]);
			_albumname=Convert.ToString(dataRow.Table.Columns["albumname"]==null?"":dataRow["albumname"]);
			_bride=Convert.ToString(dataRow.Table.Columns["bride"]==null?"":dataRow["bride"]);
			_bridegroom=Convert.ToString(dataRow.Table.Columns["bridegroom"]==null?"":dataRow["bridegroom"]);
			// When the column is missing the ternary yields a null object, and
			// Convert.ToDateTime(object) returns DateTime.MinValue for null, so a missing
			// engagement date reads as that minimum value.
			_engagementdate=Convert.ToDateTime(dataRow.Table.Columns["engagementdate"]==null?null:dataRow["engagementdate"]);
			_marrydate=Convert.ToDateTime(dataRow.Table.Columns["marrydate"]==null?null:dataRow["marrydate"]);
			_photographcom=Convert.ToString(dataRow.Table.Columns["photographcom"]==null?"":dataRow["photographcom"]);
			_cameraman=Convert.ToString(dataRow.Table.Columns["cameraman"]==null?"":dataRow["cameraman"]);
			_picurl=Convert.ToString(dataRow.Table.Columns["picurl"]==null?"":dataRow["picurl"]);
			_descr=Convert.ToString(dataRow.Table.Columns["descr"]==null?"":dataRow["descr"]);
			// createdate follows the same rule, so a table without that column yields
			// DateTime.MinValue rather than any current time.
			_createdate=Convert.ToDateTime(dataRow.Table.Columns["createdate"]==null?null:dataRow["createdate"]);
			_photocount=Convert.ToInt32(dataRow.Table.Columns["photocount"]==null?0:dataRow["photocount"]);
			_clicks=Convert.ToInt32(dataRow.Table.Columns["clicks"]==null?0:dataRow["clicks"]);
			// isopen takes any value Convert.ToBoolean accepts, such as a bit column or the
			// strings "True" and "False"; a non-zero number converts to true.
			_isopen=Convert.ToBoolean(dataRow.Table.Columns["isopen"]==null?false:dataRow["isopen"]);
		}

		/// <summary>
		///使用已有对象赋值
		///</summary>
		public void Fill(Mry_personalbumDetailsBase SrcObject)
		{
			// Copies each value through the source's public properties; a null SrcObject throws
			// NullReferenceException on the first read, before any field is changed.
			_albumid=SrcObject.albumid;
			_puid=SrcObject.puid;
			_bbsuid=SrcObject.bbsuid;
			_cid=SrcObject.cid;
			_albumname=SrcObject.albumname;
			_bride=SrcObject.bride;
			_bridegroom=SrcObject.bridegroom;
			_engagementdate=SrcObject.engagementdate;
			_marrydate=SrcObject.marrydate;
			_photographcom=SrcObject.photographcom;
			_cameraman=SrcObject.cameraman;
			_picurl=SrcObject.picurl;
			_descr=SrcObject.descr;
			_createdate=SrcObject.createdate;
			_photocount=SrcObject.photocount;
			_clicks=SrcObject.clicks;
			_isopen=SrcObject.isopen;
		}
		#endregion
		#endregion

		#region 构造函数
		/// <summary>
		/// Leaves every field at its default: ids and counts 0, strings null, dates
		/// DateTime.MinValue and isopen false, whereas Fill(DataRow) never leaves a string null.
		/// </summary>
		public Mry_personalbumDetailsBase()
		{
		}
		/// <summary>
		///一般构造方法。除自增主键和自动加载的字段，其它字段也不存在默认值。
		///</summary>
		public Mry_personalbumDetailsBase(int puid, int bbsuid, int cid, string albumname, string bride, string bridegroom, DateTime engagementdate, DateTime marrydate, string photographcom, string cameraman, string picurl, string descr, DateTime createdate, int photocount, int clicks, bool isopen)
		{
			// As in the matching Fill overload, albumid names the property, so on a new object
			// _albumid stays 0; the other fields take the arguments in order.
			_albumid=albumid;
			_puid=puid;
			_bbsuid=bbsuid;
			_cid=cid;
			_albumname=albumname;
			_bride=bride;
			_bridegroom=bridegroom;
			_engagementdate=engagementdate;
			_marrydate=marrydate;
			_photographcom=photographcom;
			_cameraman=cameraman;
			_picurl=picurl;
			_descr=descr;
			_createdate=createdate;
			_photocount=photocount;
			_clicks=clicks;
			_isopen=isopen;
		}

		/// <summary>
		///全字段的构造方法。除自增主键和自动加载的字段，其它字段也不存在默认值。
		///</summary>
		public Mry_personalbumDetailsBase(int albumid, int puid, int bbsuid, int cid, string albumname, string bride, string bridegroom, DateTime engagementdate, DateTime marrydate, string photographcom, string cameraman, string picurl, string descr, DateTime createdate, int photocount, int clicks, bool isopen)
		{
			// Sets all seventeen fields, the id included, from the arguments without conversion or
			// checks.
			_albumid=albumid;
			_puid=puid;
			_bbsuid=bbsuid;
			_cid=cid;
			_albumname=albumname;
			_bride=bride;
			_bridegroom=bridegroom;
			_engagementdate=engagementdate;
			_marrydate=marrydate;
			_photographcom=photographcom;
			_cameraman=cameraman;
			_picurl=picurl;
			_descr=descr;
			_createdate=createdate;
			_photocount=photocount;
			_clicks=clicks;
			_isopen=isopen;
		}

		/// <summary>
		///使用数据行构造
		///</summary>
		public Mry_personalbumDetailsBase(DataRow dataRow)
		{
			// Delegates to Fill(DataRow), so a row lacking some columns still yields an object
			// with defaults for them, while DBNull in a numeric, date or boolean column makes the
			// constructor throw.
			Fill(dataRow);
		}

		/// <summary>
		///使用已有对象构造
		///</summary>
		public Mry_personalbumDetailsBase(Mry_personalbumDetailsBase SrcObject)
		{
			// Delegates to Fill(SrcObject), giving an independent object whose fields equal the
			// source's at this moment; since the fields are value types or immutable strings,
			// later changes to either object do not affect the other.
			Fill(SrcObject);
		}
		#endregion
	}
}
