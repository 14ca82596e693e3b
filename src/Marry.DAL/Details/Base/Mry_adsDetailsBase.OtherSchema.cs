/*
 * Holds one Mry_ads row as serializable fields, each with a plain get/set property. An instance
 * can be created empty, copied field by field from another instance, or read from a DataRow whose
 * column names match the field names. Mry_adsDetails adds only forwarding constructors, so this
 * class defines the shape and mapping of the ad record. Every column is mapped explicitly, so
 * adding a table column means adding a field, a property and a line in each constructor.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Marry.DAL;

namespace Marry.DAL.Details.Base
{
	/// <summary>
	/// Mry_adsDetailsBase is a generated implmentation of iDetails for Mry_ads.
	/// You should not put any code in this class. Instead, modify the Mry_adsDetails class.
	/// </summary>
	[Serializable]
	public class Mry_adsDetailsBase
	{
		#region Constructors

		/// <summary>
		/// Instantiate by default.
		/// </summary>
		public Mry_adsDetailsBase(){}

		/// <summary>
		/// Full constructor - a copy constructor
		/// </summary>
		public Mry_adsDetailsBase(Mry_adsDetails SrcObject)
		{
			// Field-by-field copy: ints and DateTimes are values, and strings are shared
			// references, which is harmless because strings are immutable.
			_id= SrcObject._id;
			_title= SrcObject._title;
			_description= SrcObject._description;
			_picImg= SrcObject._picImg;
			_picUrl= SrcObject._picUrl;
			_url= SrcObject._url;
			_adType= SrcObject._adType;
			_aggregation= SrcObject._aggregation;
			_width= SrcObject._width;
			_height= SrcObject._height;
			_isFirst= SrcObject._isFirst;
			_isUsed= SrcObject._isUsed;
			_postdatetime= SrcObject._postdatetime;
			_modifieddatetime= SrcObject._modifieddatetime;
		}
		
		/// <summary>
		/// Accepts any base instance, so a Mry_adsDetails can be built from a plain
		/// Mry_adsDetailsBase; an argument typed Mry_adsDetails binds to the more specific overload
		/// above.
		/// </summary>
		public Mry_adsDetailsBase(Marry.DAL.Details.Base.Mry_adsDetailsBase SrcObject)
		{
			_id= SrcObject._id;
			_title= SrcObject._title;
			_description= SrcObject._description;
			_picImg= SrcObject._picImg;
			_picUrl= SrcObject._picUrl;
			_url= SrcObject._url;
			_adType= SrcObject._adType;
			_aggregation= SrcObject._aggregation;
			_width= SrcObject._width;
			_height= SrcObject._height;
			_isFirst= SrcObject._isFirst;
			_isUsed= SrcObject._isUsed;
			_postdatetime= SrcObject._postdatetime;
			_modifieddatetime= SrcObject._modifieddatetime;
		}

		/// <summary>
		/// Create a details object from a DataRow
		/// </summary>
		public Mry_adsDetailsBase(DataRow dataRow)
		{
			// Every listed column must be present in the row or the indexer throws;
			// Convert.ToInt32 and Convert.ToDateTime throw on DBNull, while Convert.ToString turns
			// DBNull into an empty string.
			_id = Convert.ToInt32(dataRow["id"]);
			_title = Convert.ToString(dataRow["title"]);
			_description = Convert.ToString(dataRow["description"]);
			_picImg = Convert.ToString(dataRow["picImg"]);
			_picUrl = Convert.ToString(dataRow["picUrl"]);
			_url = Convert.ToString(dataRow["url"]);
			// adType and aggregation are kept as raw ints; nothing here interprets their codes.
			_adType = Convert.ToInt32(dataRow["adType"]);
			_aggregation = Convert.ToInt32(dataRow["aggregation"]);
			_width = Convert.ToInt32(dataRow["width"]);
			_height = Convert.ToInt32(dataRow["height"]);
			// isFirst and isUsed are ints rather than bools, so a bit column arrives through
			// Convert.ToInt32 as 1 or 0.
			_isFirst = Convert.ToInt32(dataRow["isFirst"]);
			_isUsed = Convert.ToInt32(dataRow["isUsed"]);
			// Both timestamp columns must be non-null in the row, because a DBNull value fails the
			// DateTime conversion.
			_postdatetime = Convert.ToDateTime(dataRow["postdatetime"]);
			_modifieddatetime = Convert.ToDateTime(dataRow["modifieddatetime"]);
		}
		#endregion Constructors

		#region Properties

		#region id
		/// <summary>
		/// Primary key according to its summary; the default constructor leaves it 0 until it is
		/// set.
		/// </summary>
		private System.Int32 _id;
		/// <summary>
		/// id[PK,NotNull]
		/// </summary>
		public System.Int32 id
		{
			get{ return this._id; }
			set{ this._id = value; }
		}
		#endregion id

		#region title
		/// <summary>
		/// Strings stay null after the default constructor but become empty strings when a DBNull
		/// column is read from a DataRow.
		/// </summary>
		private string _title;
		/// <summary>
		/// 标题
		/// </summary>
		public string title
		{
			get{ return this._title; }
			set{ this._title = value; }
		}
		#endregion title

		#region description
		private string _description;
		/// <summary>
		/// 描述
		/// </summary>
		public string description
		{
			get{ return this._description; }
			set{ this._description = value; }
		}
		#endregion description

		#region picImg
		private string _picImg;
		/// <summary>
		/// 图片
		/// </summary>
		public string picImg
		{
			get{ return this._picImg; }
			set{ this._picImg = value; }
		}
		#endregion picImg

		#region picUrl
		private string _picUrl;
		/// <summary>
		/// 图片外链
		/// </summary>
		public string picUrl
		{
			get{ return this._picUrl; }
			set{ this._picUrl = value; }
		}
		#endregion picUrl

		#region url
		private string _url;
		/// <summary>
		/// 链接URL
		/// </summary>
		public string url
		{
			get{ return this._url; }
			set{ this._url = value; }
		}
		#endregion url

		#region adType
		private System.Int32 _adType;
		/// <summary>
		/// 广告类型
		/// </summary>
		public System.Int32 adType
		{
			get{ return this._adType; }
			set{ this._adType = value; }
		}
		#endregion adType

		#region aggregation
		private System.Int32 _aggregation;
		/// <summary>
		/// 广告布局
		/// </summary>
		public System.Int32 aggregation
		{
			get{ return this._aggregation; }
			set{ this._aggregation = value; }
		}
		#endregion aggregation

		#region width
		private System.Int32 _width;
		/// <summary>
		/// 展示宽度
		/// </summary>
		public System.Int32 width
		{
			get{ return this._width; }
			set{ this._width = value; }
		}
		#endregion width

		#region height
		private System.Int32 _height;
		/// <summary>
		/// 展示高度
		/// </summary>
		public System.Int32 height
		{
			get{ return this._height; }
			set{ this._height = value; }
		}
		#endregion height

		#region isFirst
		private System.Int32 _isFirst;
		/// <summary>
		/// 是否优先展示
		/// </summary>
		public System.Int32 isFirst
		{
			get{ return this._isFirst; }
			set{ this._isFirst = value; }
		}
		#endregion isFirst

		#region isUsed
		private System.Int32 _isUsed;
		/// <summary>
		/// 是否启用
		/// </summary>
		public System.Int32 isUsed
		{
			get{ return this._isUsed; }
			set{ this._isUsed = value; }
		}
		#endregion isUsed

		#region postdatetime
		/// <summary>
		/// The default constructor leaves both timestamps at DateTime.MinValue.
		/// </summary>
		private System.DateTime _postdatetime;
		/// <summary>
		/// 发布时间
		/// </summary>
		public System.DateTime postdatetime
		{
			get{ return this._postdatetime; }
			set{ this._postdatetime = value; }
		}
		#endregion postdatetime

		#region modifieddatetime
		private System.DateTime _modifieddatetime;
		/// <summary>
		/// 更新时间
		/// </summary>
		public System.DateTime modifieddatetime
		{
			get{ return this._modifieddatetime; }
			set{ this._modifieddatetime = value; }
		}
		#endregion modifieddatetime

		#endregion Properties

	}
}
