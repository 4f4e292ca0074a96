/*
 * Report info for the cash flow projection reports, generic over the builder and column-set types.
 * It passes every constructor argument to ReportInfoConcreteGeneric and overrides only the caption
 * and the title.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.Support;
using System.Drawing.Printing;
using Simply.Framework.Domain.Reports;


namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
    public class CashFlowProjReportInfoGeneric<BUILDER, COLS> : ReportInfoConcreteGeneric<BUILDER, COLS>
        where BUILDER : ReportBuilder, new()
        where COLS : ReportColumns, new()
    {

        public CashFlowProjReportInfoGeneric(ReportOptionsModel option, string exportNameFile, string exportNameID, string reportTitleFile, string reportTitleID, int reportID) : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID) { }

        /// <summary>
        /// The caption is the options model's ReportOptionsTitle.
        /// </summary>
        public override string ReportCaption
        {
            get
            {
                return OptionsModel.ReportOptionsTitle;
            }
        }

        /// <summary>
        /// Loads the localized title template and fills {0} with the as-at date and {1} with the
        /// end date, both formatted by ReportMiscUtil. It then prepends the account number's
        /// display string with no separator. The options model has to be a
        /// CashFlowProjReportOptionsModel for this to work.
        /// </summary>
        public override string ReportTitle
        {
            get {
                CashFlowProjReportOptionsModel model = OptionsModel as CashFlowProjReportOptionsModel;
                string acctNumStr = model.AcctNum.GetDisplayString();
                string startDate = ReportMiscUtil.GetReportDateFormat(model.AsAtDate.AsAtDate);
                string endDate = ReportMiscUtil.GetReportDateFormat(model.EndDate);

                string rptTitle = SimplyLanguage.Instance.GetString(ReportTitleFile, ReportTitleID);
                rptTitle = string.Format(rptTitle, startDate, endDate);

                rptTitle = acctNumStr + rptTitle;
                return rptTitle;
            }
        }
    }
}
