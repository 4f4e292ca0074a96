/*
 * Pro balance sheet options with footer and collapse-groups customization turned on; the Pro
 * multi-currency rate handling stays unchanged.
 */
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	public class BalanceSheetReportOptionsModelPremium : BalanceSheetReportOptionsModelPro
	{
		public BalanceSheetReportOptionsModelPremium()
		{
		}

		public override bool HasFooterCustomization
		{
			get { return true;}
		}

		public override bool HasCollapseGroupsCustomization
		{
			get { return true; }
		}
	}
}
