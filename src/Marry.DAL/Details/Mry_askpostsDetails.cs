using System;
using Marry.DAL.Details.Base;

namespace Marry.DAL.Details
{
	/// <summary>
	/// 疑难问题信息表详细信息类(与相关表的少量字段和视图扩展字段一一映射)
	/// </summary>
	[Serializable]
	public class Mry_askpostsDetails:Mry_askpostsDetailsBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Mry_askpostsDetails():base()
		{
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="SrcObject">数据源对象</param>
		public Mry_askpostsDetails(Mry_askpostsDetails SrcObject):base(SrcObject)
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="SrcObject">数据源对象</param>
		public Mry_askpostsDetails(Mry_askpostsDetailsBase SrcObject):base(SrcObject)
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="dataRow">数据行对象</param>
		public Mry_askpostsDetails(System.Data.DataRow dataRow):base(dataRow)
		{
		}
	}
}
