/*
 * Adds no members; each constructor forwards to the base class, so copying accepts this type or
 * any base instance, and DataRow conversion happens there.
 */
using System;
using System.Data;

namespace Marry.DAL.Details
{
	///<summary>
	///说明：系统自动生成
	///</summary>
	[Serializable]
	public class Mry_picturephotoDetails : Base.Mry_picturephotoDetailsBase
	{
		#region 构造函数
		public Mry_picturephotoDetails() : base()
		{}

		public Mry_picturephotoDetails(Mry_picturephotoDetails SrcObject) : base(SrcObject)
		{}

		public Mry_picturephotoDetails(Details.Base.Mry_picturephotoDetailsBase SrcObject) : base(SrcObject)
		{}

		public Mry_picturephotoDetails(DataRow dataRow) : base(dataRow)
		{}
		#endregion
	}
}
