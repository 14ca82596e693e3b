using System;
using System.Data;
using System.Data.SqlClient;
using Marry.DAL;

namespace Marry.DAL.Details
{
	/// <summary>
	/// Mry_adsDetails is implmentation of iDetails for Mry_ads.
	/// </summary>
	[Serializable]
	public class Mry_adsDetails : Marry.DAL.Details.Base.Mry_adsDetailsBase
	{
		#region Constructors

		/// <summary>
		/// Instantiate by default.
		/// </summary>
		public Mry_adsDetails() : base(){}

		/// <summary>
		/// Full constructor - a copy constructor
		/// </summary>
		public Mry_adsDetails(Mry_adsDetails SrcObject) : base(SrcObject){}
		
		/// <summary>
		/// Builds a new Mry_adsDetails from a base-typed object by copying its fields. The result
		/// is a new instance, not the source.
		/// </summary>
		public Mry_adsDetails(Marry.DAL.Details.Base.Mry_adsDetailsBase SrcObject) : base(SrcObject){}

		/// <summary>
		/// Create a details object from a DataRow
		/// </summary>
		public Mry_adsDetails(DataRow dataRow) : base(dataRow){}

		#endregion Constructors
	}
}
