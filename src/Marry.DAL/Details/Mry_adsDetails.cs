/*
 * Adds nothing to Mry_adsDetailsBase. Every constructor forwards to the base, so a DataRow goes
 * through the base Fill with its column defaults.
 */
using System;
using System.Data;
using Marry.DAL.Details.Base;

namespace Marry.DAL.Details
{
	[Serializable]
	public class Mry_adsDetails : Mry_adsDetailsBase
	{
		public Mry_adsDetails()
		{
		}
		public Mry_adsDetails(Mry_adsDetails SrcObject) : base(SrcObject)
		{
		}
		public Mry_adsDetails(Mry_adsDetailsBase SrcObject) : base(SrcObject)
		{
		}
		public Mry_adsDetails(DataRow dataRow) : base(dataRow)
		{
		}
	}
}
