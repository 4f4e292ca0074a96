/*
 * Describes the summary pending-orders report. It picks the book from the report ID and supplies
 * the summary column set, builder and sort filter. The diff's CreateSummaryReportInfo creates it
 * with ID 251 for vendors or 255 for customers.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
    public class PendOrdersByVCReportInfoSummary : PendOrdersByVCReportInfo
    {
        public PendOrdersByVCReportInfoSummary()
        {
        }

        public PendOrdersByVCReportInfoSummary(PendOrdersByVCReportOptions option,
                                                                        string exportNameFile,
                                                                        string exportNameID,
                                                                        string reportTitleFile,
                                                                        string reportTitleID,
                                                                        int reportID)
            : base (option,
                    exportNameFile,
                    exportNameID,
                    reportTitleFile,
                    reportTitleID,
                    reportID)
        {
        }

        public override SIMPLY_BOOK_ID BookID
        {
            get
            {
                // Only the vendor summary ID 251 gives PURCHASE. The customer ID 255 gives SALES.
                return CreateReportID() == 251 ?
                            SIMPLY_BOOK_ID.PURCHASE :
                            SIMPLY_BOOK_ID.SALES;
            }
        }

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList columnsColl = new BasicList<ReportColumns>();
            // This one entry is what ShowHideColumns later reads as ReportColumnsColl[0].
            columnsColl.Add(new PendOrdersByVCSumColumns(VCDiff));

            return columnsColl;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new PendOrdersByVCSumReportBuilder();
        }

        public override ReportSortFilter CreateReportSortFilter()
        {
            // The summary and detail build the same sort filter from VCDiff, so both use the same
            // default sort ID -1.
            ReportSortFilter sortFilter = new PendOrdersByVCSortFilter(VCDiff);

            return sortFilter;
        }

        public override void ShowHideColumns()
        {
            ReportColumns columns = ReportColumnsColl[ 0 ] as ReportColumns;

            // The location column is always hidden in the summary, whatever ShowLocationsInfo
            // says. Only the detail report can show it. Currency still follows ShowForeign.
            columns.HideColumn(PendOrdersByVCSumColumns.Location, true);
            columns.HideColumn(PendOrdersByVCSumColumns.CurrCode,
                                                 !((PendOrdersByVCReportOptions) this.OptionsModel).ShowForeign);
        }
    }
}
