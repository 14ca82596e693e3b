using System;
using System.Data;

namespace Marry.DAL.Details
{
	///<summary>
	///会员照片数据表详细实体
	///</summary>
	[Serializable]
	public class Mry_personphotoDetails : Base.Mry_personphotoDetailsBase, IPhotoDetails
	{
		#region 构造函数
		public Mry_personphotoDetails() : base()
		{}

		public Mry_personphotoDetails(Mry_personphotoDetails SrcObject) : base(SrcObject)
		{}

		public Mry_personphotoDetails(Details.Base.Mry_personphotoDetailsBase SrcObject) : base(SrcObject)
		{}

		public Mry_personphotoDetails(DataRow dataRow) : base(dataRow)
		{}
		#endregion
	}
}
