using System;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using Marry.BLL;
using Marry.DAL.Details;
using Marry.DAL.Details.Base;

namespace Marry.DAL.Details
{
	/// <summary>
	/// 实体Mry_newscommentDetails
	/// </summary>
	[Serializable]
	public class Mry_newscommentDetails:Marry.DAL.Details.Base.Mry_newscommentDetailsBase
	{
		#region Ctor
		/// <summary>
		/// Mry_newscommentDetails的ctor
		/// </summary>
		public Mry_newscommentDetails()
		{
		}
		/// <summary>
		/// Mry_newscommentDetails复制ctor
		/// </summary>
		public Mry_newscommentDetails(Mry_newscommentDetails SrcObject) : base(SrcObject)
		{
		}
		/// <summary>
		/// Mry_newscommentDetails复制ctor
		/// </summary>
		public Mry_newscommentDetails(Marry.DAL.Details.Base.Mry_newscommentDetailsBase SrcObject) : base(SrcObject)
		{
		}
		/// <summary>
		/// 用一个DataRow实例初始化Mry_newscommentDetails
		/// </summary>
		public Mry_newscommentDetails(DataRow dataRow) : base(dataRow)
		{
		}
		#endregion

	}

}
