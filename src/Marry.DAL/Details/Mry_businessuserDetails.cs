using System;
using Marry.DAL.Details.Base;

namespace Marry.DAL.Details
{
	/// <summary>
	/// 团队信息详细信息类(与相关表的少量字段和视图扩展字段一一映射)
	/// </summary>
	[Serializable]
	public class Mry_businessuserDetails:Mry_businessuserDetailsBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Mry_businessuserDetails():base()
		{
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="SrcObject">数据源对象</param>
		public Mry_businessuserDetails(Mry_businessuserDetails SrcObject):base(SrcObject)
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="SrcObject">数据源对象</param>
		public Mry_businessuserDetails(Mry_businessuserDetailsBase SrcObject):base(SrcObject)
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="dataRow">数据行对象</param>
		public Mry_businessuserDetails(System.Data.DataRow dataRow):base(dataRow)
		{
		}
	}
}
