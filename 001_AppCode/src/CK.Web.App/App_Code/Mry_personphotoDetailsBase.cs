using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	///<summary>
	///会员照片数据表
	///</summary>
	[Serializable]
	public class Mry_personphotoDetailsBase
	{
		#region 成员变量
		///<summary>
		///照片编号
		///</summary>
		protected int _photoid;
		///<summary>
		///相册编号
		///</summary>
		protected int _albumid;
		///<summary>
		///会员编号
		///</summary>
		protected int _puid;
		///<summary>
		///照片URL
		///</summary>
		protected string _photourl;
		///<summary>
		///浏览数
		///</summary>
		protected int _browsecount;
		///<summary>
		///照片说明
		///</summary>
		protected string _descr;
		///<summary>
		///评分
		///</summary>
		protected int _grade;
		///<summary>
		///点击数
		///</summary>
		protected int _clicks;
		#endregion

		#region 公开属性
		///<summary>
		///照片编号
		///</summary>
		public int photoid
		{
			set{_photoid=value;}
			get{return _photoid;}
		}
		///<summary>
		///相册编号
		///</summary>
		public int albumid
		{
			set{_albumid=value;}
			get{return _albumid;}
		}
		///<summary>
		///会员编号
		///</summary>
		public int puid
		{
			set{_puid=value;}
			get{return _puid;}
		}
		///<summary>
		///照片URL
		///</summary>
		public string photourl
		{
			set{_photourl=value;}
			get{return _photourl;}
		}
		///<summary>
		///浏览数
		///</summary>
		public int browsecount
		{
			set{_browsecount=value;}
			get{return _browsecount;}
		}
		///<summary>
		///照片说明
		///</summary>
		public string descr
		{
			set{_descr=value;}
			get{return _descr;}
		}
		///<summary>
		///评分
		///</summary>
		public int grade
		{
			set{_grade=value;}
			get{return _grade;}
		}
		///<summary>
		///点击数
		///</summary>
		public int clicks
		{
			set{_clicks=value;}
			get{return _clicks;}
		}
		#endregion

		#region 方法
		#region 数据赋值
		/// <summary>
		///数据赋值
		///</summary>
		public void Fill(int albumid, int puid, string photourl, int browsecount, string descr, int grade, int clicks)
		{
			_albumid=albumid;
			_puid=puid;
			_photourl=photourl;
			_browsecount=browsecount;
			_descr=descr;
			_grade=grade;
			_clicks=clicks;
		}

		/// <summary>
		///数据赋值
		///</summary>
		public void Fill(int photoid, int albumid, int puid, string photourl, int browsecount, string descr, int grade, int clicks)
		{
			_photoid=photoid;
			_albumid=albumid;
			_puid=puid;
			_photourl=photourl;
			_browsecount=browsecount;
			_descr=descr;
			_grade=grade;
			_clicks=clicks;
		}

		/// <summary>
		///使用数据行赋值
		///</summary>
		public void Fill(DataRow dataRow)
		{
			_photoid=Convert.ToInt32(dataRow.Table.Columns["photoid"]==null?0:dataRow["photoid"]);
			_albumid=Convert.ToInt32(dataRow.Table.Columns["albumid"]==null?0:dataRow["albumid"]);
			_puid=Convert.ToInt32(dataRow.Table.Columns["puid"]==null?0:dataRow["puid"]);
			_photourl=Convert.ToString(dataRow.Table.Columns["photourl"]==null?"":dataRow["photourl"]);
			_browsecount=Convert.ToInt32(dataRow.Table.Columns["browsecount"]==null?0:dataRow["browsecount"]);
			_descr=Convert.ToString(dataRow.Table.Columns["descr"]==null?"":dataRow["descr"]);
			_grade=Convert.ToInt32(dataRow.Table.Columns["grade"]==null?0:dataRow["grade"]);
			_clicks=Convert.ToInt32(dataRow.Table.Columns["clicks"]==null?0:dataRow["clicks"]);
		}

		/// <summary>
		///使用已有对象赋值
		///</summary>
		public void Fill(Mry_personphotoDetailsBase SrcObject)
		{
			_photoid=SrcObject.photoid;
			_albumid=SrcObject.albumid;
			_puid=SrcObject.puid;
			_photourl=SrcObject.photourl;
			_browsecount=SrcObject.browsecount;
			_descr=SrcObject.descr;
			_grade=SrcObject.grade;
			_clicks=SrcObject.clicks;
		}
		#endregion
		#endregion

		#region 构造函数
		public Mry_personphotoDetailsBase()
		{
		}
		/// <summary>
		///一般构造方法。除自增主键和自动加载的字段，其它字段也不存在默认值。
		///</summary>
		public Mry_personphotoDetailsBase(int albumid, int puid, string photourl, int browsecount, string descr, int grade, int clicks)
		{
			_albumid=albumid;
			_puid=puid;
			_photourl=photourl;
			_browsecount=browsecount;
			_descr=descr;
			_grade=grade;
			_clicks=clicks;
		}

		/// <summary>
		///全字段的构造方法。
		///</summary>
		public Mry_personphotoDetailsBase(int photoid, int albumid, int puid, string photourl, int browsecount, string descr, int grade, int clicks)
		{
			_photoid=photoid;
			_albumid=albumid;
			_puid=puid;
			_photourl=photourl;
			_browsecount=browsecount;
			_descr=descr;
			_grade=grade;
			_clicks=clicks;
		}

		/// <summary>
		///使用数据行构造
		///</summary>
		public Mry_personphotoDetailsBase(DataRow dataRow)
		{
			Fill(dataRow);
		}

		/// <summary>
		///使用已有对象构造
		///</summary>
		public Mry_personphotoDetailsBase(Mry_personphotoDetailsBase SrcObject)
		{
			Fill(SrcObject);
		}
		#endregion
	}
}
