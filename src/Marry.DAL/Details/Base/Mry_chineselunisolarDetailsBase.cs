using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	///<summary>
	///农历数据表
	///</summary>
	[Serializable]
	public class Mry_chineselunisolarDetailsBase
	{
		#region 成员变量
		///<summary>
		///日期
		///</summary>
		protected DateTime _cldate;
		///<summary>
		///宜
		///</summary>
		protected string _payable;
		///<summary>
		///忌
		///</summary>
		protected string _taboo;
		///<summary>
		///冲
		///</summary>
		protected string _conflict;
		#endregion

		#region 公开属性
		///<summary>
		///日期
		///</summary>
		public DateTime cldate
		{
			set{_cldate=value;}
			get{return _cldate;}
		}
		///<summary>
		///宜
		///</summary>
		public string payable
		{
			set{_payable=value;}
			get{return _payable;}
		}
		///<summary>
		///忌
		///</summary>
		public string taboo
		{
			set{_taboo=value;}
			get{return _taboo;}
		}
		///<summary>
		///冲
		///</summary>
		public string conflict
		{
			set{_conflict=value;}
			get{return _conflict;}
		}
		#endregion

		#region 方法
		#region 数据赋值
		/// <summary>
		///使用数据行赋值
		///</summary>
		public void Fill(DataRow dataRow)
		{
			_cldate=Convert.ToDateTime(dataRow.Table.Columns["cldate"]==null?null:dataRow["cldate"]);
			_payable=Convert.ToString(dataRow.Table.Columns["payable"]==null?"":dataRow["payable"]);
			_taboo=Convert.ToString(dataRow.Table.Columns["taboo"]==null?"":dataRow["taboo"]);
			_conflict=Convert.ToString(dataRow.Table.Columns["conflict"]==null?"":dataRow["conflict"]);
		}

		/// <summary>
		///使用已有对象赋值
		///</summary>
		public void Fill(Mry_chineselunisolarDetailsBase SrcObject)
		{
			_cldate=SrcObject.cldate;
			_payable=SrcObject.payable;
			_taboo=SrcObject.taboo;
			_conflict=SrcObject.conflict;
		}
		#endregion
		#endregion

		#region 构造函数
		public Mry_chineselunisolarDetailsBase()
		{
		}
		/// <summary>
		///使用数据行构造
		///</summary>
		public Mry_chineselunisolarDetailsBase(DataRow dataRow)
		{
			Fill(dataRow);
		}

		/// <summary>
		///使用已有对象构造
		///</summary>
		public Mry_chineselunisolarDetailsBase(Mry_chineselunisolarDetailsBase SrcObject)
		{
			Fill(SrcObject);
		}
		#endregion
	}
}
