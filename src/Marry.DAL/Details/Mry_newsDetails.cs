using System;
using System.Data;
using System.Data.SqlClient;
using Marry.DAL;

namespace Marry.DAL.Details
{
	/// <summary>
	/// Mry_newsDetails is implmentation of iDetails for Mry_news.
	/// </summary>
	[Serializable]
	public class Mry_newsDetails : Marry.DAL.Details.Base.Mry_newsDetailsBase
	{
		#region Constructors

		/// <summary>
		/// Instantiate by default.
		/// </summary>
		public Mry_newsDetails() : base(){}

		/// <summary>
		/// Full constructor - a copy constructor
		/// </summary>
		public Mry_newsDetails(Mry_newsDetails SrcObject) : base(SrcObject){}
		
		/// <summary>
		/// Builds a new Mry_newsDetails from a base-typed object by copying its fields. The result
		/// is a new instance, not the source.
		/// </summary>
		public Mry_newsDetails(Marry.DAL.Details.Base.Mry_newsDetailsBase SrcObject) : base(SrcObject){}

		/// <summary>
		/// Create a details object from a DataRow
		/// </summary>
		public Mry_newsDetails(DataRow dataRow) : base(dataRow){}

		#endregion Constructors
	}
}
