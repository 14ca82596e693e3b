using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	/// <summary>
	/// Reserute class, aming to provide simple interality to Reserute:Businessreserve information
	/// </summary>
	[Serializable]
	public class Mry_businessreserveDetailsBase
	{
		/// <summary>
		/// Each field backs the property of the same name. The Fill overloads and constructors
		/// assign the fields directly.
		/// </summary>
		protected int _reserveid;
		protected int _buid;
		protected int _bbsuid;
		protected string _postname;
		protected DateTime _reservedate;
		protected string _tel;
		protected string _memo;
		protected DateTime _postdate;
		protected string _ip;
		protected bool _readed;
		// public Properties Field:
		/// <summary>
		/// 本类对应数据库中businessreserve表中的reserveid字段
		/// </summary>
		public int reserveid
		{
			set{ _reserveid=value;}
			get{return _reserveid;}
		}
		/// <summary>
		/// 本类对应数据库中businessreserve表中的buid字段
		/// </summary>
		public int buid
		{
			set{ _buid=value;}
			get{return _buid;}
		}
		/// <summary>
		/// 本类对应数据库中businessreserve表中的bbsuid字段
		/// </summary>
		public int bbsuid
		{
			set{ _bbsuid=value;}
			get{return _bbsuid;}
		}
		/// <summary>
		/// 本类对应数据库中businessreserve表中的postname字段
		/// </summary>
		public string postname
		{
			set{ _postname=value;}
			get{return _postname;}
		}
		/// <summary>
		/// 本类对应数据库中businessreserve表中的reservedate字段
		/// </summary>
		public DateTime reservedate
		{
			set{ _reservedate=value;}
			get{return _reservedate;}
		}
		/// <summary>
		/// 本类对应数据库中businessreserve表中的tel字段
		/// </summary>
		public string tel
		{
			set{ _tel=value;}
			get{return _tel;}
		}
		/// <summary>
		/// 本类对应数据库中businessreserve表中的memo字段
		/// </summary>
		public string memo
		{
			set{ _memo=value;}
			get{return _memo;}
		}
		/// <summary>
		/// 本类对应数据库中businessreserve表中的postdate字段
		/// </summary>
		public DateTime postdate
		{
			set{ _postdate=value;}
			get{return _postdate;}
		}
		/// <summary>
		/// 本类对应数据库中businessreserve表中的ip字段
		/// </summary>
		public string ip
		{
			set{ _ip=value;}
			get{return _ip;}
		}
		/// <summary>
		/// 本类对应数据库中businessreserve表中的readed字段
		/// </summary>
		public bool readed
		{
			set{ _readed=value;}
			get{return _readed;}
		}
		//Fill方法, 实体类的所有属性:
		/// <summary>
		/// 从对象实体中填充数据
		/// </summary>
		/// <param name="buid"></param>
		/// <param name="bbsuid"></param>
		/// <param name="postname"></param>
		/// <param name="reservedate"></param>
		/// <param name="tel"></param>
		/// <param name="memo"></param>
		/// <param name="postdate"></param>
		/// <param name="ip"></param>
		/// <param name="readed"></param>
		public void Fill(
			int buid,
			int bbsuid,
			string postname,
			DateTime reservedate,
			string tel,
			string memo,
			DateTime postdate,
			string ip,
			bool readed)
		{
			// reserveid is not a parameter here, so this line reads the property back into its own
			// field. The current reserveid is kept, and the other nine fields come from the
			// arguments.
			_reserveid = reserveid;
			_buid = buid;
			_bbsuid = bbsuid;
			_postname = postname;
			_reservedate = reservedate;
			_tel = tel;
			_memo = memo;
			_postdate = postdate;
			_ip = ip;
			_readed = readed;
		}
		//Fill oveload:
		/// <summary>
		/// 从对象实体中填充数据
		/// </summary>
		/// <param name="reserveid"></param>
		/// <param name="buid"></param>
		/// <param name="bbsuid"></param>
		/// <param name="postname"></param>
		/// <param name="reservedate"></param>
		/// <param name="tel"></param>
		/// <param name="memo"></param>
		/// <param name="postdate"></param>
		/// <param name="ip"></param>
		/// <param name="readed"></param>
		public void Fill(
			int reserveid,
			int buid,
			int bbsuid,
			string postname,
			DateTime reservedate,
			string tel,
			string memo,
			DateTime postdate,
			string ip,
			bool readed)
		{
			_reserveid = reserveid;
			_buid = buid;
			_bbsuid = bbsuid;
			_postname = postname;
			_reservedate = reservedate;
			_tel = tel;
			_memo = memo;
			_postdate = postdate;
			_ip = ip;
			_readed = readed;
		}

		/// <summary>
		/// 从对象实体中填充数据
		/// </summary>
		/// <param name="dataRow"></param>
		public void Fill( DataRow dataRow )
		{
			// A column missing from the row loads as 0, an empty string, DateTime.MinValue or
			// false instead of throwing. A present column holding DBNull throws
			// InvalidCastException for the int, DateTime and bool fields, while the string fields
			// become empty.
			_reserveid = Convert.ToInt32( ( dataRow.Table.Columns[ "reserveid" ] == null ) ? (object)0 : dataRow[ "reserveid" ] );
			_buid = Convert.ToInt32( ( dataRow.Table.Columns[ "buid" ] == null ) ? (object)0 : dataRow[ "buid" ] );
			_bbsuid = Convert.ToInt32( ( dataRow.Table.Columns[ "bbsuid" ] == null ) ? (object)0 : dataRow[ "bbsuid" ] );
			_postname = Convert.ToString( ( dataRow.Table.Columns[ "postname" ] == null ) ? string.Empty : dataRow[ "postname" ] );
			_reservedate = Convert.ToDateTime( ( dataRow.Table.Columns[ "reservedate" ] == null ) ? DateTime.MinValue : dataRow[ "reservedate" ] );
			_tel = Convert.ToString( ( dataRow.Table.Columns[ "tel" ] == null ) ? string.Empty : dataRow[ "tel" ] );
			_memo = Convert.ToString( ( dataRow.Table.Columns[ "memo" ] == null ) ? string.Empty : dataRow[ "memo" ] );
			_postdate = Convert.ToDateTime( ( dataRow.Table.Columns[ "postdate" ] == null ) ? DateTime.MinValue : dataRow[ "postdate" ] );
			_ip = Convert.ToString( ( dataRow.Table.Columns[ "ip" ] == null ) ? string.Empty : dataRow[ "ip" ] );
			// Convert.ToBoolean accepts a bool, a number (any nonzero value gives true) or the
			// strings "True"/"False". A missing readed column gives false.
			_readed = Convert.ToBoolean( ( dataRow.Table.Columns[ "readed" ] == null ) ? (object)false : dataRow[ "readed" ] );
		}

		/// <summary>
		/// 从对象实体中填充数据
		/// </summary>
		/// <param name="SrcObject"></param>
		public void Fill( Mry_businessreserveDetailsBase SrcObject )
		{
			// Copies all ten fields, reserveid included. A null SrcObject throws before any field
			// is written.
			_reserveid = SrcObject.reserveid;
			_buid = SrcObject.buid;
			_bbsuid = SrcObject.bbsuid;
			_postname = SrcObject.postname;
			_reservedate = SrcObject.reservedate;
			_tel = SrcObject.tel;
			_memo = SrcObject.memo;
			_postdate = SrcObject.postdate;
			_ip = SrcObject.ip;
			_readed = SrcObject.readed;
		}


		/// <summary> 
		/// default null constructor
		/// </summary> 
		public Mry_businessreserveDetailsBase()
		{
		}
		// Constructor with fields
		/// <summary> 
		/// Constructor with fields
		/// </summary> 
		public Mry_businessreserveDetailsBase(
			int buid,
			int bbsuid,
			string postname,
			DateTime reservedate,
			string tel,
			string memo,
			DateTime postdate,
			string ip,
			bool readed)
		{
			// reserveid is not a parameter, so it keeps its default 0 until set or a full Fill is
			// called.
			_reserveid = reserveid;
			_buid = buid;
			_bbsuid = bbsuid;
			_postname = postname;
			_reservedate = reservedate;
			_tel = tel;
			_memo = memo;
			_postdate = postdate;
			_ip = ip;
			_readed = readed;
		}
		// Constructor with fields
		/// <summary> 
		/// Constructor with fields
		/// </summary> 
		public Mry_businessreserveDetailsBase(
			int reserveid,
			int buid,
			int bbsuid,
			string postname,
			DateTime reservedate,
			string tel,
			string memo,
			DateTime postdate,
			string ip,
			bool readed)
		{
			_reserveid = reserveid;
			_buid = buid;
			_bbsuid = bbsuid;
			_postname = postname;
			_reservedate = reservedate;
			_tel = tel;
			_memo = memo;
			_postdate = postdate;
			_ip = ip;
			_readed = readed;
		}

		/// <summary> 
		/// Constructor with fields
		/// </summary> 
		public Mry_businessreserveDetailsBase( DataRow dataRow )
		{
			// Delegates to Fill(DataRow), with the same defaults and exceptions.
			Fill( dataRow );
		}

		/// <summary> 
		/// 从对象实体中复制构造本类实体对象
		/// </summary> 
		public Mry_businessreserveDetailsBase( Mry_businessreserveDetailsBase SrcObject )
		{
			Fill( SrcObject );
		}
	}
}
