/*
 * Drill-down target that opens the sales journal entry with the given id; its status text comes
 * from the language resources.
 */
using System;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.Support
{
	[Serializable]
	public class DrillDownToSalesJournal : DrillDownToITJournal
	{
		public DrillDownToSalesJournal(int id)
		{
			BookToOpen = SIMPLY_BOOK_ID.SALES;
			DrillToID = id;
		}

		public override string StatusString
		{
			get { return SimplyLanguage.Instance.GetString("Status", "STAT_DD_ENTRY"); }
		}
	}
}
