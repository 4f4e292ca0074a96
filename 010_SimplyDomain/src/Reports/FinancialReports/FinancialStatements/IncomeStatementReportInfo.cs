/*
 * Describes the standard income statement report: its export file name, printed title, menu
 * caption, report ID, builder, column collection and collapse-groups model. When the company uses
 * cash accounting, the title and caption switch to the cash income statement string. The title
 * also changes depending on whether the options are comparative. GMIncomeStatementReportInfo
 * derives from this class and replaces the strings, the ID and the builder.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    using System.Text;

    using Simply.Domain.Reports.Support;
    using Simply.Domain.Utility;
    using Simply.Framework.Domain.Reports;

    using Sage.Simply.Common;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Support;

    /// <summary>
    /// Report info for Income statement report
    /// </summary>
    public class IncomeStatementReportInfo : FinancialStateReportInfo
    {
        public IncomeStatementReportInfo(ReportOptionsModel option)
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
                return SimplyLanguage.Instance.GetString("Expfiles", "INCOMESTMT_FILE");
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
                // Under cash accounting, the cash income statement string replaces the standard
                // one in both the title and the caption.
                if (CompOther.Instance.IsCashAccounting)
                {
                    title = SimplyLanguage.Instance.GetString("Cash", "CASHISTITLE");
                }
                else
                {
                    title = SimplyLanguage.Instance.GetString("Income", "INCOMESTMT");
                }

                // A non-comparative title appends the start date, the MISCTO word and the end
                // date, separated by single spaces, with both dates formatted by DateFormatReport.
                if (this.ISReportOptionsModel.NotComparative)
                {
                    DateFormat df = new DateFormatReport();

                    title += " ";

                    title += df.FormatDate(this.ISReportOptionsModel.FiscalDateRange.StartDate);

                    title += " ";

                    title += SimplyLanguage.Instance.GetString("Misc", "MISCTO");

                    title += " ";

                    title += df.FormatDate(this.ISReportOptionsModel.FiscalDateRange.EndDate);
                }
                else
                {
                    // A comparative title carries no dates; the base title is inserted as the
                    // argument of the MISCCOMPARE format string.
                    title = string.Format(SimplyLanguage.Instance.GetString("Misc", "MISCCOMPARE"), title);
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
                if (!CompOther.Instance.IsCashAccounting)
                {
                    return SimplyLanguage.Instance.GetString("Income", "INCOMESTMT");
                }
                else
                {
                    return SimplyLanguage.Instance.GetString("Cash", "CASHISTITLE");
                }
            }
        }

        protected IncomeStatementReportOptionsModel ISReportOptionsModel
        {
            // This is an as-cast, so it yields null when the options belong to another report
            // type.
            get { return this.OptionsModel as IncomeStatementReportOptionsModel; }
        }

        public override int CreateReportID()
        {
            return 241;
        }

        public override Simply.Framework.Domain.Reports.ReportBuilder CreateReportBuilder()
        {
            return new IncomeStatementReportBuilder();
        }

        public override Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList CreateReportColumnsColl()
        {
            Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList coll = new Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<ReportColumns>();
            FinancialStateReportOptionsModel model = this.OptionsModel as FinancialStateReportOptionsModel;

            // Whatever the assertion finds, the returned collection holds exactly one
            // IncomeStatementReportColumns entry.
            SimplyAssert.IsTrue(model != null, "OptionsModel is not FinancialStateReportOptionsModel");

            coll.Add(new IncomeStatementReportColumns());

            return coll;
        }

        protected override Simply.Framework.Domain.Reports.CollapseGroupsModel CreateCollapseGroupsModel(ReportOptionsModel model)
        {
            // Supplies the income statement's own collapse-groups model, built from the given
            // options.
            return new IncomeStatementCollapseGroupsModel(model);
        }
    }
}
