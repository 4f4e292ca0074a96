/*
 * Generic report description for forecast reports, parameterized by builder and column types that
 * must have parameterless constructors; it forwards all naming and id arguments to
 * ReportInfoConcreteGeneric, reports the multi-book id and uses the report title as its caption.
 */
using Simply.Framework.Domain;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;

using Sage.Simply.Common;

namespace Simply.Domain.Reports.ForecastAnalysisReports.ForecastReport
{
    public class ForecastReportInfoGeneric<BUILDER, COLS> : ReportInfoConcreteGeneric<BUILDER, COLS>
        where BUILDER : ReportBuilder, new()
        where COLS : ReportColumns, new()
    {
        public ForecastReportInfoGeneric(ReportOptionsModel option, string exportNameFile, string exportNameID, 
            string reportTitleFile, string reportTitleID, int reportID)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        { }

        public override SIMPLY_BOOK_ID BookID
        {
            get { return SIMPLY_BOOK_ID.MULTI_BOOK; }
        }

        public override string ReportCaption
        {
            get { return ReportTitle; }
        }
    }
}
