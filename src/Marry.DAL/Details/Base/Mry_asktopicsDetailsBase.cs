using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	///<summary>
	///问答问题数据表
	///</summary>
	[Serializable]
	public class Mry_asktopicsDetailsBase
	{
		#region 成员变量
		///<summary>
		///问题编号
		///</summary>
		protected int _topcid;
		///<summary>
		///提问用户ID
		///</summary>
		protected int _uid;
		///<summary>
		///提问人
		///</summary>
		protected string _poster;
		///<summary>
		///分类ID
		///</summary>
		protected int _cateid;
		///<summary>
		///子分类ID
		///</summary>
		protected int _subcateid;
		///<summary>
		///标题
		///</summary>
		protected string _subject;
		///<summary>
		///问题摘要
		///</summary>
		protected string _topicdescr;
		///<summary>
		///问题说明
		///</summary>
		protected string _askdescr;
		///<summary>
		///关键字
		///</summary>
		protected string _keywords;
		///<summary>
		///内容文件
		///</summary>
		protected string _contentfile;
		///<summary>
		///悬赏分
		///</summary>
		protected int _store;
		///<summary>
		///回答数
		///</summary>
		protected int _asks;
		///<summary>
		///热度
		///</summary>
		protected int _hots;
		///<summary>
		///提问时间
		///</summary>
		protected DateTime _questiondate;
		///<summary>
		///补充内容文件
		///</summary>
		protected string _appendcontentfile;
		///<summary>
		///解决时间
		///</summary>
		protected DateTime _donedate;
		///<summary>
		///是否最佳
		///</summary>
		protected bool _isbest;
		///<summary>
		///是否快速问题
		///</summary>
		protected bool _isquick;
		///<summary>
		///是否匿名
		///</summary>
		protected bool _isanonymity;
		///<summary>
		///是否隐藏
		///</summary>
		protected bool _ishide;
		///<summary>
		///是否已解决
		///</summary>
		protected bool _isdone;
		///<summary>
		///是否系统采纳
		///</summary>
		protected bool _issysget;
		///<summary>
		///最后回答时间
		///</summary>
		protected DateTime _lastaskdate;
		#endregion

		#region 公开属性
		///<summary>
		///问题编号
		///</summary>
		public int topcid
		{
			set{_topcid=value;}
			get{return _topcid;}
		}
		///<summary>
		///提问用户ID
		///</summary>
		public int uid
		{
			set{_uid=value;}
			get{return _uid;}
		}
		///<summary>
		///提问人
		///</summary>
		public string poster
		{
			set{_poster=value;}
			get{return _poster;}
		}
		///<summary>
		///分类ID
		///</summary>
		public int cateid
		{
			set{_cateid=value;}
			get{return _cateid;}
		}
		///<summary>
		///子分类ID
		///</summary>
		public int subcateid
		{
			set{_subcateid=value;}
			get{return _subcateid;}
		}
		///<summary>
		///标题
		///</summary>
		public string subject
		{
			set{_subject=value;}
			get{return _subject;}
		}
		///<summary>
		///问题摘要
		///</summary>
		public string topicdescr
		{
			set{_topicdescr=value;}
			get{return _topicdescr;}
		}
		///<summary>
		///问题说明
		///</summary>
		public string askdescr
		{
			set{_askdescr=value;}
			get{return _askdescr;}
		}
		///<summary>
		///关键字
		///</summary>
		public string keywords
		{
			set{_keywords=value;}
			get{return _keywords;}
		}
		///<summary>
		///内容文件
		///</summary>
		public string contentfile
		{
			set{_contentfile=value;}
			get{return _contentfile;}
		}
		///<summary>
		///悬赏分
		///</summary>
		public int store
		{
			set{_store=value;}
			get{return _store;}
		}
		///<summary>
		///回答数
		///</summary>
		public int asks
		{
			set{_asks=value;}
			get{return _asks;}
		}
		///<summary>
		///热度
		///</summary>
		public int hots
		{
			set{_hots=value;}
			get{return _hots;}
		}
		///<summary>
		///提问时间
		///</summary>
		public DateTime questiondate
		{
			set{_questiondate=value;}
			get{return _questiondate;}
		}
		///<summary>
		///补充内容文件
		///</summary>
		public string appendcontentfile
		{
			set{_appendcontentfile=value;}
			get{return _appendcontentfile;}
		}
		///<summary>
		///解决时间
		///</summary>
		public DateTime donedate
		{
			set{_donedate=value;}
			get{return _donedate;}
		}
		///<summary>
		///是否最佳
		///</summary>
		public bool isbest
		{
			set{_isbest=value;}
			get{return _isbest;}
		}
		///<summary>
		///是否快速问题
		///</summary>
		public bool isquick
		{
			set{_isquick=value;}
			get{return _isquick;}
		}
		///<summary>
		///是否匿名
		///</summary>
		public bool isanonymity
		{
			set{_isanonymity=value;}
			get{return _isanonymity;}
		}
		///<summary>
		///是否隐藏
		///</summary>
		public bool ishide
		{
			set{_ishide=value;}
			get{return _ishide;}
		}
		///<summary>
		///是否已解决
		///</summary>
		public bool isdone
		{
			set{_isdone=value;}
			get{return _isdone;}
		}
		///<summary>
		///是否系统采纳
		///</summary>
		public bool issysget
		{
			set{_issysget=value;}
			get{return _issysget;}
		}
		///<summary>
		///最后回答时间
		///</summary>
		public DateTime lastaskdate
		{
			set{_lastaskdate=value;}
			get{return _lastaskdate;}
		}
		#endregion

		#region 方法
		#region 数据赋值
		/// <summary>
		///数据赋值
		///</summary>
		public void Fill(int uid, string poster, int cateid, int subcateid, string subject, string topicdescr, string askdescr, string keywords, string contentfile, int store, int asks, int hots, DateTime questiondate, string appendcontentfile, DateTime donedate, bool isbest, bool isquick, bool isanonymity, bool ishide, bool isdone, bool issysget, DateTime lastaskdate)
		{
			_uid=uid;
			_poster=poster;
			_cateid=cateid;
			_subcateid=subcateid;
			_subject=subject;
			_topicdescr=topicdescr;
			_askdescr=askdescr;
			_keywords=keywords;
			_contentfile=contentfile;
			_store=store;
			_asks=asks;
			_hots=hots;
			_questiondate=questiondate;
			_appendcontentfile=appendcontentfile;
			_donedate=donedate;
			_isbest=isbest;
			_isquick=isquick;
			_isanonymity=isanonymity;
			_ishide=ishide;
			_isdone=isdone;
			_issysget=issysget;
			_lastaskdate=lastaskdate;
		}

		/// <summary>
		///使用数据行赋值
		///</summary>
		public void Fill(DataRow dataRow)
		{
			_topcid=Convert.ToInt32(dataRow.Table.Columns["topcid"]==null?0:dataRow["topcid"]);
			_uid=Convert.ToInt32(dataRow.Table.Columns["uid"]==null?0:dataRow["uid"]);
			_poster=Convert.ToString(dataRow.Table.Columns["poster"]==null?"":dataRow["poster"]);
			_cateid=Convert.ToInt32(dataRow.Table.Columns["cateid"]==null?0:dataRow["cateid"]);
			_subcateid=Convert.ToInt32(dataRow.Table.Columns["subcateid"]==null?0:dataRow["subcateid"]);
			_subject=Convert.ToString(dataRow.Table.Columns["subject"]==null?"":dataRow["subject"]);
			_topicdescr=Convert.ToString(dataRow.Table.Columns["topicdescr"]==null?"":dataRow["topicdescr"]);
			_askdescr=Convert.ToString(dataRow.Table.Columns["askdescr"]==null?"":dataRow["askdescr"]);
			_keywords=Convert.ToString(dataRow.Table.Columns["keywords"]==null?"":dataRow["keywords"]);
			_contentfile=Convert.ToString(dataRow.Table.Columns["contentfile"]==null?"":dataRow["contentfile"]);
			_store=Convert.ToInt32(dataRow.Table.Columns["store"]==null?0:dataRow["store"]);
			_asks=Convert.ToInt32(dataRow.Table.Columns["asks"]==null?0:dataRow["asks"]);
			_hots=Convert.ToInt32(dataRow.Table.Columns["hots"]==null?0:dataRow["hots"]);
			_questiondate=Convert.ToDateTime(dataRow.Table.Columns["questiondate"]==null?null:dataRow["questiondate"]);
			_appendcontentfile=Convert.ToString(dataRow.Table.Columns["appendcontentfile"]==null?"":dataRow["appendcontentfile"]);
			_donedate=Convert.ToDateTime(dataRow.Table.Columns["donedate"]==null?null:dataRow["donedate"]);
			_isbest=Convert.ToBoolean(dataRow.Table.Columns["isbest"]==null?false:dataRow["isbest"]);
			_isquick=Convert.ToBoolean(dataRow.Table.Columns["isquick"]==null?false:dataRow["isquick"]);
			_isanonymity=Convert.ToBoolean(dataRow.Table.Columns["isanonymity"]==null?false:dataRow["isanonymity"]);
			_ishide=Convert.ToBoolean(dataRow.Table.Columns["ishide"]==null?false:dataRow["ishide"]);
			_isdone=Convert.ToBoolean(dataRow.Table.Columns["isdone"]==null?false:dataRow["isdone"]);
			_issysget=Convert.ToBoolean(dataRow.Table.Columns["issysget"]==null?false:dataRow["issysget"]);
			_lastaskdate=Convert.ToDateTime(dataRow.Table.Columns["lastaskdate"]==null?null:dataRow["lastaskdate"]);
		}
		#endregion
		#endregion

		#region 构造函数
		public Mry_asktopicsDetailsBase()
		{
		}
		/// <summary>
		///使用数据行构造
		///</summary>
		public Mry_asktopicsDetailsBase(DataRow dataRow)
		{
			Fill(dataRow);
		}
		#endregion
	}
}
