/*
 * Provides the shared report-info base for customer and product analysis reports and sets
 * location-column visibility from the report options. Each subclass supplies its own location
 * column id. ShowHideColumns reads the report-layout column set and hides or shows that one column
 * based on three option flags.
 */
using Simply.Domain.Reports.InventoryReports.Support;
using Sage.Simply.Common;
using Simply.Domain.Utility;

using Simply.Framework.Domain.Reports;
namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public abstract class CustProdAnalysisReportInfoBase<BUILDER, COLS> :
        ReportInfoConcreteGeneric<BUILDER, COLS> where BUILDER : ReportBuilder, new()
        where COLS : ReportColumns, new()
    {
        public CustProdAnalysisReportInfoBase()
            : base()
        {
        }
        
        public CustProdAnalysisReportInfoBase(ReportOptionsModel option, string exportNameFile,
                                      string exportNameID, string reportTitleFile,
                                      string reportTitleID, int reportID, SIMPLY_BOOK_ID bookid)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID,
            reportID, bookid)
        {
        }

        /// <summary>
        /// Each subclass returns the Location value of its own ColumnId enum, because that value
        /// differs between layouts.
        /// </summary>
        protected abstract int LocationColId { get; }

        public override void ShowHideColumns()
        {
            ReportColumns cols = ReportColumnsColl[(int)Simply.Framework.Domain.Reports.ReportColumns.TheColumns.ReportLayout] as ReportColumns;
            // The options model is assumed to be a CustProdAnalysisReportOptions; any other type
            // leaves opt null.
            CustProdAnalysisReportOptions opt = OptionsModel as CustProdAnalysisReportOptions;
            // The location column is shown only when IncludeOnLedgerList and ShowLocationInfo are
            // both true and GroupByLocation is false. For example, true/true/false shows it, while
            // true/true/true hides it.
            if(!opt.IncludeOnLedgerList)
            {
                cols.HideColumn(LocationColId, true);
            }
            else
            {
                cols.HideColumn(LocationColId, !opt.ShowLocationInfo || opt.GroupByLocation);
            }
        }
    }
}
