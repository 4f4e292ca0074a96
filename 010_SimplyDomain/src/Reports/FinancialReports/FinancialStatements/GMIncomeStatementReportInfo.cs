namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    using System.Text;

    /// <summary>
    /// Report Info definition class
    /// </summary>
    public class GMIncomeStatementReportInfo : IncomeStatementReportInfo
    {
        public GMIncomeStatementReportInfo(Simply.Framework.Domain.Reports.ReportOptionsModel option)
            : base(option)
        {
        }

        /// <summary>
        /// Export File Name string for Income Statement.
        /// </summary>
        public override string ExportFileName
        {
            get
            {
                return Utility.SimplyLanguage.Instance.GetString("Expfiles", "GINCOMESTMT_FILE");
            }
        }

        /// <summary>
        /// Gets the report default printed title.
        /// </summary>
        /// <remarks>
        /// This is for default report/template info. Localization not needed here.
        /// </remarks>
        public override string ReportTitle
        {
            get
            {
                string title = string.Empty;

                // Cash accounting does not apply to this variant, so there is no cash title
                // branch.
                title = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Income", "GMINCOMESTMT");

                if (this.ISReportOptionsModel.NotComparative)
                {
                    Sage.Simply.Domain.Entities.Support.DateFormat df = new Sage.Simply.Domain.Entities.Support.DateFormatReport();

                    title += " ";

                    title += df.FormatDate(this.ISReportOptionsModel.FiscalDateRange.StartDate);

                    title += " ";

                    title += Utility.SimplyLanguage.Instance.GetString("Misc", "MISCTO");

                    title += " ";

                    title += df.FormatDate(this.ISReportOptionsModel.FiscalDateRange.EndDate);
                }
                else
                {
                    title = string.Format(Utility.SimplyLanguage.Instance.GetString("Misc", "MISCCOMPARE"), title);
                }

                return title;
            }
        }

        /// <summary>
        /// Gets the report dropdown menu item caption.
        /// </summary>
        public override string ReportCaption
        {
            get
            {
                // Since GM income stmt does not support Cash Acctg, this would never be
                // cash.
                return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Income", "GMINCOMESTMT");
            }
        }

        public override int CreateReportID()
        {
            // Must match CreateReportTypeID in GMIncomeStatementReportOptionsModel.
            return 319;
        }

        public override Simply.Framework.Domain.Reports.ReportBuilder CreateReportBuilder()
        {
            return new GMIncomeStatementReportBuilder();
        }

    }
}
