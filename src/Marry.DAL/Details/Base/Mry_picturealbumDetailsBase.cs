/*
 * Holds one album record as seven protected fields with pass-through properties and follows the
 * same filling pattern as the other details bases. Data comes in as loose arguments with or
 * without albumid, as a DataRow with per-column defaults, or as a copy of another instance.
 * Constructors forward to the same assignments or to Fill, so construction and refilling give
 * identical state.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	/// <summary>
	/// 相册基本信息表详细信息基类(与相关表或视图的字段一一映射)
	/// </summary>
	[Serializable]
	public class Mry_picturealbumDetailsBase
	{
		#region 字段

		/// <summary>
		/// 相册ID
		/// </summary>
		protected Int32 _albumid;

		/// <summary>
		/// 分类ID
		/// </summary>
		protected Int32 _pcid;

		/// <summary>
		/// 用户ID
		/// </summary>
		protected Int32 _cid;

		/// <summary>
		/// 相册名称
		/// </summary>
		protected String _albumname;

		/// <summary>
		/// 相回图片数
		/// </summary>
		protected Int32 _piccount;

		/// <summary>
		/// 相册点击数
		/// </summary>
		protected Int32 _clicks;

		/// <summary>
		/// 相册封面
		/// </summary>
		protected String _picurl;

		#endregion 字段

		#region 属性

		/// <summary>
		/// 相册ID
		/// </summary>
		public Int32 albumid
		{
			set { _albumid = value; }
			get { return _albumid; }
		}

		/// <summary>
		/// 分类ID
		/// </summary>
		public Int32 pcid
		{
			set { _pcid = value; }
			get { return _pcid; }
		}

		/// <summary>
		/// 用户ID
		/// </summary>
		public Int32 cid
		{
			set { _cid = value; }
			get { return _cid; }
		}

		/// <summary>
		/// 相册名称
		/// </summary>
		public String albumname
		{
			set { _albumname = value; }
			get { return _albumname; }
		}

		/// <summary>
		/// 相回图片数
		/// </summary>
		public Int32 piccount
		{
			set { _piccount = value; }
			get { return _piccount; }
		}

		/// <summary>
		/// 相册点击数
		/// </summary>
		public Int32 clicks
		{
			set { _clicks = value; }
			get { return _clicks; }
		}

		/// <summary>
		/// 相册封面
		/// </summary>
		public String picurl
		{
			set { _picurl = value; }
			get { return _picurl; }
		}

		#endregion 属性

		#region 方法

		/// <summary>
		/// 相册基本信息表Fill方法
		/// </summary>
		public void Fill(Int32 pcid,Int32 cid,String albumname,Int32 piccount,Int32 clicks,String picurl)
		{
			// This overload has no albumid parameter, so albumid is the property and _albumid is
			// assigned to itself; the existing id is kept while the other six fields are replaced.
			this._albumid = albumid;
			this._pcid = pcid;
			this._cid = cid;
			this._albumname = albumname;
			this._piccount = piccount;
			this._clicks = clicks;
			this._picurl = picurl;
		}

		/// <summary>
		/// 相册基本信息表Fill方法
		/// </summary>
		public void Fill(Int32 albumid,Int32 pcid,Int32 cid,String albumname,Int32 piccount,Int32 clicks,String picurl)
		{
			this._albumid = albumid;
			this._pcid = pcid;
			this._cid = cid;
			this._albumname = albumname;
			this._piccount = piccount;
			this._clicks = clicks;
			this._picurl = picurl;
		}

		/// <summary>
		/// 相册基本信息表Fill方法
		/// </summary>
		public void Fill(System.Data.DataRow dataRow)
		{
			// A column absent from the row's table falls back to 0 or "". For example, a row
			// selected without piccount leaves _piccount at 0. A present column holding DBNull
			// makes Convert.ToInt32 throw, whereas Convert.ToString turns DBNull into an empty
			// string, so only the two string fields tolerate DBNull.
			this._albumid = Convert.ToInt32((dataRow.Table.Columns["albumid"] == null) ? 0 : dataRow["albumid"]);
			this._pcid = Convert.ToInt32((dataRow.Table.Columns["pcid"] == null) ? 0 : dataRow["pcid"]);
			this._cid = Convert.ToInt32((dataRow.Table.Columns["cid"] == null) ? 0 : dataRow["cid"]);
			this._albumname = Convert.ToString((dataRow.Table.Columns["albumname"] == null) ? "" : dataRow["albumname"]);
			this._piccount = Convert.ToInt32((dataRow.Table.Columns["piccount"] == null) ? 0 : dataRow["piccount"]);
			this._clicks = Convert.ToInt32((dataRow.Table.Columns["clicks"] == null) ? 0 : dataRow["clicks"]);
			this._picurl = Convert.ToString((dataRow.Table.Columns["picurl"] == null) ? "" : dataRow["picurl"]);
		}

		/// <summary>
		/// 相册基本信息表Fill方法
		/// </summary>
		public void Fill(Mry_picturealbumDetailsBase SrcObject)
		{
			// Field-by-field copy read through the source's properties; a null SrcObject throws at
			// this first line.
			this._albumid = SrcObject.albumid;
			this._pcid = SrcObject.pcid;
			this._cid = SrcObject.cid;
			this._albumname = SrcObject.albumname;
			this._piccount = SrcObject.piccount;
			this._clicks = SrcObject.clicks;
			this._picurl = SrcObject.picurl;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public Mry_picturealbumDetailsBase()
		{
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public Mry_picturealbumDetailsBase(Int32 pcid,Int32 cid,String albumname,Int32 piccount,Int32 clicks,String picurl)
		{
			// Here albumid is the property of the new object, so _albumid stays 0.
			this._albumid = albumid;
			this._pcid = pcid;
			this._cid = cid;
			this._albumname = albumname;
			this._piccount = piccount;
			this._clicks = clicks;
			this._picurl = picurl;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public Mry_picturealbumDetailsBase(Int32 albumid,Int32 pcid,Int32 cid,String albumname,Int32 piccount,Int32 clicks,String picurl)
		{
			this._albumid = albumid;
			this._pcid = pcid;
			this._cid = cid;
			this._albumname = albumname;
			this._piccount = piccount;
			this._clicks = clicks;
			this._picurl = picurl;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="dataRow">数据行对象</param>
		public Mry_picturealbumDetailsBase(System.Data.DataRow dataRow)
		{
			// Delegates to Fill(DataRow), so the missing-column defaults also apply here.
			Fill(dataRow);
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="SrcObject">数据源对象</param>
		public Mry_picturealbumDetailsBase(Mry_picturealbumDetailsBase SrcObject)
		{
			// Delegates to Fill(SrcObject) for a seven-field copy.
			Fill(SrcObject);
		}
		#endregion 方法
	}
}
