/*
 * Holds one row of person-user data as eleven plain fields behind get/set properties, and is
 * marked [Serializable] so the whole object can be serialized by value. Data enters through the
 * constructors, which either assign their arguments directly or hand the work to the matching Fill
 * overload. As a result, a DataRow or another instance is loaded by the same code whether at
 * construction or later. Fill(DataRow) tolerates columns absent from the row's table by
 * substituting defaults, while Fill(Mry_personuserDetailsBase) copies another instance field by
 * field; the derived Mry_personuserDetails class adds only constructors that forward here.
 */
using System;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using Marry.DAL.Details;

namespace Marry.DAL.Details.Base
{
	/// <summary>
	/// 实体基Mry_personuserDetailsBase
	/// </summary>
	[Serializable]
	public class Mry_personuserDetailsBase
	{
		#region Model
		/// <summary>
		/// The fields are protected, so derived classes can read and write them directly and bypass
		/// the properties; the properties themselves add no checks or conversions.
		/// </summary>
		protected int _puid;
		protected int _bbsuid;
		protected string _face;
		/// <summary>
		/// _engagementdate and _marrydate are DateTime.MinValue until set, and Fill(DataRow) also
		/// leaves them at that value when their columns are missing from the table.
		/// </summary>
		protected DateTime _engagementdate;
		protected DateTime _marrydate;
		/// <summary>
		/// _lastvisits is a string, not a date: Fill(DataRow) reads it with Convert.ToString, so a
		/// non-string column value is turned into text using the current culture.
		/// </summary>
		protected string _lastvisits;
		protected int _picount;
		protected int _albumcount;
		protected int _visits;
		protected string _lastvisitIP;
		protected bool _married;
		

		/// <summary>
		/// 
		/// </summary>
		public int puid
		{
			set{ _puid = value;}
			get{return _puid;}
		}
		/// <summary>
		/// 
		/// </summary>
		public int bbsuid
		{
			set{ _bbsuid = value;}
			get{return _bbsuid;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string face
		{
			set{ _face = value;}
			get{return _face;}
		}
		/// <summary>
		/// 
		/// </summary>
		public DateTime engagementdate
		{
			set{ _engagementdate = value;}
			get{return _engagementdate;}
		}
		/// <summary>
		/// 
		/// </summary>
		public DateTime marrydate
		{
			set{ _marrydate = value;}
			get{return _marrydate;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string lastvisits
		{
			set{ _lastvisits = value;}
			get{return _lastvisits;}
		}
		/// <summary>
		/// 
		/// </summary>
		public int picount
		{
			set{ _picount = value;}
			get{return _picount;}
		}
		/// <summary>
		/// 
		/// </summary>
		public int albumcount
		{
			set{ _albumcount = value;}
			get{return _albumcount;}
		}
		/// <summary>
		/// 
		/// </summary>
		public int visits
		{
			set{ _visits = value;}
			get{return _visits;}
		}
		/// <summary>
		/// 
		/// </summary>
		public string lastvisitIP
		{
			set{ _lastvisitIP = value;}
			get{return _lastvisitIP;}
		}
		/// <summary>
		/// 
		/// </summary>
		public bool married
		{
			set{ _married = value;}
			get{return _married;}
		}
		#endregion Model

		#region Method
		/// <summary>
		/// 重载的填充方法，填充Mry_personuserDetailsInfo对象。
		/// </summary>
		public void Fill(int bbsuid,string face,DateTime engagementdate,DateTime marrydate,string lastvisits,int picount,int albumcount,int visits,string lastvisitIP,bool married)
		{
			_puid=puid;
			_bbsuid=bbsuid;
			_face=face;
			_engagementdate=engagementdate;
			_marrydate=marrydate;
			_lastvisits=lastvisits;
			_picount=picount;
			_albumcount=albumcount;
			_visits=visits;
			_lastvisitIP=lastvisitIP;
			_married=married;
		}

		/// <summary>
		/// 重载的填充方法，填充Mry_personuserDetailsInfo对象。
		/// </summary>
		public void Fill(int puid,int bbsuid,string face,DateTime engagementdate,DateTime marrydate,string lastvisits,int picount,int albumcount,int visits,string lastvisitIP,bool married)
		{
			// Assigns every field, including the puid key, straight from the arguments with no
			// validation or range checks.
			_puid=puid;
			_bbsuid=bbsuid;
			_face=face;
			_engagementdate=engagementdate;
			_marrydate=marrydate;
			_lastvisits=lastvisits;
			_picount=picount;
			_albumcount=albumcount;
			_visits=visits;
			_lastvisitIP=lastvisitIP;
			_married=married;
		}

		/// <summary>
		/// 重载的填充方法，填充Mry_personuserDetailsInfo对象。
		/// </summary>
		public void Fill(DataRow dataRow)
		{
			// Each column is first looked up by name in the row's table. When it is absent, a
			// default (0, empty string, null turned into DateTime.MinValue, or false) is converted
			// instead, so a SELECT of only some columns still loads. A present column holding
			// DBNull is not defaulted: Convert.ToString turns it into an empty string, but the
			// Int32, DateTime and Boolean conversions throw InvalidCastException.
			_puid=Convert.ToInt32(dataRow.Table.Columns["puid"]==null?(Object)0:dataRow["puid"]);
			_bbsuid=Convert.ToInt32(dataRow.Table.Columns["bbsuid"]==null?(Object)0:dataRow["bbsuid"]);
			_face=Convert.ToString(dataRow.Table.Columns["face"]==null?"":dataRow["face"]);
			// Example: for a table without an engagementdate column the expression yields
			// Convert.ToDateTime(null), which returns DateTime.MinValue rather than throwing.
			_engagementdate=Convert.ToDateTime(dataRow.Table.Columns["engagementdate"]==null?null:dataRow["engagementdate"]);
			_marrydate=Convert.ToDateTime(dataRow.Table.Columns["marrydate"]==null?null:dataRow["marrydate"]);
			_lastvisits=Convert.ToString(dataRow.Table.Columns["lastvisits"]==null?"":dataRow["lastvisits"]);
			_picount=Convert.ToInt32(dataRow.Table.Columns["picount"]==null?(Object)0:dataRow["picount"]);
			_albumcount=Convert.ToInt32(dataRow.Table.Columns["albumcount"]==null?(Object)0:dataRow["albumcount"]);
			_visits=Convert.ToInt32(dataRow.Table.Columns["visits"]==null?(Object)0:dataRow["visits"]);
			_lastvisitIP=Convert.ToString(dataRow.Table.Columns["lastvisitIP"]==null?"":dataRow["lastvisitIP"]);
			// Accepts any value Convert.ToBoolean understands, such as a bool from a bit column,
			// the integer 1 (true) or the string "True".
			_married=Convert.ToBoolean(dataRow.Table.Columns["married"]==null?(Object)false:dataRow["married"]);
		}

		/// <summary>
		/// 重载的填充方法，复制Mry_personuserDetailsInfo对象。
		/// </summary>
		public void Fill(Mry_personuserDetailsBase SrcObject)
		{
			// Copies field by field through the source's properties, so string fields end up
			// shared between both objects. A null SrcObject throws NullReferenceException on this
			// first read, before any field of this object changes.
			_puid=SrcObject.puid;
			_bbsuid=SrcObject.bbsuid;
			_face=SrcObject.face;
			_engagementdate=SrcObject.engagementdate;
			_marrydate=SrcObject.marrydate;
			_lastvisits=SrcObject.lastvisits;
			_picount=SrcObject.picount;
			_albumcount=SrcObject.albumcount;
			_visits=SrcObject.visits;
			_lastvisitIP=SrcObject.lastvisitIP;
			_married=SrcObject.married;
		}
		#endregion

		#region Ctor
		/// <summary>
		/// Mry_personuserDetailsBase的ctor
		/// </summary>
		public Mry_personuserDetailsBase()
		{
		}
		/// <summary>
		/// Mry_personuserDetailsInfo的ctor
		/// </summary>
		public Mry_personuserDetailsBase(int bbsuid,string face,DateTime engagementdate,DateTime marrydate,string lastvisits,int picount,int albumcount,int visits,string lastvisitIP,bool married)
		{
			_puid=puid;
			_bbsuid=bbsuid;
			_face=face;
			_engagementdate=engagementdate;
			_marrydate=marrydate;
			_lastvisits=lastvisits;
			_picount=picount;
			_albumcount=albumcount;
			_visits=visits;
			_lastvisitIP=lastvisitIP;
			_married=married;
		}

		/// <summary>
		/// Mry_personuserDetailsInfo的ctor
		/// </summary>
		public Mry_personuserDetailsBase(int puid,int bbsuid,string face,DateTime engagementdate,DateTime marrydate,string lastvisits,int picount,int albumcount,int visits,string lastvisitIP,bool married)
		{
			_puid=puid;
			_bbsuid=bbsuid;
			_face=face;
			_engagementdate=engagementdate;
			_marrydate=marrydate;
			_lastvisits=lastvisits;
			_picount=picount;
			_albumcount=albumcount;
			_visits=visits;
			_lastvisitIP=lastvisitIP;
			_married=married;
		}

		/// <summary>
		/// 用一个DataRow实例初始化Mry_personuserDetailsBase
		/// </summary>
		public Mry_personuserDetailsBase(DataRow dataRow)
		{
			// Delegates to Fill(DataRow), so the missing-column defaults and DBNull behaviour
			// described there apply equally at construction.
			Fill(dataRow);
		}

		/// <summary>
		/// 复制构造函数。用一个Mry_personuserDetails实例初始化Mry_personuserDetailsBase
		/// </summary>
		public Mry_personuserDetailsBase(Mry_personuserDetailsBase SrcObject)
		{
			// Delegates to Fill, so the copy constructor and Fill share one field list; a new
			// field must be added to Fill(Mry_personuserDetailsBase) to be copied either way.
			Fill(SrcObject);
		}
		#endregion

	}

}
