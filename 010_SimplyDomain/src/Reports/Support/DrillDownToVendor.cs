using Sage.Simply.Common;
using System;

namespace Simply.Domain.Reports.Support
{
	///<summary>
	///Object to hold the information required to drill down from a report to a vendor ledger.
	///</summary>
	[Serializable]
	public class DrillDownToVendor : DrillDownToLedger
	{
		///<summary>Constructor. Store input parameters.</summary>
		///<param name="id">Vendor ID.</param>
		public DrillDownToVendor(int id)
		:
		base(SIMPLY_BOOK_ID.BK_AP, id) 
		{
		}
	}
}
