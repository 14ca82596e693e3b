using System;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using Marry.BLL;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

namespace Marry.DAL.Details
{
	/// <summary>
	/// 实体Mry_personuserDetails
	/// </summary>
	[Serializable]
	public class Mry_personuserDetails:Marry.DAL.Details.Base.Mry_personuserDetailsBase
	{
		#region Ctor
		/// <summary>
		/// Mry_personuserDetails的ctor
		/// </summary>
		public Mry_personuserDetails()
		{
		}
		/// <summary>
		/// Mry_personuserDetails复制ctor
		/// </summary>
		public Mry_personuserDetails(Mry_personuserDetails SrcObject) : base(SrcObject)
		{
		}
		/// <summary>
		/// Mry_personuserDetails复制ctor
		/// </summary>
		public Mry_personuserDetails(Marry.DAL.Details.Base.Mry_personuserDetailsBase SrcObject) : base(SrcObject)
		{
		}
		/// <summary>
		/// 用一个DataRow实例初始化Mry_personuserDetails
		/// </summary>
		public Mry_personuserDetails(DataRow dataRow) : base(dataRow)
		{
		}
		#endregion

	}

}
