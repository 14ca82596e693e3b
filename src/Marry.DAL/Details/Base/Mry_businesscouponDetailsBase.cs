/*
 * Carries one coupon record as a serializable object with a public property over each protected
 * field. It is filled from separate values, from a DataRow or from another instance. The two date
 * fields are stored as given. The DataRow route substitutes defaults for absent columns, so
 * partial query results still load.
 */
using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	[Serializable]
	public class Mry_businesscouponDetailsBase
	{
		protected int _couponid;
		protected int _buid;
		protected DateTime _startdate;
		protected DateTime _enddate;
		protected string _title;
		protected string _picurl;
		protected bool _enabled;

		public int couponid
		{
			set{_couponid=value;}
			get{return _couponid;}
		}
		public int buid
		{
			set{_buid=value;}
			get{return _buid;}
		}
		public DateTime startdate
		{
			set{_startdate=value;}
			get{return _startdate;}
		}
		public DateTime enddate
		{
			set{_enddate=value;}
			get{return _enddate;}
		}
		public string title
		{
			set{_title=value;}
			get{return _title;}
		}
		public string picurl
		{
			set{_picurl=value;}
			get{return _picurl;}
		}
		public bool enabled
		{
			set{_enabled=value;}
			get{return _enabled;}
		}


		/// <summary>
		/// couponid is not a parameter, so its assignment writes the property's current value back,
		/// and the id is left unchanged.
		/// </summary>
		public void Fill(int buid,DateTime startdate,DateTime enddate,string title,string picurl,bool enabled)
		{
			this._couponid = couponid;
			this._buid = buid;
			this._startdate = startdate;
			this._enddate = enddate;
			this._title = title;
			this._picurl = picurl;
			this._enabled = enabled;
		}
		public void Fill(int couponid, int buid,DateTime startdate,DateTime enddate,string title,string picurl,bool enabled)
		{
			this._couponid = couponid;
			this._buid = buid;
			this._startdate = startdate;
			this._enddate = enddate;
			this._title = title;
			this._picurl = picurl;
			this._enabled = enabled;
		}
		public void Fill(DataRow dataRow)
		{
			// A column missing from the row's table is replaced by a default before conversion, so
			// only columns that are present are read from the row.
			this._couponid = Convert.ToInt32(dataRow.Table.Columns["couponid"]==null ? 0 : dataRow["couponid"]);
			this._buid = Convert.ToInt32(dataRow.Table.Columns["buid"]==null ? 0 : dataRow["buid"]);
			// For a missing date column the null reaches Convert.ToDateTime, which returns
			// DateTime.MinValue rather than throwing.
			this._startdate = Convert.ToDateTime(dataRow.Table.Columns["startdate"]==null ? null : dataRow["startdate"]);
			this._enddate = Convert.ToDateTime(dataRow.Table.Columns["enddate"]==null ? null : dataRow["enddate"]);
			this._title = Convert.ToString(dataRow.Table.Columns["title"]==null ? "" : dataRow["title"]);
			this._picurl = Convert.ToString(dataRow.Table.Columns["picurl"]==null ? "" : dataRow["picurl"]);
			// The boxed int 0 converts to false, so without an enabled column the enabled flag is
			// false.
			this._enabled = Convert.ToBoolean(dataRow.Table.Columns["enabled"]==null ? 0 : dataRow["enabled"]);
		}
		/// <summary>
		/// Copies field by field through the source's properties. String references are shared, and
		/// the DateTime values are copied.
		/// </summary>
		public void Fill(Mry_businesscouponDetailsBase SrcObject)
		{
			this._couponid = SrcObject.couponid;
			this._buid = SrcObject.buid;
			this._startdate = SrcObject.startdate;
			this._enddate = SrcObject.enddate;
			this._title = SrcObject.title;
			this._picurl = SrcObject.picurl;
			this._enabled = SrcObject.enabled;
		}

		/// <summary>
		/// 无参数的初始化构造函数
		/// </summary>
		public Mry_businesscouponDetailsBase()
		{
		}
		/// <summary>
		/// A new object starts with couponid 0, and this constructor keeps it at 0 because couponid
		/// is not a parameter.
		/// </summary>
		public Mry_businesscouponDetailsBase(int buid, DateTime startdate, DateTime enddate, string title, string picurl, bool enabled)
		{
			this._couponid = couponid;
			this._buid = buid;
			this._startdate = startdate;
			this._enddate = enddate;
			this._title = title;
			this._picurl = picurl;
			this._enabled = enabled;
		}
		public Mry_businesscouponDetailsBase(int couponid, int buid, DateTime startdate, DateTime enddate, string title, string picurl, bool enabled)
		{
			this._couponid = couponid;
			this._buid = buid;
			this._startdate = startdate;
			this._enddate = enddate;
			this._title = title;
			this._picurl = picurl;
			this._enabled = enabled;
		}
		/// <summary>
		/// 通过DataRow初始化一个Mry_businesscouponDetails对象
		/// </summary>
		public Mry_businesscouponDetailsBase(DataRow dataRow)
		{
			this.Fill(dataRow);
		}
		public Mry_businesscouponDetailsBase(Mry_businesscouponDetailsBase SrcObject)
		{
			this.Fill(SrcObject);
		}
	}
}
