using System;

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
		#endregion
		#endregion

		#region 构造函数
		public Mry_personphotoDetailsBase()
		{
		}
		#endregion
	}
}
