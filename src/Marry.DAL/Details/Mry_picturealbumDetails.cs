using System;
using Marry.DAL.Details.Base;

namespace Marry.DAL.Details
{
	/// <summary>
	/// 相册基本信息表详细信息类(与相关表的少量字段和视图扩展字段一一映射)
	/// </summary>
	[Serializable]
	public class Mry_picturealbumDetails:Mry_picturealbumDetailsBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Mry_picturealbumDetails():base()
		{
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="SrcObject">数据源对象</param>
		public Mry_picturealbumDetails(Mry_picturealbumDetails SrcObject):base(SrcObject)
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="SrcObject">数据源对象</param>
		public Mry_picturealbumDetails(Mry_picturealbumDetailsBase SrcObject):base(SrcObject)
		{
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="dataRow">数据行对象</param>
		public Mry_picturealbumDetails(System.Data.DataRow dataRow):base(dataRow)
		{
		}
	}
}
