/*
 * Drill-down target that opens the inventory ledger record with the given id.
 */
using System;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.Support
{
	[Serializable]
	public class DrillDownToInventory : DrillDownToLedger
	{
		public DrillDownToInventory(int id) : base(SIMPLY_BOOK_ID.INVRY, id) { }
	}
}
