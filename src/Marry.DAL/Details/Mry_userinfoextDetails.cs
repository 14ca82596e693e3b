using System;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using Marry.BLL;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

namespace Marry.DAL.Details
{
	/// <summary>
	/// 实体Mry_userinfoextDetails
	/// </summary>
	[Serializable]
	public class Mry_userinfoextDetails:Marry.DAL.Details.Base.Mry_userinfoextDetailsBase
	{
		#region Ctor
		/// <summary>
		/// Mry_userinfoextDetails的ctor
		/// </summary>
		public Mry_userinfoextDetails()
		{
		}
		/// <summary>
		/// Mry_userinfoextDetails复制ctor
		/// </summary>
		public Mry_userinfoextDetails(Mry_userinfoextDetails SrcObject) : base(SrcObject)
		{
		}
		/// <summary>
		/// Mry_userinfoextDetails复制ctor
		/// </summary>
		public Mry_userinfoextDetails(Marry.DAL.Details.Base.Mry_userinfoextDetailsBase SrcObject) : base(SrcObject)
		{
		}
		/// <summary>
		/// 用一个DataRow实例初始化Mry_userinfoextDetails
		/// </summary>
		public Mry_userinfoextDetails(DataRow dataRow) : base(dataRow)
		{
		}
		#endregion

	}

}
