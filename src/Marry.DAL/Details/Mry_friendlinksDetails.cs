/*
 * Adds nothing to Mry_friendlinksDetailsBase. Its constructors forward to the base, so loading
 * from a DataRow or copying another object behaves as the base does.
 */
using System;
using System.Data;
using Marry.DAL.Details.Base;

namespace Marry.DAL.Details
{
	[Serializable]
	public class Mry_friendlinksDetails : Mry_friendlinksDetailsBase
	{
		public Mry_friendlinksDetails()
		{
		}
		public Mry_friendlinksDetails(Mry_friendlinksDetails SrcObject) : base(SrcObject)
		{
		}
		public Mry_friendlinksDetails(Mry_friendlinksDetailsBase SrcObject) : base(SrcObject)
		{
		}
		public Mry_friendlinksDetails(DataRow dataRow) : base(dataRow)
		{
		}
	}
}
