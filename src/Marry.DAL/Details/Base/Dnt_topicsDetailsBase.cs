/*
 * Holds one row of a topic table as a mutable, serializable object whose protected fields back
 * public properties of the same names. Values arrive in one of four ways: a positional argument
 * list with or without tid, a DataRow read column by column, or another instance copied field by
 * field. Each route exists both as a Fill method and as a constructor. The field-list constructors
 * repeat the same assignments, while the DataRow and copy constructors call the matching Fill.
 * Fill can be called again on an existing instance to overwrite every field it assigns. No method
 * checks ranges or relations between values, so whatever the caller or row supplies is stored as
 * is.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	/// <summary>
	/// Topic class, aming to provide simple interality to Topic:Topic information
	/// </summary>
	[Serializable]
	public class Dnt_topicsDetailsBase
	{
		/// <summary>
		/// Being protected, these 28 fields can be read and written by derived classes without
		/// going through the properties. Each one is assigned by every Fill overload and every
		/// non-default constructor.
		/// </summary>
		protected int _tid;
		protected int _fid;
		protected int _iconid;
		protected int _typeid;
		protected int _readperm;
		protected int _price;
		/// <summary>
		/// Reference-typed fields such as this one stay null after the default constructor, whereas
		/// the DataRow path gives an empty string, so callers may see either null or empty
		/// depending on how the object was built.
		/// </summary>
		protected string _poster;
		protected int _posterid;
		protected string _title;
		protected int _attention;
		/// <summary>
		/// DateTime fields hold DateTime.MinValue both after the default constructor and when the
		/// DataRow lacks the column, so MinValue rather than null marks an unset time.
		/// </summary>
		protected DateTime _postdatetime;
		protected DateTime _lastpost;
		protected int _lastpostid;
		protected string _lastposter;
		protected int _lastposterid;
		protected int _views;
		protected int _replies;
		protected int _displayorder;
		protected string _highlight;
		protected int _digest;
		protected int _rate;
		protected int _hide;
		protected int _attachment;
		protected int _moderated;
		protected int _closed;
		protected int _magic;
		protected int _identify;
		protected int _special;
		// public Properties Field:
		/// <summary>
		/// 本类对应数据库中table表中的tid字段
		/// </summary>
		public int tid
		{
			// Setters store the value unchecked and getters return the backing field, so setting a
			// property and calling Fill write the same state. A later Fill overwrites earlier
			// property sets.
			set{ _tid=value;}
			get{return _tid;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的fid字段
		/// </summary>
		public int fid
		{
			set{ _fid=value;}
			get{return _fid;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的iconid字段
		/// </summary>
		public int iconid
		{
			set{ _iconid=value;}
			get{return _iconid;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的typeid字段
		/// </summary>
		public int typeid
		{
			set{ _typeid=value;}
			get{return _typeid;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的readperm字段
		/// </summary>
		public int readperm
		{
			set{ _readperm=value;}
			get{return _readperm;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的price字段
		/// </summary>
		public int price
		{
			set{ _price=value;}
			get{return _price;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的poster字段
		/// </summary>
		public string poster
		{
			set{ _poster=value;}
			get{return _poster;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的posterid字段
		/// </summary>
		public int posterid
		{
			set{ _posterid=value;}
			get{return _posterid;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的title字段
		/// </summary>
		public string title
		{
			set{ _title=value;}
			get{return _title;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的attention字段
		/// </summary>
		public int attention
		{
			set{ _attention=value;}
			get{return _attention;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的postdatetime字段
		/// </summary>
		public DateTime postdatetime
		{
			set{ _postdatetime=value;}
			get{return _postdatetime;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的lastpost字段
		/// </summary>
		public DateTime lastpost
		{
			set{ _lastpost=value;}
			get{return _lastpost;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的lastpostid字段
		/// </summary>
		public int lastpostid
		{
			set{ _lastpostid=value;}
			get{return _lastpostid;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的lastposter字段
		/// </summary>
		public string lastposter
		{
			set{ _lastposter=value;}
			get{return _lastposter;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的lastposterid字段
		/// </summary>
		public int lastposterid
		{
			set{ _lastposterid=value;}
			get{return _lastposterid;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的views字段
		/// </summary>
		public int views
		{
			set{ _views=value;}
			get{return _views;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的replies字段
		/// </summary>
		public int replies
		{
			set{ _replies=value;}
			get{return _replies;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的displayorder字段
		/// </summary>
		public int displayorder
		{
			set{ _displayorder=value;}
			get{return _displayorder;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的highlight字段
		/// </summary>
		public string highlight
		{
			set{ _highlight=value;}
			get{return _highlight;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的digest字段
		/// </summary>
		public int digest
		{
			set{ _digest=value;}
			get{return _digest;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的rate字段
		/// </summary>
		public int rate
		{
			set{ _rate=value;}
			get{return _rate;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的hide字段
		/// </summary>
		public int hide
		{
			set{ _hide=value;}
			get{return _hide;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的attachment字段
		/// </summary>
		public int attachment
		{
			set{ _attachment=value;}
			get{return _attachment;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的moderated字段
		/// </summary>
		public int moderated
		{
			set{ _moderated=value;}
			get{return _moderated;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的closed字段
		/// </summary>
		public int closed
		{
			set{ _closed=value;}
			get{return _closed;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的magic字段
		/// </summary>
		public int magic
		{
			set{ _magic=value;}
			get{return _magic;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的identify字段
		/// </summary>
		public int identify
		{
			set{ _identify=value;}
			get{return _identify;}
		}
		/// <summary>
		/// 本类对应数据库中table表中的special字段
		/// </summary>
		public int special
		{
			set{ _special=value;}
			get{return _special;}
		}
		//Fill方法, 实体类的所有属性:
		/// <summary>
		/// 从对象实体中填充数据
		/// </summary>
		/// <param name="fid"></param>
		/// <param name="iconid"></param>
		/// <param name="typeid"></param>
		/// <param name="readperm"></param>
		/// <param name="price"></param>
		/// <param name="poster"></param>
		/// <param name="posterid"></param>
		/// <param name="title"></param>
		/// <param name="attention"></param>
		/// <param name="postdatetime"></param>
		/// <param name="lastpost"></param>
		/// <param name="lastpostid"></param>
		/// <param name="lastposter"></param>
		/// <param name="lastposterid"></param>
		/// <param name="views"></param>
		/// <param name="replies"></param>
		/// <param name="displayorder"></param>
		/// <param name="highlight"></param>
		/// <param name="digest"></param>
		/// <param name="rate"></param>
		/// <param name="hide"></param>
		/// <param name="attachment"></param>
		/// <param name="moderated"></param>
		/// <param name="closed"></param>
		/// <param name="magic"></param>
		/// <param name="identify"></param>
		/// <param name="special"></param>
		public void Fill(
			int fid,
			int iconid,
			int typeid,
			int readperm,
			int price,
			string poster,
			int posterid,
			string title,
			int attention,
			DateTime postdatetime,
			DateTime lastpost,
			int lastpostid,
			string lastposter,
			int lastposterid,
			int views,
			int replies,
			int displayorder,
			string highlight,
			int digest,
			int rate,
			int hide,
			int attachment,
			int moderated,
			int closed,
			int magic,
			int identify,
			int special)
		{
			// This overload has no tid parameter, so tid here is the property, which returns _tid;
			// the line writes the current value back and leaves the id untouched. For example, an
			// instance filled from a row with tid 7 keeps 7 after this call while the other 27
			// fields are replaced.
			_tid = tid;
			// The remaining assignments map each parameter to the field of the same name, so the
			// argument order must match the declaration order exactly. Swapping two int arguments
			// such as views and replies compiles and stores them crosswise.
			_fid = fid;
			_iconid = iconid;
			_typeid = typeid;
			_readperm = readperm;
			_price = price;
			_poster = poster;
			_posterid = posterid;
			_title = title;
			_attention = attention;
			_postdatetime = postdatetime;
			_lastpost = lastpost;
			_lastpostid = lastpostid;
			_lastposter = lastposter;
			_lastposterid = lastposterid;
			_views = views;
			_replies = replies;
			_displayorder = displayorder;
			_highlight = highlight;
			_digest = digest;
			_rate = rate;
			_hide = hide;
			_attachment = attachment;
			_moderated = moderated;
			_closed = closed;
			_magic = magic;
			_identify = identify;
			_special = special;
		}
		//Fill oveload:
		/// <summary>
		/// 从对象实体中填充数据
		/// </summary>
		/// <param name="tid"></param>
		/// <param name="fid"></param>
		/// <param name="iconid"></param>
		/// <param name="typeid"></param>
		/// <param name="readperm"></param>
		/// <param name="price"></param>
		/// <param name="poster"></param>
		/// <param name="posterid"></param>
		/// <param name="title"></param>
		/// <param name="attention"></param>
		/// <param name="postdatetime"></param>
		/// <param name="lastpost"></param>
		/// <param name="lastpostid"></param>
		/// <param name="lastposter"></param>
		/// <param name="lastposterid"></param>
		/// <param name="views"></param>
		/// <param name="replies"></param>
		/// <param name="displayorder"></param>
		/// <param name="highlight"></param>
		/// <param name="digest"></param>
		/// <param name="rate"></param>
		/// <param name="hide"></param>
		/// <param name="attachment"></param>
		/// <param name="moderated"></param>
		/// <param name="closed"></param>
		/// <param name="magic"></param>
		/// <param name="identify"></param>
		/// <param name="special"></param>
		public void Fill(
			int tid,
			int fid,
			int iconid,
			int typeid,
			int readperm,
			int price,
			string poster,
			int posterid,
			string title,
			int attention,
			DateTime postdatetime,
			DateTime lastpost,
			int lastpostid,
			string lastposter,
			int lastposterid,
			int views,
			int replies,
			int displayorder,
			string highlight,
			int digest,
			int rate,
			int hide,
			int attachment,
			int moderated,
			int closed,
			int magic,
			int identify,
			int special)
		{
			// Identical to the overload above except that tid comes from the caller, so this is
			// the argument-list route that sets every field from new values.
			_tid = tid;
			_fid = fid;
			_iconid = iconid;
			_typeid = typeid;
			_readperm = readperm;
			_price = price;
			_poster = poster;
			_posterid = posterid;
			_title = title;
			_attention = attention;
			_postdatetime = postdatetime;
			_lastpost = lastpost;
			_lastpostid = lastpostid;
			_lastposter = lastposter;
			_lastposterid = lastposterid;
			_views = views;
			_replies = replies;
			_displayorder = displayorder;
			_highlight = highlight;
			_digest = digest;
			_rate = rate;
			_hide = hide;
			_attachment = attachment;
			_moderated = moderated;
			_closed = closed;
			_magic = magic;
			_identify = identify;
			_special = special;
		}

		/// <summary>
		/// 从对象实体中填充数据
		/// </summary>
		/// <param name="dataRow"></param>
		public void Fill( DataRow dataRow )
		{
			// Every line here uses one pattern: Columns[name] returns null when the table has no
			// such column, and the field then gets a default instead of the row indexer throwing;
			// otherwise the column value goes through Convert. A row from a query selecting only
			// tid and title yields those two from the data and 0 for fid, iconid and the other
			// absent integer columns. A present integer column holding DBNull makes
			// Convert.ToInt32 throw InvalidCastException, and a value above Int32.MaxValue throws
			// OverflowException.
			_tid = Convert.ToInt32( ( dataRow.Table.Columns[ "tid" ] == null ) ? (object)0 : dataRow[ "tid" ] );
			_fid = Convert.ToInt32( ( dataRow.Table.Columns[ "fid" ] == null ) ? (object)0 : dataRow[ "fid" ] );
			_iconid = Convert.ToInt32( ( dataRow.Table.Columns[ "iconid" ] == null ) ? (object)0 : dataRow[ "iconid" ] );
			_typeid = Convert.ToInt32( ( dataRow.Table.Columns[ "typeid" ] == null ) ? (object)0 : dataRow[ "typeid" ] );
			_readperm = Convert.ToInt32( ( dataRow.Table.Columns[ "readperm" ] == null ) ? (object)0 : dataRow[ "readperm" ] );
			_price = Convert.ToInt32( ( dataRow.Table.Columns[ "price" ] == null ) ? (object)0 : dataRow[ "price" ] );
			// Absent string columns give string.Empty, and Convert.ToString turns a DBNull value
			// into an empty string as well, so the string fields are not null after this method
			// returns.
			_poster = Convert.ToString( ( dataRow.Table.Columns[ "poster" ] == null ) ? string.Empty : dataRow[ "poster" ] );
			_posterid = Convert.ToInt32( ( dataRow.Table.Columns[ "posterid" ] == null ) ? (object)0 : dataRow[ "posterid" ] );
			_title = Convert.ToString( ( dataRow.Table.Columns[ "title" ] == null ) ? string.Empty : dataRow[ "title" ] );
			_attention = Convert.ToInt32( ( dataRow.Table.Columns[ "attention" ] == null ) ? (object)0 : dataRow[ "attention" ] );
			// Absent date columns fall back to DateTime.MinValue. Unlike the string case, a DBNull
			// value here makes Convert.ToDateTime throw InvalidCastException, and a string value
			// is parsed using the current culture.
			_postdatetime = Convert.ToDateTime( ( dataRow.Table.Columns[ "postdatetime" ] == null ) ? DateTime.MinValue : dataRow[ "postdatetime" ] );
			_lastpost = Convert.ToDateTime( ( dataRow.Table.Columns[ "lastpost" ] == null ) ? DateTime.MinValue : dataRow[ "lastpost" ] );
			_lastpostid = Convert.ToInt32( ( dataRow.Table.Columns[ "lastpostid" ] == null ) ? (object)0 : dataRow[ "lastpostid" ] );
			_lastposter = Convert.ToString( ( dataRow.Table.Columns[ "lastposter" ] == null ) ? string.Empty : dataRow[ "lastposter" ] );
			_lastposterid = Convert.ToInt32( ( dataRow.Table.Columns[ "lastposterid" ] == null ) ? (object)0 : dataRow[ "lastposterid" ] );
			_views = Convert.ToInt32( ( dataRow.Table.Columns[ "views" ] == null ) ? (object)0 : dataRow[ "views" ] );
			_replies = Convert.ToInt32( ( dataRow.Table.Columns[ "replies" ] == null ) ? (object)0 : dataRow[ "replies" ] );
			_displayorder = Convert.ToInt32( ( dataRow.Table.Columns[ "displayorder" ] == null ) ? (object)0 : dataRow[ "displayorder" ] );
			_highlight = Convert.ToString( ( dataRow.Table.Columns[ "highlight" ] == null ) ? string.Empty : dataRow[ "highlight" ] );
			_digest = Convert.ToInt32( ( dataRow.Table.Columns[ "digest" ] == null ) ? (object)0 : dataRow[ "digest" ] );
			_rate = Convert.ToInt32( ( dataRow.Table.Columns[ "rate" ] == null ) ? (object)0 : dataRow[ "rate" ] );
			_hide = Convert.ToInt32( ( dataRow.Table.Columns[ "hide" ] == null ) ? (object)0 : dataRow[ "hide" ] );
			_attachment = Convert.ToInt32( ( dataRow.Table.Columns[ "attachment" ] == null ) ? (object)0 : dataRow[ "attachment" ] );
			_moderated = Convert.ToInt32( ( dataRow.Table.Columns[ "moderated" ] == null ) ? (object)0 : dataRow[ "moderated" ] );
			_closed = Convert.ToInt32( ( dataRow.Table.Columns[ "closed" ] == null ) ? (object)0 : dataRow[ "closed" ] );
			_magic = Convert.ToInt32( ( dataRow.Table.Columns[ "magic" ] == null ) ? (object)0 : dataRow[ "magic" ] );
			_identify = Convert.ToInt32( ( dataRow.Table.Columns[ "identify" ] == null ) ? (object)0 : dataRow[ "identify" ] );
			_special = Convert.ToInt32( ( dataRow.Table.Columns[ "special" ] == null ) ? (object)0 : dataRow[ "special" ] );
		}

		/// <summary>
		/// 从对象实体中填充数据
		/// </summary>
		/// <param name="SrcObject"></param>
		public void Fill( Dnt_topicsDetailsBase SrcObject )
		{
			// Copies field by field through the source's properties. Every value is either a value
			// type or an immutable string, so later changes to either object do not affect the
			// other. A null source throws NullReferenceException on this first line before any
			// field changes.
			_tid = SrcObject.tid;
			_fid = SrcObject.fid;
			_iconid = SrcObject.iconid;
			_typeid = SrcObject.typeid;
			_readperm = SrcObject.readperm;
			_price = SrcObject.price;
			_poster = SrcObject.poster;
			_posterid = SrcObject.posterid;
			_title = SrcObject.title;
			_attention = SrcObject.attention;
			_postdatetime = SrcObject.postdatetime;
			_lastpost = SrcObject.lastpost;
			_lastpostid = SrcObject.lastpostid;
			_lastposter = SrcObject.lastposter;
			_lastposterid = SrcObject.lastposterid;
			_views = SrcObject.views;
			_replies = SrcObject.replies;
			_displayorder = SrcObject.displayorder;
			_highlight = SrcObject.highlight;
			_digest = SrcObject.digest;
			_rate = SrcObject.rate;
			_hide = SrcObject.hide;
			_attachment = SrcObject.attachment;
			_moderated = SrcObject.moderated;
			_closed = SrcObject.closed;
			_magic = SrcObject.magic;
			_identify = SrcObject.identify;
			_special = SrcObject.special;
		}


		/// <summary> 
		/// default null constructor
		/// </summary> 
		public Dnt_topicsDetailsBase()
		{
		}
		// Constructor with fields
		/// <summary> 
		/// Constructor with fields
		/// </summary> 
		public Dnt_topicsDetailsBase(
			int fid,
			int iconid,
			int typeid,
			int readperm,
			int price,
			string poster,
			int posterid,
			string title,
			int attention,
			DateTime postdatetime,
			DateTime lastpost,
			int lastpostid,
			string lastposter,
			int lastposterid,
			int views,
			int replies,
			int displayorder,
			string highlight,
			int digest,
			int rate,
			int hide,
			int attachment,
			int moderated,
			int closed,
			int magic,
			int identify,
			int special)
		{
			// As in the matching Fill, tid names the property, read before any assignment, so _tid
			// keeps its default of 0. An object built with this constructor has tid 0 until the
			// property is set or another Fill runs.
			_tid = tid;
			_fid = fid;
			_iconid = iconid;
			_typeid = typeid;
			_readperm = readperm;
			_price = price;
			_poster = poster;
			_posterid = posterid;
			_title = title;
			_attention = attention;
			_postdatetime = postdatetime;
			_lastpost = lastpost;
			_lastpostid = lastpostid;
			_lastposter = lastposter;
			_lastposterid = lastposterid;
			_views = views;
			_replies = replies;
			_displayorder = displayorder;
			_highlight = highlight;
			_digest = digest;
			_rate = rate;
			_hide = hide;
			_attachment = attachment;
			_moderated = moderated;
			_closed = closed;
			_magic = magic;
			_identify = identify;
			_special = special;
		}
		// Constructor with fields
		/// <summary> 
		/// Constructor with fields
		/// </summary> 
		public Dnt_topicsDetailsBase(
			int tid,
			int fid,
			int iconid,
			int typeid,
			int readperm,
			int price,
			string poster,
			int posterid,
			string title,
			int attention,
			DateTime postdatetime,
			DateTime lastpost,
			int lastpostid,
			string lastposter,
			int lastposterid,
			int views,
			int replies,
			int displayorder,
			string highlight,
			int digest,
			int rate,
			int hide,
			int attachment,
			int moderated,
			int closed,
			int magic,
			int identify,
			int special)
		{
			// These are the same assignments as the full Fill overload, written out again rather
			// than calling it, so a field added to the class has to be assigned in both places.
			_tid = tid;
			_fid = fid;
			_iconid = iconid;
			_typeid = typeid;
			_readperm = readperm;
			_price = price;
			_poster = poster;
			_posterid = posterid;
			_title = title;
			_attention = attention;
			_postdatetime = postdatetime;
			_lastpost = lastpost;
			_lastpostid = lastpostid;
			_lastposter = lastposter;
			_lastposterid = lastposterid;
			_views = views;
			_replies = replies;
			_displayorder = displayorder;
			_highlight = highlight;
			_digest = digest;
			_rate = rate;
			_hide = hide;
			_attachment = attachment;
			_moderated = moderated;
			_closed = closed;
			_magic = magic;
			_identify = identify;
			_special = special;
		}

		/// <summary> 
		/// Constructor with fields
		/// </summary> 
		public Dnt_topicsDetailsBase( DataRow dataRow )
		{
			// Delegates to Fill(DataRow), so absent columns give 0, empty strings or
			// DateTime.MinValue. Any conversion exception from that method escapes the constructor
			// and no object is produced.
			Fill( dataRow );
		}

		/// <summary> 
		/// 从对象实体中复制构造本类实体对象
		/// </summary> 
		public Dnt_topicsDetailsBase( Dnt_topicsDetailsBase SrcObject )
		{
			// Delegates to Fill with the source instance, producing a separate object with the
			// same tid and all other values; passing null throws from inside Fill.
			Fill( SrcObject );
		}
	}
}
