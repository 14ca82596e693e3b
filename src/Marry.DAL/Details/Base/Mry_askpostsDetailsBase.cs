/*
 * Holds one question-post record as eleven protected fields behind plain get/set properties, so
 * subclasses such as Mry_askpostsDetails can reach the fields directly. Values arrive through four
 * Fill overloads: loose arguments with or without the id, a DataRow whose missing columns fall
 * back to defaults, or another instance copied field by field. The non-default constructors
 * forward to the same assignments or to Fill, so a newly built object and a refilled one end in
 * the same state. The class is marked Serializable, and every field type here is serializable too.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	/// <summary>
	/// 疑难问题信息表详细信息基类(与相关表或视图的字段一一映射)
	/// </summary>
	[Serializable]
	public class Mry_askpostsDetailsBase
	{
		#region 字段

		/// <summary>
		/// 问题ID
		/// </summary>
		protected Int32 _postid;

		/// <summary>
		/// 问题分类
		/// </summary>
		protected Int32 _topcid;

		/// <summary>
		/// 提问者UID
		/// </summary>
		protected Int32 _uid;

		/// <summary>
		/// 提问者名称
		/// </summary>
		protected String _asker;

		/// <summary>
		/// 问题描述
		/// </summary>
		protected String _content;

		/// <summary>
		/// 补充描述
		/// </summary>
		protected String _appendcontent;

		/// <summary>
		/// 提问时间
		/// </summary>
		protected DateTime _askdate;

		/// <summary>
		/// 问题是否解决
		/// </summary>
		protected Boolean _isaccept;

		/// <summary>
		/// 是否匿名
		/// </summary>
		protected Boolean _isanonymity;

		/// <summary>
		/// 是否由系统自动创建
		/// </summary>
		protected Boolean _issysget;

		/// <summary>
		/// 推荐次数
		/// </summary>
		protected Int32 _recommands;

		#endregion 字段

		#region 属性

		/// <summary>
		/// 问题ID
		/// </summary>
		public Int32 postid
		{
			// Every property passes straight through to its field with no checks, so null strings,
			// negative counts or any date are stored exactly as given.
			set { _postid = value; }
			get { return _postid; }
		}

		/// <summary>
		/// 问题分类
		/// </summary>
		public Int32 topcid
		{
			set { _topcid = value; }
			get { return _topcid; }
		}

		/// <summary>
		/// 提问者UID
		/// </summary>
		public Int32 uid
		{
			set { _uid = value; }
			get { return _uid; }
		}

		/// <summary>
		/// 提问者名称
		/// </summary>
		public String asker
		{
			set { _asker = value; }
			get { return _asker; }
		}

		/// <summary>
		/// 问题描述
		/// </summary>
		public String content
		{
			set { _content = value; }
			get { return _content; }
		}

		/// <summary>
		/// 补充描述
		/// </summary>
		public String appendcontent
		{
			set { _appendcontent = value; }
			get { return _appendcontent; }
		}

		/// <summary>
		/// 提问时间
		/// </summary>
		public DateTime askdate
		{
			set { _askdate = value; }
			get { return _askdate; }
		}

		/// <summary>
		/// 问题是否解决
		/// </summary>
		public Boolean isaccept
		{
			set { _isaccept = value; }
			get { return _isaccept; }
		}

		/// <summary>
		/// 是否匿名
		/// </summary>
		public Boolean isanonymity
		{
			set { _isanonymity = value; }
			get { return _isanonymity; }
		}

		/// <summary>
		/// 是否由系统自动创建
		/// </summary>
		public Boolean issysget
		{
			set { _issysget = value; }
			get { return _issysget; }
		}

		/// <summary>
		/// 推荐次数
		/// </summary>
		public Int32 recommands
		{
			set { _recommands = value; }
			get { return _recommands; }
		}

		#endregion 属性

		#region 方法

		/// <summary>
		/// 疑难问题信息表Fill方法
		/// </summary>
		public void Fill(Int32 topcid,Int32 uid,String asker,String content,String appendcontent,DateTime askdate,Boolean isaccept,Boolean isanonymity,Boolean issysget,Int32 recommands)
		{
			// This overload has no parameter named postid, so postid resolves to the property and
			// the line assigns _postid to itself; the object's current id therefore survives the
			// refill unchanged.
			this._postid = postid;
			this._topcid = topcid;
			this._uid = uid;
			this._asker = asker;
			this._content = content;
			this._appendcontent = appendcontent;
			this._askdate = askdate;
			this._isaccept = isaccept;
			this._isanonymity = isanonymity;
			this._issysget = issysget;
			this._recommands = recommands;
		}

		/// <summary>
		/// 疑难问题信息表Fill方法
		/// </summary>
		public void Fill(Int32 postid,Int32 topcid,Int32 uid,String asker,String content,String appendcontent,DateTime askdate,Boolean isaccept,Boolean isanonymity,Boolean issysget,Int32 recommands)
		{
			this._postid = postid;
			this._topcid = topcid;
			this._uid = uid;
			this._asker = asker;
			this._content = content;
			this._appendcontent = appendcontent;
			this._askdate = askdate;
			this._isaccept = isaccept;
			this._isanonymity = isanonymity;
			this._issysget = issysget;
			this._recommands = recommands;
		}

		/// <summary>
		/// 疑难问题信息表Fill方法
		/// </summary>
		public void Fill(System.Data.DataRow dataRow)
		{
			// Columns[name] returns null when the row's table lacks that column, so a row from a
			// partial SELECT still fills: a missing int becomes 0, a missing string "" and a
			// missing bool false. A column that is present but holds DBNull behaves differently:
			// Convert.ToString turns DBNull into an empty string, but Convert.ToInt32 and
			// Convert.ToBoolean throw on it, so numeric and bit columns that reach here need real
			// values.
			this._postid = Convert.ToInt32((dataRow.Table.Columns["postid"] == null) ? 0 : dataRow["postid"]);
			this._topcid = Convert.ToInt32((dataRow.Table.Columns["topcid"] == null) ? 0 : dataRow["topcid"]);
			this._uid = Convert.ToInt32((dataRow.Table.Columns["uid"] == null) ? 0 : dataRow["uid"]);
			this._asker = Convert.ToString((dataRow.Table.Columns["asker"] == null) ? "" : dataRow["asker"]);
			this._content = Convert.ToString((dataRow.Table.Columns["content"] == null) ? "" : dataRow["content"]);
			this._appendcontent = Convert.ToString((dataRow.Table.Columns["appendcontent"] == null) ? "" : dataRow["appendcontent"]);
			// Here the fallback is null, and Convert.ToDateTime turns a null object into
			// DateTime.MinValue, so a missing askdate column gives that minimum date instead of an
			// exception.
			this._askdate = Convert.ToDateTime((dataRow.Table.Columns["askdate"] == null) ? null : dataRow["askdate"]);
			// Convert.ToBoolean accepts the bool that a bit column yields and also numeric values,
			// where 0 gives false and any non-zero value such as 1 gives true.
			this._isaccept = Convert.ToBoolean((dataRow.Table.Columns["isaccept"] == null) ? false : dataRow["isaccept"]);
			this._isanonymity = Convert.ToBoolean((dataRow.Table.Columns["isanonymity"] == null) ? false : dataRow["isanonymity"]);
			this._issysget = Convert.ToBoolean((dataRow.Table.Columns["issysget"] == null) ? false : dataRow["issysget"]);
			this._recommands = Convert.ToInt32((dataRow.Table.Columns["recommands"] == null) ? 0 : dataRow["recommands"]);
		}

		/// <summary>
		/// 疑难问题信息表Fill方法
		/// </summary>
		public void Fill(Mry_askpostsDetailsBase SrcObject)
		{
			// Copies each of the eleven values through the source's properties. Strings end up
			// shared between both objects, which is harmless because strings are immutable. A null
			// SrcObject throws NullReferenceException on this first line.
			this._postid = SrcObject.postid;
			this._topcid = SrcObject.topcid;
			this._uid = SrcObject.uid;
			this._asker = SrcObject.asker;
			this._content = SrcObject.content;
			this._appendcontent = SrcObject.appendcontent;
			this._askdate = SrcObject.askdate;
			this._isaccept = SrcObject.isaccept;
			this._isanonymity = SrcObject.isanonymity;
			this._issysget = SrcObject.issysget;
			this._recommands = SrcObject.recommands;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public Mry_askpostsDetailsBase()
		{
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public Mry_askpostsDetailsBase(Int32 topcid,Int32 uid,String asker,String content,String appendcontent,DateTime askdate,Boolean isaccept,Boolean isanonymity,Boolean issysget,Int32 recommands)
		{
			// As in the matching Fill, postid here is the property, so on a new object _postid
			// stays at its default of 0.
			this._postid = postid;
			this._topcid = topcid;
			this._uid = uid;
			this._asker = asker;
			this._content = content;
			this._appendcontent = appendcontent;
			this._askdate = askdate;
			this._isaccept = isaccept;
			this._isanonymity = isanonymity;
			this._issysget = issysget;
			this._recommands = recommands;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public Mry_askpostsDetailsBase(Int32 postid,Int32 topcid,Int32 uid,String asker,String content,String appendcontent,DateTime askdate,Boolean isaccept,Boolean isanonymity,Boolean issysget,Int32 recommands)
		{
			this._postid = postid;
			this._topcid = topcid;
			this._uid = uid;
			this._asker = asker;
			this._content = content;
			this._appendcontent = appendcontent;
			this._askdate = askdate;
			this._isaccept = isaccept;
			this._isanonymity = isanonymity;
			this._issysget = issysget;
			this._recommands = recommands;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="dataRow">数据行对象</param>
		public Mry_askpostsDetailsBase(System.Data.DataRow dataRow)
		{
			// Reuses Fill(DataRow), so the same missing-column defaults and DBNull rules apply at
			// construction.
			Fill(dataRow);
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="SrcObject">数据源对象</param>
		public Mry_askpostsDetailsBase(Mry_askpostsDetailsBase SrcObject)
		{
			// Delegates to Fill(SrcObject), giving a field-by-field copy of the source.
			Fill(SrcObject);
		}
		#endregion 方法
	}
}
