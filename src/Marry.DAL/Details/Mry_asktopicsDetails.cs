using System;
using System.Data;

namespace Marry.DAL.Details
{
	///<summary>
	///问答问题数据表详细实体
	///</summary>
	[Serializable]
	public class Mry_asktopicsDetails : Base.Mry_asktopicsDetailsBase
	{
		#region 构造函数
		public Mry_asktopicsDetails() : base()
		{}

		public Mry_asktopicsDetails(DataRow dataRow) : base(dataRow)
		{}
		#endregion
	}
}
