/*
 * Extends the balance sheet builder so that, when currency revaluation is both allowed and
 * selected, the report footer first lists every exchange rate used and then the inherited footer
 * rows.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	using System;

	using Sage.Simply.DataTypes;
	using Sage.Simply.DataViewerFramework.Domain.DataViewers;
	using Sage.Simply.Domain.Entities;
	using Sage.Simply.Domain.Entities.Support;
	using Simply.Domain.Utility;
	using Simply.Framework.Domain.Reports;
	using Sage.Simply.InteropToLegacy;

	public class BalanceSheetReportBuilderPro : BalanceSheetReportBuilder
	{
		/// <summary>
		/// Rate lines are added before base.AddReportFooter so they come ahead of the inherited
		/// footer rows; if CanRevalueCurrencies or RevalueCurrencies is false, only the base footer
		/// is written.
		/// </summary>
		protected override void AddReportFooter(ReportDataViewer viewer)
		{
			if (BalanceSheetReportOptionsModel.CanRevalueCurrencies 
				&& BalanceSheetReportOptionsModel.RevalueCurrencies)
			{
				BalanceSheetReportBuilderPro.AddExchRateDescs(viewer, BalanceSheetReportOptionsModel);
			}

			base.AddReportFooter(viewer);
		}

        /// <summary>
        /// Static and taking any ReportOptionsModel so callers can reuse it with other options
        /// models that carry ExchRates; each rate yields a text row plus a blank footer row, so n
        /// rates give 2n rows and an empty list adds nothing.
        /// </summary>
        public static void AddExchRateDescs(ReportDataViewer viewer, ReportOptionsModel optionModel)
        {
            foreach (ReportOptionsExchRate exchRate in optionModel.ExchRates)
            {
                // Exchange rate used for Balance Sheet accounts: %1 = %2
                string reportLine = SimplyLanguage.Instance.GetString("Balance", "BALEXCHRATE");
                string curr = Currencies.Instance.GetCurrency(exchRate.CurrId).Description;
                string exchRateDesc = SimplyFormat.FormatFloat(exchRate.ExchRate, 7, 4u);
                
                // The localized string is used as a composite format: curr fills the first
                // placeholder and exchRateDesc the second.
                reportLine = string.Format(reportLine, curr, exchRateDesc);
                viewer.AddReportRow(reportLine, optionModel.CreateTextualStyle(RowType.FooterRow));
                // Double spacing
                viewer.AddReportRow("", optionModel.CreateTextualStyle(RowType.FooterRow));
            }
        }
	}
}
