/*
 * Balance sheet report info for the Basic options model. When the report is non-comparative and
 * revaluation is both allowed and chosen, the title adds the revaluation rate. The report is built
 * with the standard balance sheet builder.
 */
using System;
using System.Text;

using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
	public class BalanceSheetReportInfoBasic : BalanceSheetReportInfo
	{
		public BalanceSheetReportInfoBasic(ReportOptionsModel option)
			: base(option)
		{
		}

		public override string ReportTitle
		{
			get
			{
				string rTitle = "";
				if (CompOther.Instance.IsCashAccounting)
				{
					rTitle = SimplyLanguage.Instance.GetString("Cash", "CASHBSTITLE");
				}
				else
				{
					rTitle = SimplyLanguage.Instance.GetString("Balance", "BALSHEET");
				}

				if (BalanceSheetReportOptionsModel.NotComparative)
				{
					// The rate is read through the Basic options model type. The title then reads
					// as title, then " (rate label: rate)", then the as-at label and date.
					if (BalanceSheetReportOptionsModel.CanRevalueCurrencies && BalanceSheetReportOptionsModel.RevalueCurrencies)
					{
						double exchangeRate = (OptionsModel as BalanceSheetReportOptionsModelBasic).ExchangeRate;

						string strExchRate = SimplyLanguage.Instance.GetString("regl", "UREGLREVRATE");
						string currencyRate = SimplyFormat.FormatFloat(exchangeRate, 7, 4);
						rTitle += String.Format(" ({0}: {1})", strExchRate, currencyRate);
					}

					rTitle += " ";
					rTitle += SimplyLanguage.Instance.GetString("Balance", "BALASAT");
					rTitle += " ";
					rTitle += new DateFormatReport().FormatDate(BalanceSheetReportOptionsModel.FiscalAsAtDate.AsAtDate);
				}
				else
				{
					rTitle = String.Format(SimplyLanguage.Instance.GetString("Misc", "MISCCOMPARE"), rTitle);
				}
				return rTitle;
			}
		}

		public override ReportBuilder CreateReportBuilder()
		{
			return new BalanceSheetReportBuilder();
		}
	}
}
