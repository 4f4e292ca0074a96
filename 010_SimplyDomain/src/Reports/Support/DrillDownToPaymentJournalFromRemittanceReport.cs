using Simply.Domain.Utility;
using System;

namespace Simply.Domain.Reports.Support
{
	///<summary>
	/// Information to drill down from a remittance report.
	///</summary>
	[Serializable]
	public class DrillDownToPaymentJournalFromRemittanceReport
	:
	DrillDownToPaymentJournal
	{
		///<summary>Constructor.</summary>
		public DrillDownToPaymentJournalFromRemittanceReport(int id)
		:
		base(id)
		{
		}

		///<summary>The string for the Status column.</summary>
		public override string StatusString
		{
			get
			{
				// This replaces the status text of the base payment journal drill down.
				return SimplyLanguage.Instance.GetString("Status", "STAT_DD_SOURCE");
			}
		}
	}
}
