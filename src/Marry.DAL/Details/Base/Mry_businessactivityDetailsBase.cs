using System;
using System.Data;

namespace Marry.DAL.Details.Base
{
	///<summary>
	///商家活动数据表
	///</summary>
	[Serializable]
	public class Mry_businessactivityDetailsBase
	{
		#region 成员变量
		///<summary>
		///活动编号
		///</summary>
		protected int _activityid;
		///<summary>
		///商家编号
		///</summary>
		protected int _buid;
		///<summary>
		///活动名称
		///</summary>
		protected string _activityname;
		///<summary>
		///开始时间
		///</summary>
		protected DateTime _startdate;
		///<summary>
		///结束时间
		///</summary>
		protected DateTime _enddate;
		///<summary>
		///活动说明文件
		///</summary>
		protected string _descrfile;
		///<summary>
		///活动图片
		///</summary>
		protected string _picurl;
		#endregion

		#region 公开属性
		///<summary>
		///活动编号
		///</summary>
		public int activityid
		{
			set{_activityid=value;}
			get{return _activityid;}
		}
		///<summary>
		///商家编号
		///</summary>
		public int buid
		{
			set{_buid=value;}
			get{return _buid;}
		}
		///<summary>
		///活动名称
		///</summary>
		public string activityname
		{
			set{_activityname=value;}
			get{return _activityname;}
		}
		///<summary>
		///开始时间
		///</summary>
		public DateTime startdate
		{
			set{_startdate=value;}
			get{return _startdate;}
		}
		///<summary>
		///结束时间
		///</summary>
		public DateTime enddate
		{
			set{_enddate=value;}
			get{return _enddate;}
		}
		///<summary>
		///活动说明文件
		///</summary>
		public string descrfile
		{
			set{_descrfile=value;}
			get{return _descrfile;}
		}
		///<summary>
		///活动图片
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
		public void Fill(int buid, string activityname, DateTime startdate, DateTime enddate, string descrfile, string picurl)
		{
			_buid=buid;
			_activityname=activityname;
			_startdate=startdate;
			_enddate=enddate;
			_descrfile=descrfile;
			_picurl=picurl;
		}

		/// <summary>
		///使用数据行赋值
		///</summary>
		public void Fill(DataRow dataRow)
		{
			_activityid=Convert.ToInt32(dataRow.Table.Columns["activityid"]==null?0:dataRow["activityid"]);
			_buid=Convert.ToInt32(dataRow.Table.Columns["buid"]==null?0:dataRow["buid"]);
			_activityname=Convert.ToString(dataRow.Table.Columns["activityname"]==null?"":dataRow["activityname"]);
			_startdate=Convert.ToDateTime(dataRow.Table.Columns["startdate"]==null?null:dataRow["startdate"]);
			_enddate=Convert.ToDateTime(dataRow.Table.Columns["enddate"]==null?null:dataRow["enddate"]);
			_descrfile=Convert.ToString(dataRow.Table.Columns["descrfile"]==null?"":dataRow["descrfile"]);
			_picurl=Convert.ToString(dataRow.Table.Columns["picurl"]==null?"":dataRow["picurl"]);
		}

		/// <summary>
		///使用已有对象赋值
		///</summary>
		public void Fill(Mry_businessactivityDetailsBase SrcObject)
		{
			_activityid=SrcObject.activityid;
			_buid=SrcObject.buid;
			_activityname=SrcObject.activityname;
			_startdate=SrcObject.startdate;
			_enddate=SrcObject.enddate;
			_descrfile=SrcObject.descrfile;
			_picurl=SrcObject.picurl;
		}
		#endregion
		#endregion

		#region 构造函数
		public Mry_businessactivityDetailsBase()
		{
		}
		/// <summary>
		///使用数据行构造
		///</summary>
		public Mry_businessactivityDetailsBase(DataRow dataRow)
		{
			Fill(dataRow);
		}

		/// <summary>
		///使用已有对象构造
		///</summary>
		public Mry_businessactivityDetailsBase(Mry_businessactivityDetailsBase SrcObject)
		{
			Fill(SrcObject);
		}
		#endregion
	}
}
