/*
 * Configures the detailed customer analysis report on the shared analysis base, passing its
 * builder and column types, the AnalysisRpt/CUSTANALYSISDET pair twice, report type 365 and the AR
 * book.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class CustAnalysisDetReportInfo :
        CustProdAnalysisReportInfoBase<CustAnalysisDetReportBuilder, CustAnalysisDetReportColumns>
    {

        public CustAnalysisDetReportInfo(ReportOptionsModel option) :
            base(option, "AnalysisRpt", "CUSTANALYSISDET",
                        "AnalysisRpt", "CUSTANALYSISDET",
                        365, SIMPLY_BOOK_ID.AR)
        { }

        /// <summary>
        /// Fixed column id for this layout; each of the four report infos here returns its own
        /// value.
        /// </summary>
        protected override int LocationColId
        {
            get
            {
                return 22;
            }
        }
    }
}
