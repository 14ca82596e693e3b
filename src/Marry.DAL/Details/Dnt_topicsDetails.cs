using System;
using Marry.DAL.Details.Base;

namespace Marry.DAL.Details
{
	/// <summary>
	/// 主题详细信息类(与相关表的少量字段和视图扩展字段一一映射)
	/// </summary>
	[Serializable]
	public class Dnt_topicsDetails:Dnt_topicsDetailsBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Dnt_topicsDetails():base()
		{
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="SrcObject">数据源对象</param>
		public Dnt_topicsDetails(Dnt_topicsDetails SrcObject):base(SrcObject)
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="SrcObject">数据源对象</param>
		public Dnt_topicsDetails(Dnt_topicsDetailsBase SrcObject):base(SrcObject)
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="dataRow">数据行对象</param>
		public Dnt_topicsDetails(System.Data.DataRow dataRow):base(dataRow)
		{
		}
	}
}
