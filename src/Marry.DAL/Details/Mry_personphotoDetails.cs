using System;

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
		#endregion
	}
}
