/*
 * Two report descriptors for time slip allocation, one for the summary report and one for the
 * detail report. Each stores the book ID passed to it, returns a builder of the matching kind, and
 * supplies a one-item list holding the matching column layout. The options classes create them
 * through their CreateSummaryReportInfo and CreateDetailReportInfo overrides.
 */
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.TimeBilling;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.TimeBilling.TimeSlipAlloc
{
    public class TimeSlipAllocSumReportInfo : ReportInfoConcrete
	{
        private SIMPLY_BOOK_ID m_bookID;

        /// <summary>
        /// When no options are supplied, the book ID falls back to NONE.
        /// </summary>
        public TimeSlipAllocSumReportInfo()
            : base()
        {
            m_bookID = SIMPLY_BOOK_ID.NONE;
        }

        public TimeSlipAllocSumReportInfo(ReportOptionsModel option,
            string exportNameFile, string exportNameID,
            string reportTitleFile, string reportTitleID,
            int reportID, SIMPLY_BOOK_ID reportBookID)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        {
            m_bookID = reportBookID;
        }

        public override SIMPLY_BOOK_ID BookID
        {
            get
            {
                return m_bookID;
            }
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new TimeSlipAllocSumReportBuilder();
        }

        /// <summary>
        /// The list always holds exactly one ReportColumns object, which is the summary layout.
        /// </summary>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList tsList = new BasicList<ReportColumns>();
            tsList.Add(new TimeSlipAllocSumReportColumns());	
            return tsList;
        }
	}


    /// <summary>
    /// Has the same shape as the summary info, but pairs the detail builder with the detail column
    /// layout.
    /// </summary>
    public class TimeSlipAllocDetReportInfo : ReportInfoConcrete
    {
        private SIMPLY_BOOK_ID m_bookID;

        public TimeSlipAllocDetReportInfo()
            : base()
        {
            m_bookID = SIMPLY_BOOK_ID.NONE;
        }

        public TimeSlipAllocDetReportInfo(ReportOptionsModel option,
            string exportNameFile, string exportNameID,
            string reportTitleFile, string reportTitleID,
            int reportID, SIMPLY_BOOK_ID reportBookID)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        {
            m_bookID = reportBookID;
        }

        public override SIMPLY_BOOK_ID BookID
        {
            get
            {
                return m_bookID;
            }
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new TimeSlipAllocDetReportBuilder();
        }

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList tsList = new BasicList<ReportColumns>();
            tsList.Add(new TimeSlipAllocDetReportColumns());
            return tsList;
        }
    }
}
