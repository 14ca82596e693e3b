/*
 * Holds one picture record (id, album id, name, click count, URL) and fills it from separate
 * values, a DataRow or another instance; the DataRow and copy constructors call the matching Fill,
 * so both routes convert identically.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	///<summary>
	///说明：系统自动生成
	///</summary>
	[Serializable]
	public class Mry_picturephotoDetailsBase
	{
		#region 成员变量
		///<summary>
		///图片编号
		///</summary>
		protected int _picid;
		///<summary>
		///相册编号
		///</summary>
		protected int _albumid;
		///<summary>
		///图片名称
		///</summary>
		protected string _picname;
		///<summary>
		///点击数
		///</summary>
		protected int _clicks;
		///<summary>
		///图片URL
		///</summary>
		protected string _picurl;
		#endregion

		#region 公开属性
		///<summary>
		///图片编号
		///</summary>
		public int picid
		{
			set{_picid=value;}
			get{return _picid;}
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
		///图片名称
		///</summary>
		public string picname
		{
			set{_picname=value;}
			get{return _picname;}
		}
		///<summary>
		///点击数
		///</summary>
		public int clicks
		{
			set{_clicks=value;}
			get{return _clicks;}
		}
		///<summary>
		///图片URL
		///</summary>
		public string picurl
		{
			set{_picurl=value;}
			get{return _picurl;}
		}
		#endregion

		#region 方法
		#region 数据赋值
		/// <summary>
		///数据赋值
		///</summary>
		public void Fill(int albumid, string picname, int clicks, string picurl)
		{
			// picid here is the property, not a parameter, so _picid is assigned to itself and
			// keeps its existing value.
			_picid=picid;
			_albumid=albumid;
			_picname=picname;
			_clicks=clicks;
			_picurl=picurl;
		}

		/// <summary>
		///数据赋值
		///</summary>
		public void Fill(int picid, int albumid, string picname, int clicks, string picurl)
		{
			_picid=picid;
			_albumid=albumid;
			_picname=picname;
			_clicks=clicks;
			_picurl=picurl;
		}

		/// <summary>
		///使用数据行赋值
		///</summary>
		public void Fill(DataRow dataRow)
		{
			// A column missing from the row's table gives 0 or an empty string; a present column
			// holding DBNull gives an empty string for text but makes Convert.ToInt32 throw
			// InvalidCastException.
			_picid=Convert.ToInt32(dataRow.Table.Columns["picid"]==null?0:dataRow["picid"]);
			_albumid=Convert.ToInt32(dataRow.Table.Columns["albumid"]==null?0:dataRow["albumid"]);
			_picname=Convert.ToString(dataRow.Table.Columns["picname"]==null?"":dataRow["picname"]);
			_clicks=Convert.ToInt32(dataRow.Table.Columns["clicks"]==null?0:dataRow["clicks"]);
			_picurl=Convert.ToString(dataRow.Table.Columns["picurl"]==null?"":dataRow["picurl"]);
		}

		/// <summary>
		///使用已有对象赋值
		///</summary>
		public void Fill(Mry_picturephotoDetailsBase SrcObject)
		{
			// A null SrcObject throws on the first property read, before any field changes.
			_picid=SrcObject.picid;
			_albumid=SrcObject.albumid;
			_picname=SrcObject.picname;
			_clicks=SrcObject.clicks;
			_picurl=SrcObject.picurl;
		}
		#endregion
		#endregion

		#region 构造函数
		/// <summary>
		/// Leaves picid, albumid and clicks at 0 and both strings null.
		/// </summary>
		public Mry_picturephotoDetailsBase()
		{
		}
		/// <summary>
		///一般构造方法。除自增主键和自动加载的字段，其它字段也不存在默认值。
		///</summary>
		public Mry_picturephotoDetailsBase(int albumid, string picname, int clicks, string picurl)
		{
			// On a new object _picid stays 0 here, because picid reads the not-yet-set property.
			_picid=picid;
			_albumid=albumid;
			_picname=picname;
			_clicks=clicks;
			_picurl=picurl;
		}

		/// <summary>
		///全字段的构造方法。除自增主键和自动加载的字段，其它字段也不存在默认值。
		///</summary>
		public Mry_picturephotoDetailsBase(int picid, int albumid, string picname, int clicks, string picurl)
		{
			_picid=picid;
			_albumid=albumid;
			_picname=picname;
			_clicks=clicks;
			_picurl=picurl;
		}

		/// <summary>
		///使用数据行构造
		///</summary>
		public Mry_picturephotoDetailsBase(DataRow dataRow)
		{
			// Shares the missing-column defaults and DBNull behaviour of Fill(DataRow).
			Fill(dataRow);
		}

		/// <summary>
		///使用已有对象构造
		///</summary>
		public Mry_picturephotoDetailsBase(Mry_picturephotoDetailsBase SrcObject)
		{
			Fill(SrcObject);
		}
		#endregion
	}
}
