/*
 * Holds one news comment as a serializable object with a field and property per column. It can be
 * filled from loose values with or without the key, from a DataRow, or by copying another
 * instance. The constructors either repeat the Fill assignments or delegate to the matching Fill,
 * so both paths leave the same state. Values are stored as given, with no validation.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	/// <summary>
	/// 婚礼资讯评论，对应数据表为 mry_newscomment 的实体类（Details），表结构如下
	///
	/// 字段名	类型	约束/必填	缺省	备注
	/// commentid	int	primary key	自动编号	主题ID
	/// newsid	int		0	咨询ID
	/// bbsuid	int		0	发帖人ID
	/// postname	nvarchar(20)		无	发帖人
	/// content	nvarchar((20,000)		无	评论内容
	/// postdate	datetime		getDate	发帖时间
	/// ip	nvarchar(15)		无	发帖人IP来源
	/// </summary>
	[Serializable]
	public class Mry_newscommentDetailsBase
	{
		/// <summary>
		/// Subclasses can set these protected fields directly; a new instance starts with 0, null
		/// strings and DateTime.MinValue.
		/// </summary>
		protected Int32 _commentid ; //主题ID
		protected Int32 _newsid ; //咨询ID
		protected Int32 _bbsuid ; //发帖人ID
		protected String _postname ; //发帖人
		protected String _content ; //评论内容
		protected DateTime _postdate ; //发帖时间
		protected String _ip ; //发帖人IP来源

		public Int32 commentid //主题ID
		{
			get { return _commentid; }
			set { _commentid = value; }
		}
		public Int32 newsid //咨询ID
		{
			get { return _newsid; }
			set { _newsid = value; }
		}
		public Int32 bbsuid //发帖人ID
		{
			get { return _bbsuid; }
			set { _bbsuid = value; }
		}
		public String postname //发帖人
		{
			get { return _postname; }
			set { _postname = value; }
		}
		public String content //评论内容
		{
			get { return _content; }
			set { _content = value; }
		}
		public DateTime postdate //发帖时间
		{
			get { return _postdate; }
			set { _postdate = value; }
		}
		public String ip //发帖人IP来源
		{
			get { return _ip; }
			set { _ip = value; }
		}

		/// <summary>
		/// Sets every column except the key, so _commentid keeps its current value, which is 0 on a
		/// freshly constructed object; the seven-argument overload sets it too.
		/// </summary>
		public void Fill(Int32 newsid, Int32 bbsuid, String postname, String content, DateTime postdate, String ip)
		{
			//注意，这里没有给主键赋值，请确认后给实体主键赋值，否则无法将正确实体保存到数据库中
			this._newsid = newsid;
			this._bbsuid = bbsuid;
			this._postname = postname;
			this._content = content;
			this._postdate = postdate;
			this._ip = ip;
		}

		public void Fill(Int32 commentid, Int32 newsid, Int32 bbsuid, String postname, String content, DateTime postdate, String ip)
		{
			this._commentid = commentid;
			this._newsid = newsid;
			this._bbsuid = bbsuid;
			this._postname = postname;
			this._content = content;
			this._postdate = postdate;
			this._ip = ip;
		}

		public void Fill(DataRow dataRow)
		{
			// A column is read only if the row's table has it, and a missing column gives 0 or an
			// empty string. A present column holding DBNull throws InvalidCastException in
			// Convert.ToInt32, while Convert.ToString turns DBNull into an empty string.
			this._commentid = Convert.ToInt32(dataRow.Table.Columns["commentid"] == null ? 0 : dataRow["commentid"]);
			this._newsid = Convert.ToInt32(dataRow.Table.Columns["newsid"] == null ? 0 : dataRow["newsid"]);
			this._bbsuid = Convert.ToInt32(dataRow.Table.Columns["bbsuid"] == null ? 0 : dataRow["bbsuid"]);
			this._postname = Convert.ToString(dataRow.Table.Columns["postname"] == null ? "" : dataRow["postname"]);
			this._content = Convert.ToString(dataRow.Table.Columns["content"] == null ? "" : dataRow["content"]);
			// The null branch is typed object, so an absent postdate column yields
			// DateTime.MinValue; DBNull in a present column throws instead.
			this._postdate = Convert.ToDateTime(dataRow.Table.Columns["postdate"] == null ? null : dataRow["postdate"]);
			this._ip = Convert.ToString(dataRow.Table.Columns["ip"] == null ? "" : dataRow["ip"]);
		}

		public void Fill(Mry_newscommentDetailsBase SrcObject)
		{
			// Reads through the source's properties; a null source throws NullReferenceException.
			this._commentid = SrcObject.commentid;
			this._newsid = SrcObject.newsid;
			this._bbsuid = SrcObject.bbsuid;
			this._postname = SrcObject.postname;
			this._content = SrcObject.content;
			this._postdate = SrcObject.postdate;
			this._ip = SrcObject.ip;
		}

		public Mry_newscommentDetailsBase()
		{
		}

		public Mry_newscommentDetailsBase(Int32 newsid, Int32 bbsuid, String postname, String content, DateTime postdate, String ip)
		{
			//注意，这里没有给主键赋值，请确认后给实体主键赋值，否则无法将正确实体保存到数据库中
			this._newsid = newsid;
			this._bbsuid = bbsuid;
			this._postname = postname;
			this._content = content;
			this._postdate = postdate;
			this._ip = ip;
		}

		public Mry_newscommentDetailsBase(Int32 commentid, Int32 newsid, Int32 bbsuid, String postname, String content, DateTime postdate, String ip)
		{
			this._commentid = commentid;
			this._newsid = newsid;
			this._bbsuid = bbsuid;
			this._postname = postname;
			this._content = content;
			this._postdate = postdate;
			this._ip = ip;
		}

		public Mry_newscommentDetailsBase(DataRow dataRow)
		{
			Fill(dataRow);
		}

		public Mry_newscommentDetailsBase(Mry_newscommentDetailsBase SrcObject)
		{
			Fill(SrcObject);
		}

	}
}
