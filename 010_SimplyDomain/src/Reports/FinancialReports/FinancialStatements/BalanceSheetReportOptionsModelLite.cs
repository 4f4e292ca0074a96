/*
 * Balance sheet options for the Lite model: departments, sub-group suppression and history are
 * off, and notes appear only in the accountant edition.
 */
using Simply.Framework.Domain.Reports;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	public class BalanceSheetReportOptionsModelLite : BalanceSheetReportOptionsModel, IFinancialCurrencyExchangeRatesOption
	{
		public BalanceSheetReportOptionsModelLite()
		{
		}

		public override bool CanShowDepartments
		{
			// Balance sheet in Lite does not allow departments
			get { return false; }
		}

		public override bool CanShowNotes
		{
			get { return AccountantEdFactoryDomain.Instance.AccountantEdition; }
		}

		public override bool CanSuppressSubGroupAccts
		{
			get { return false; }
		}

		protected override bool HasHistory
		{
			get { return false; }
		}
	}
}
