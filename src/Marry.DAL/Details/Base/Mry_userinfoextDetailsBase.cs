/*
 * Carries two integers, uid and stores, in a [Serializable] object. Its constructors reuse the
 * Fill overloads, which load the values from arguments, from a DataRow or from another instance.
 */
using System;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using Marry.DAL.Details;

namespace Marry.DAL.Details.Base
{
	/// <summary>
	/// 实体基Mry_userinfoextDetailsBase
	/// </summary>
	[Serializable]
	public class Mry_userinfoextDetailsBase
	{
		#region Model
		protected int _uid;
		protected int _stores;

		/// <summary>
		/// 
		/// </summary>
		public int uid
		{
			set{ _uid = value;}
			get{return _uid;}
		}
		/// <summary>
		/// 
		/// </summary>
		public int stores
		{
			set{ _stores = value;}
			get{return _stores;}
		}
		#endregion Model

		#region Method
		/// <summary>
		/// 重载的填充方法，填充Mry_userinfoextDetailsInfo对象。
		/// </summary>
		public void Fill(int stores)
		{
			_uid=uid;
			_stores=stores;
		}

		/// <summary>
		/// 重载的填充方法，填充Mry_userinfoextDetailsInfo对象。
		/// </summary>
		public void Fill(int uid,int stores)
		{
			_uid=uid;
			_stores=stores;
		}

		/// <summary>
		/// 重载的填充方法，填充Mry_userinfoextDetailsInfo对象。
		/// </summary>
		public void Fill(DataRow dataRow)
		{
			// A column missing from the row's table yields 0. A present column holding DBNull
			// makes Convert.ToInt32 throw InvalidCastException, and a value outside the Int32
			// range throws OverflowException.
			_uid=Convert.ToInt32(dataRow.Table.Columns["uid"]==null?(Object)0:dataRow["uid"]);
			_stores=Convert.ToInt32(dataRow.Table.Columns["stores"]==null?(Object)0:dataRow["stores"]);
		}

		/// <summary>
		/// 重载的填充方法，复制Mry_userinfoextDetailsInfo对象。
		/// </summary>
		public void Fill(Mry_userinfoextDetailsBase SrcObject)
		{
			// A null SrcObject throws NullReferenceException on the first read, leaving this
			// object unchanged.
			_uid=SrcObject.uid;
			_stores=SrcObject.stores;
		}
		#endregion

		#region Ctor
		/// <summary>
		/// Mry_userinfoextDetailsBase的ctor
		/// </summary>
		public Mry_userinfoextDetailsBase()
		{
		}
		/// <summary>
		/// Mry_userinfoextDetailsInfo的ctor
		/// </summary>
		public Mry_userinfoextDetailsBase(int stores)
		{
			_uid=uid;
			_stores=stores;
		}

		/// <summary>
		/// Mry_userinfoextDetailsInfo的ctor
		/// </summary>
		public Mry_userinfoextDetailsBase(int uid,int stores)
		{
			_uid=uid;
			_stores=stores;
		}

		/// <summary>
		/// 用一个DataRow实例初始化Mry_userinfoextDetailsBase
		/// </summary>
		public Mry_userinfoextDetailsBase(DataRow dataRow)
		{
			// Uses the same loading rules as Fill(DataRow), including its missing-column defaults,
			// applied to a freshly created object.
			Fill(dataRow);
		}

		/// <summary>
		/// 复制构造函数。用一个Mry_userinfoextDetails实例初始化Mry_userinfoextDetailsBase
		/// </summary>
		public Mry_userinfoextDetailsBase(Mry_userinfoextDetailsBase SrcObject)
		{
			// Shares the field list of Fill, so a new field has to be added there to be copied.
			Fill(SrcObject);
		}
		#endregion

	}

}
