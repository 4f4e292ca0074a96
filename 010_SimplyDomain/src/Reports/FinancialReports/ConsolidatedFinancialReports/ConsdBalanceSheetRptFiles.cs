/*
 * Defines the options model and report info for a consolidated balance sheet. The options model
 * creates its report info, returns the same report type number that the info returns as its report
 * ID, and shows a title that depends on whether the company uses cash accounting. The report info
 * supplies the export file name, the same title, a ConsdBalanceSheetRptBuilder to produce the
 * report, and a one-entry column collection. The as-at date handling comes from
 * ConsdBalanceTrialRptOptionsModel.
 */
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common.Interfaces;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;



namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
    public class ConsdBalanceSheetRptOptionsModel : ConsdBalanceTrialRptOptionsModel
    {
        #region Constructors and Initializer

        public ConsdBalanceSheetRptOptionsModel()
            : base()
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Hands the new info object this options model so it can read the chosen settings.
        /// </summary>
        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new ConsdBalanceSheetRptInfo(this);
        }

        protected override int CreateReportTypeID()
        {
            // Kept equal to ConsdBalanceSheetRptInfo.CreateReportID, which returns the same
            // number.
            return 388;
        }

        #endregion

        #region ReportOptionsModel Members

        public override string ReportOptionsTitle
        {
            get
            {
                // Picks the cash-basis string when IsCashAccounting is set and the standard string
                // otherwise; ReportTitle below makes the same choice.
                if (Sage.Simply.Domain.Entities.CompOther.Instance.IsCashAccounting)
                    return SimplyLanguage.Instance.GetString("Cash", "CASH_CMPSUB_BALSHEET");
                else
                    return SimplyLanguage.Instance.GetString("Trial", "CMPSUB_BALSHEET");
            }
        }

        #endregion
    }

    public class ConsdBalanceSheetRptInfo : ReportInfo
    {
        public ConsdBalanceSheetRptInfo(ReportOptionsModel option)
            : base(option)
        {
        }

        #region ReportInfo Members

        public override string ExportFileName
        {
            get { return SimplyLanguage.Instance.GetString("Expfiles", "COMPCONBS_FILE"); }
        }

        public override string ReportTitle
        {
            get
            {
                if (Sage.Simply.Domain.Entities.CompOther.Instance.IsCashAccounting)
                    return SimplyLanguage.Instance.GetString("Cash", "CASH_CMPSUB_BALSHEET");
                else
                    return SimplyLanguage.Instance.GetString("Trial", "CMPSUB_BALSHEET");
            }
        }

        public override int CreateReportID()
        {
            return 388;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new ConsdBalanceSheetRptBuilder();
        }

        /// <summary>
        /// Holds exactly one ConsdFinancialStmtReportColumns entry, so index 0 is the only valid
        /// position in the returned list.
        /// </summary>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList list = new BasicList<ReportColumns>();

            list.Add(new ConsdFinancialStmtReportColumns());

            return list;
        }

        #endregion
    }
}
