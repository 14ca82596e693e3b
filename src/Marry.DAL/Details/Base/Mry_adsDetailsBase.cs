/*
 * Carries one advertisement record as a serializable object with a public property over each
 * protected field. It is loaded in one of four ways: from separate values, with or without the id,
 * from a DataRow, or from another instance. The ads data-access class uses the DataRow route,
 * through Mry_adsDetails, to turn query results into objects.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	[Serializable]
	public class Mry_adsDetailsBase
	{
		protected int _adid;
		protected string _keywords;
		protected string _chsname;
		protected string _disptext;
		protected int _newsid;
		protected bool _isnews;
		protected string _picurl;
		protected string _url;

		public int adid
		{
			set{_adid=value;}
			get{return _adid;}
		}
		public string keywords
		{
			set{_keywords=value;}
			get{return _keywords;}
		}
		public string chsname
		{
			set{_chsname=value;}
			get{return _chsname;}
		}
		public string disptext
		{
			set{_disptext=value;}
			get{return _disptext;}
		}
		public int newsid
		{
			set{_newsid=value;}
			get{return _newsid;}
		}
		public bool isnews
		{
			set{_isnews=value;}
			get{return _isnews;}
		}
		public string picurl
		{
			set{_picurl=value;}
			get{return _picurl;}
		}
		public string url
		{
			set{_url=value;}
			get{return _url;}
		}


		/// <summary>
		/// adid is not a parameter here, so the first assignment copies the property onto its own
		/// field, and the id keeps whatever value the object already had.
		/// </summary>
		public void Fill(string keywords,string chsname,string disptext,int newsid,bool isnews,string picurl,string url)
		{
			this._adid = adid;
			this._keywords = keywords;
			this._chsname = chsname;
			this._disptext = disptext;
			this._newsid = newsid;
			this._isnews = isnews;
			this._picurl = picurl;
			this._url = url;
		}
		public void Fill(int adid, string keywords,string chsname,string disptext,int newsid,bool isnews,string picurl,string url)
		{
			this._adid = adid;
			this._keywords = keywords;
			this._chsname = chsname;
			this._disptext = disptext;
			this._newsid = newsid;
			this._isnews = isnews;
			this._picurl = picurl;
			this._url = url;
		}
		/// <summary>
		/// Each column is first looked up on the row's table, so a column the query did not select
		/// yields 0, an empty string or false instead of an exception. For example, a row holding
		/// only adid and url leaves keywords empty and isnews false. A DBNull in a text column also
		/// becomes an empty string through Convert.ToString.
		/// </summary>
		public void Fill(DataRow dataRow)
		{
			this._adid = Convert.ToInt32(dataRow.Table.Columns["adid"]==null ? 0 : dataRow["adid"]);
			this._keywords = Convert.ToString(dataRow.Table.Columns["keywords"]==null ? "" : dataRow["keywords"]);
			this._chsname = Convert.ToString(dataRow.Table.Columns["chsname"]==null ? "" : dataRow["chsname"]);
			this._disptext = Convert.ToString(dataRow.Table.Columns["disptext"]==null ? "" : dataRow["disptext"]);
			this._newsid = Convert.ToInt32(dataRow.Table.Columns["newsid"]==null ? 0 : dataRow["newsid"]);
			// The fallback 0 is a boxed int, which Convert.ToBoolean turns into false.
			this._isnews = Convert.ToBoolean(dataRow.Table.Columns["isnews"]==null ? 0 : dataRow["isnews"]);
			this._picurl = Convert.ToString(dataRow.Table.Columns["picurl"]==null ? "" : dataRow["picurl"]);
			this._url = Convert.ToString(dataRow.Table.Columns["url"]==null ? "" : dataRow["url"]);
		}
		/// <summary>
		/// Values are read through the source's public properties, so a null source throws
		/// NullReferenceException.
		/// </summary>
		public void Fill(Mry_adsDetailsBase SrcObject)
		{
			this._adid = SrcObject.adid;
			this._keywords = SrcObject.keywords;
			this._chsname = SrcObject.chsname;
			this._disptext = SrcObject.disptext;
			this._newsid = SrcObject.newsid;
			this._isnews = SrcObject.isnews;
			this._picurl = SrcObject.picurl;
			this._url = SrcObject.url;
		}

		/// <summary>
		/// 无参数的初始化构造函数
		/// </summary>
		public Mry_adsDetailsBase()
		{
		}
		/// <summary>
		/// On a new object adid is still 0, so this constructor leaves it at 0 until the property
		/// is set.
		/// </summary>
		public Mry_adsDetailsBase(string keywords, string chsname, string disptext, int newsid, bool isnews, string picurl, string url)
		{
			this._adid = adid;
			this._keywords = keywords;
			this._chsname = chsname;
			this._disptext = disptext;
			this._newsid = newsid;
			this._isnews = isnews;
			this._picurl = picurl;
			this._url = url;
		}
		public Mry_adsDetailsBase(int adid, string keywords, string chsname, string disptext, int newsid, bool isnews, string picurl, string url)
		{
			this._adid = adid;
			this._keywords = keywords;
			this._chsname = chsname;
			this._disptext = disptext;
			this._newsid = newsid;
			this._isnews = isnews;
			this._picurl = picurl;
			this._url = url;
		}
		/// <summary>
		/// 通过DataRow初始化一个Mry_adsDetails对象
		/// </summary>
		public Mry_adsDetailsBase(DataRow dataRow)
		{
			this.Fill(dataRow);
		}
		public Mry_adsDetailsBase(Mry_adsDetailsBase SrcObject)
		{
			this.Fill(SrcObject);
		}
	}
}
