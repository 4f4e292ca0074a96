/*
 * Configures the options of the GM income statement by narrowing the standard income statement
 * options. It turns off the four-column comparative, history, notes, sub-group account suppression
 * and collapse-group features. Through the report type ID and the default report info factory, it
 * ties these options to GMIncomeStatementReportInfo. When it is set up as the two-column report
 * centre template, it switches the comparative layout on.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    using System.Text;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Support;
    using Simply.Domain.Reports.Support;

    /// <summary>
    /// Option Model for Income Statement
    /// </summary>
    public class GMIncomeStatementReportOptionsModel : IncomeStatementReportOptionsModel
    {
        /// <summary>
        /// Create CommonReport specific templates
        /// </summary>
        /// <param name="reportID"></param>
        public override void InitAsReportCenterTemplate(int reportID)
        {
            // Base template setup runs first; the two-column check that follows only adds the
            // comparative flag on top of whatever the base has set.
            base.InitAsReportCenterTemplate(reportID);

            if (reportID == (int)Sage.Simply.DataTypes.ReportID.GMIncomeStatement2Column)
            {
                Comparative = true;
            }
        }

        public override string ReportOptionsTitle
        {
            get
            {
                return Utility.SimplyLanguage.Instance.GetString("Income", "GMINCOMESTMT");
            }
        }

        protected override bool HasComparative4
        {
            get { return false; }
        }

        protected override bool HasHistory
        {
            get { return false; }
        }

        /// <summary>
        /// This is the same value that GMIncomeStatementReportInfo.CreateReportID returns, so the
        /// options and the report info carry one ID.
        /// </summary>
        protected override int CreateReportTypeID()
        {
            return 319;
        }

        /// <summary>
        /// The report info receives these options, and its title reads NotComparative and the
        /// fiscal date range from them.
        /// </summary>
        protected override Simply.Framework.Domain.Reports.ReportInfo CreateDefaultReportInfo()
        {
            return new GMIncomeStatementReportInfo(this);
        }

        protected override bool HasNotesToDisplay()
        {
            return false;
        }

        public override bool CanShowNotes
        {
            // No note support in Grants&Managements modules.
            get { return false; }
        }

        public override bool CanSuppressSubGroupAccts
        {
            // No sub group account suppression in Grants&Managements modules.
            get
            {
                return false;
            }
        }

        public override bool HasCollapseGroupsCustomization
        {
            // No collapse group support in Grants&Managements modules.
            get
            {
                return false;
            }
        }
    }
}
