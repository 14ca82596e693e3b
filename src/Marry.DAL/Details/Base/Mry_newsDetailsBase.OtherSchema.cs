/*
 * Holds one Mry_news row as serializable fields behind plain get/set properties. An instance can
 * start empty, copy all fifteen fields from another instance, or be read from a DataRow whose
 * column names match the field names. Mry_newsDetails only forwards to these constructors, so the
 * field list and the row mapping are defined here. Adding a column means adding a field, a
 * property and a line in both copy constructors and in the DataRow constructor.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Marry.DAL;

namespace Marry.DAL.Details.Base
{
	/// <summary>
	/// Mry_newsDetailsBase is a generated implmentation of iDetails for Mry_news.
	/// You should not put any code in this class. Instead, modify the Mry_newsDetails class.
	/// </summary>
	[Serializable]
	public class Mry_newsDetailsBase
	{
		#region Constructors

		/// <summary>
		/// Instantiate by default.
		/// </summary>
		public Mry_newsDetailsBase(){}

		/// <summary>
		/// Full constructor - a copy constructor
		/// </summary>
		public Mry_newsDetailsBase(Mry_newsDetails SrcObject)
		{
			// Copies field by field; the value-type fields are duplicated, and the string fields
			// share their immutable instances.
			_id= SrcObject._id;
			_title= SrcObject._title;
			_description= SrcObject._description;
			_picImg= SrcObject._picImg;
			_picUrl= SrcObject._picUrl;
			_url= SrcObject._url;
			_newsType= SrcObject._newsType;
			_recommend= SrcObject._recommend;
			_hot= SrcObject._hot;
			_rootClass= SrcObject._rootClass;
			_childClass= SrcObject._childClass;
			_entryID= SrcObject._entryID;
			_postdatetime= SrcObject._postdatetime;
			_modifieddatetime= SrcObject._modifieddatetime;
			_viewed= SrcObject._viewed;
		}
		
		/// <summary>
		/// Lets a Mry_newsDetails be built from any base instance; an argument typed
		/// Mry_newsDetails binds to the overload above instead.
		/// </summary>
		public Mry_newsDetailsBase(Marry.DAL.Details.Base.Mry_newsDetailsBase SrcObject)
		{
			_id= SrcObject._id;
			_title= SrcObject._title;
			_description= SrcObject._description;
			_picImg= SrcObject._picImg;
			_picUrl= SrcObject._picUrl;
			_url= SrcObject._url;
			_newsType= SrcObject._newsType;
			_recommend= SrcObject._recommend;
			_hot= SrcObject._hot;
			_rootClass= SrcObject._rootClass;
			_childClass= SrcObject._childClass;
			_entryID= SrcObject._entryID;
			_postdatetime= SrcObject._postdatetime;
			_modifieddatetime= SrcObject._modifieddatetime;
			_viewed= SrcObject._viewed;
		}

		/// <summary>
		/// Create a details object from a DataRow
		/// </summary>
		public Mry_newsDetailsBase(DataRow dataRow)
		{
			// The row must contain every listed column; DBNull in an int or DateTime column makes
			// Convert throw, while DBNull in a string column becomes an empty string.
			_id = Convert.ToInt32(dataRow["id"]);
			_title = Convert.ToString(dataRow["title"]);
			_description = Convert.ToString(dataRow["description"]);
			_picImg = Convert.ToString(dataRow["picImg"]);
			_picUrl = Convert.ToString(dataRow["picUrl"]);
			_url = Convert.ToString(dataRow["url"]);
			_newsType = Convert.ToInt32(dataRow["newsType"]);
			// recommend and hot are ints rather than bools, so a bit column comes through as 1 or
			// 0.
			_recommend = Convert.ToInt32(dataRow["recommend"]);
			_hot = Convert.ToInt32(dataRow["hot"]);
			// rootClass and childClass are stored as plain ints; nothing in this class links them
			// to each other.
			_rootClass = Convert.ToInt32(dataRow["rootClass"]);
			_childClass = Convert.ToInt32(dataRow["childClass"]);
			// entryID is read as text, unlike the int keys around it, so a numeric column would
			// arrive here as its string form.
			_entryID = Convert.ToString(dataRow["entryID"]);
			_postdatetime = Convert.ToDateTime(dataRow["postdatetime"]);
			_modifieddatetime = Convert.ToDateTime(dataRow["modifieddatetime"]);
			// viewed is read last; a NULL count throws rather than defaulting to 0.
			_viewed = Convert.ToInt32(dataRow["viewed"]);
		}
		#endregion Constructors

		#region Properties

		#region id
		/// <summary>
		/// Primary key according to its summary; it is 0 after the default constructor.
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
		/// Marked NotNull in its summary, yet the default constructor leaves it null; a DataRow
		/// read gives an empty string for DBNull.
		/// </summary>
		private string _title;
		/// <summary>
		/// 标题[NotNull]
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
		/// 内容描述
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
		/// 图片文件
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
		/// 图片外链地址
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
		/// 外链地址
		/// </summary>
		public string url
		{
			get{ return this._url; }
			set{ this._url = value; }
		}
		#endregion url

		#region newsType
		/// <summary>
		/// Marked NotNull, yet it is an int that defaults to 0 until assigned.
		/// </summary>
		private System.Int32 _newsType;
		/// <summary>
		/// 新闻类型[NotNull]
		/// </summary>
		public System.Int32 newsType
		{
			get{ return this._newsType; }
			set{ this._newsType = value; }
		}
		#endregion newsType

		#region recommend
		private System.Int32 _recommend;
		/// <summary>
		/// 是否推荐
		/// </summary>
		public System.Int32 recommend
		{
			get{ return this._recommend; }
			set{ this._recommend = value; }
		}
		#endregion recommend

		#region hot
		private System.Int32 _hot;
		/// <summary>
		/// 最热新闻
		/// </summary>
		public System.Int32 hot
		{
			get{ return this._hot; }
			set{ this._hot = value; }
		}
		#endregion hot

		#region rootClass
		private System.Int32 _rootClass;
		/// <summary>
		/// 根分类
		/// </summary>
		public System.Int32 rootClass
		{
			get{ return this._rootClass; }
			set{ this._rootClass = value; }
		}
		#endregion rootClass

		#region childClass
		private System.Int32 _childClass;
		/// <summary>
		/// 子分类
		/// </summary>
		public System.Int32 childClass
		{
			get{ return this._childClass; }
			set{ this._childClass = value; }
		}
		#endregion childClass

		#region entryID
		private string _entryID;
		/// <summary>
		/// 输入者ID
		/// </summary>
		public string entryID
		{
			get{ return this._entryID; }
			set{ this._entryID = value; }
		}
		#endregion entryID

		#region postdatetime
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
		/// <summary>
		/// The default constructor leaves both timestamps at DateTime.MinValue.
		/// </summary>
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

		#region viewed
		/// <summary>
		/// Incrementing this value changes only the object; nothing here writes it back to the row.
		/// </summary>
		private System.Int32 _viewed;
		/// <summary>
		/// 浏览次数
		/// </summary>
		public System.Int32 viewed
		{
			get{ return this._viewed; }
			set{ this._viewed = value; }
		}
		#endregion viewed

		#endregion Properties

	}
}
