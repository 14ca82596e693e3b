/*
 * Adds nothing to Mry_businesscouponDetailsBase. Each constructor forwards to the matching base
 * one, so DataRow loading and copying behave exactly as in the base, including the defaults for
 * absent columns.
 */
using System;
using System.Data;
using Marry.DAL.Details.Base;

namespace Marry.DAL.Details
{
	[Serializable]
	public class Mry_businesscouponDetails : Mry_businesscouponDetailsBase
	{
		public Mry_businesscouponDetails()
		{
		}
		public Mry_businesscouponDetails(Mry_businesscouponDetails SrcObject) : base(SrcObject)
		{
		}
		public Mry_businesscouponDetails(Mry_businesscouponDetailsBase SrcObject) : base(SrcObject)
		{
		}
		public Mry_businesscouponDetails(DataRow dataRow) : base(dataRow)
		{
		}
	}
}
