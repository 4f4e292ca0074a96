/*
 * Enterprise balance sheet options: the Premium options with sub-group account suppression turned
 * off and collapse-groups customization kept on.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	public class BalanceSheetReportOptionsEnterprise : BalanceSheetReportOptionsModelPremium
	{
		public BalanceSheetReportOptionsEnterprise()
		{
		}

		public override bool CanSuppressSubGroupAccts
		{
			get { return false; }
		}

		public override bool HasCollapseGroupsCustomization
		{
			get { return true; }
		}
	}
}
