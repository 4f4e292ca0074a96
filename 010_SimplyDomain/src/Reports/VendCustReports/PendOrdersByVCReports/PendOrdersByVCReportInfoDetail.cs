/*
 * Describes the detail pending-orders report. It picks the book from the report ID, supplies the
 * detail column set and the detail builder, and creates a sort filter tied to the party diff. It
 * shows the location and currency columns only when the options ask for them. Instances are
 * created by the diff's CreateDetailReportInfo with ID 342 for vendors or 343 for customers.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
    public class PendOrdersByVCReportInfoDetail : PendOrdersByVCReportInfo
    {
        public PendOrdersByVCReportInfoDetail()
        {
        }

        public PendOrdersByVCReportInfoDetail(PendOrdersByVCReportOptions option,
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
                // PendOrdersByVendReportDiff passes 342, which gives PURCHASE. The customer diff
                // passes 343, which falls through to SALES.
                return this.CreateReportID() == 342 ?
                           SIMPLY_BOOK_ID.PURCHASE :
                           SIMPLY_BOOK_ID.SALES;
            }
        }

        /// <summary>
        /// The single column set is built with VCDiff so that its labels are party-specific.
        /// ShowHideColumns reads it back as element 0.
        /// </summary>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList columnsColl = new BasicList<ReportColumns>();
            columnsColl.Add(new PendOrdersByVCDetColumns(VCDiff));

            return columnsColl;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new PendOrdersByVCDetReportBuilder();
        }

        /// <summary>
        /// The order fields the summary sorts and filters by; the detail builder loads each party's orders by them.
        /// </summary>
        public override ReportSortFilter CreateReportSortFilter()
        {
            return new PendOrdersByVCSortFilter(VCDiff);
        }

        /// <summary>
        /// In the detail report, location and currency are both optional. Each column is hidden
        /// when its option flag is false.
        /// </summary>
        public override void ShowHideColumns()
        {
            ReportColumns columns = ReportColumnsColl[0] as ReportColumns;

            columns.HideColumn( PendOrdersByVCSumColumns.Location, 
                                                 !((PendOrdersByVCReportOptions)this.OptionsModel).ShowLocationsInfo );

            columns.HideColumn( PendOrdersByVCSumColumns.CurrCode,
                                                 !((PendOrdersByVCReportOptions)this.OptionsModel).ShowForeign );
        }
    }
}
