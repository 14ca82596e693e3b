/*
 * Carries one mry_friendlinks row as a serializable object with a public property over each
 * protected field, including the two flags ishome and isbusiness. It is filled from separate
 * values, from a DataRow or from another instance. The friend-links data-access class builds its
 * arrays and lists from rows through the DataRow route.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	[Serializable]
	public class Mry_friendlinksDetailsBase
	{
		protected int _flid;
		protected string _sitename;
		protected string _keywords;
		protected string _picurl;
		protected string _url;
		protected bool _ishome;
		protected bool _isbusiness;

		public int flid
		{
			set{_flid=value;}
			get{return _flid;}
		}
		public string sitename
		{
			set{_sitename=value;}
			get{return _sitename;}
		}
		public string keywords
		{
			set{_keywords=value;}
			get{return _keywords;}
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
		public bool ishome
		{
			set{_ishome=value;}
			get{return _ishome;}
		}
		public bool isbusiness
		{
			set{_isbusiness=value;}
			get{return _isbusiness;}
		}


		/// <summary>
		/// flid is not a parameter, so its assignment rewrites the property's current value, and
		/// the id is left as it was.
		/// </summary>
		public void Fill(string sitename,string keywords,string picurl,string url,bool ishome,bool isbusiness)
		{
			this._flid = flid;
			this._sitename = sitename;
			this._keywords = keywords;
			this._picurl = picurl;
			this._url = url;
			this._ishome = ishome;
			this._isbusiness = isbusiness;
		}
		public void Fill(int flid, string sitename,string keywords,string picurl,string url,bool ishome,bool isbusiness)
		{
			this._flid = flid;
			this._sitename = sitename;
			this._keywords = keywords;
			this._picurl = picurl;
			this._url = url;
			this._ishome = ishome;
			this._isbusiness = isbusiness;
		}
		/// <summary>
		/// Absent columns are replaced by defaults instead of throwing: 0 for flid, an empty string
		/// for text and false for the flags. For example, a row selected with only flid and url
		/// yields an object whose sitename is empty and whose ishome is false.
		/// </summary>
		public void Fill(DataRow dataRow)
		{
			this._flid = Convert.ToInt32(dataRow.Table.Columns["flid"]==null ? 0 : dataRow["flid"]);
			this._sitename = Convert.ToString(dataRow.Table.Columns["sitename"]==null ? "" : dataRow["sitename"]);
			this._keywords = Convert.ToString(dataRow.Table.Columns["keywords"]==null ? "" : dataRow["keywords"]);
			this._picurl = Convert.ToString(dataRow.Table.Columns["picurl"]==null ? "" : dataRow["picurl"]);
			this._url = Convert.ToString(dataRow.Table.Columns["url"]==null ? "" : dataRow["url"]);
			// A boxed int 0 converts to false for both flags.
			this._ishome = Convert.ToBoolean(dataRow.Table.Columns["ishome"]==null ? 0 : dataRow["ishome"]);
			this._isbusiness = Convert.ToBoolean(dataRow.Table.Columns["isbusiness"]==null ? 0 : dataRow["isbusiness"]);
		}
		/// <summary>
		/// Copies field by field through the source's properties, so a null source throws
		/// NullReferenceException.
		/// </summary>
		public void Fill(Mry_friendlinksDetailsBase SrcObject)
		{
			this._flid = SrcObject.flid;
			this._sitename = SrcObject.sitename;
			this._keywords = SrcObject.keywords;
			this._picurl = SrcObject.picurl;
			this._url = SrcObject.url;
			this._ishome = SrcObject.ishome;
			this._isbusiness = SrcObject.isbusiness;
		}

		/// <summary>
		/// 无参数的初始化构造函数
		/// </summary>
		public Mry_friendlinksDetailsBase()
		{
		}
		/// <summary>
		/// On a new object flid is still 0, so here it stays 0 until it is set through the
		/// property.
		/// </summary>
		public Mry_friendlinksDetailsBase(string sitename, string keywords, string picurl, string url, bool ishome, bool isbusiness)
		{
			this._flid = flid;
			this._sitename = sitename;
			this._keywords = keywords;
			this._picurl = picurl;
			this._url = url;
			this._ishome = ishome;
			this._isbusiness = isbusiness;
		}
		public Mry_friendlinksDetailsBase(int flid, string sitename, string keywords, string picurl, string url, bool ishome, bool isbusiness)
		{
			this._flid = flid;
			this._sitename = sitename;
			this._keywords = keywords;
			this._picurl = picurl;
			this._url = url;
			this._ishome = ishome;
			this._isbusiness = isbusiness;
		}
		/// <summary>
		/// 通过DataRow初始化一个Mry_friendlinksDetails对象
		/// </summary>
		public Mry_friendlinksDetailsBase(DataRow dataRow)
		{
			this.Fill(dataRow);
		}
		public Mry_friendlinksDetailsBase(Mry_friendlinksDetailsBase SrcObject)
		{
			this.Fill(SrcObject);
		}
	}
}
