/*
 * Base for journal entries report options: holds the book id, which defaults to
 * ReportJourEntriesAll, and the Unpaid flag, and takes the options title from Info.ReportTitle.
 */
using Sage.Simply.Common;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.JourEntriesReports
{
    public abstract class JourEntriesReportOptionsBase : ReportOptionsModel
    {
        protected bool m_unpaid;
        protected SIMPLY_BOOK_ID m_rptBookId = SIMPLY_BOOK_ID.ReportJourEntriesAll;

        public JourEntriesReportOptionsBase()
        { }

        public SIMPLY_BOOK_ID RptBookId
        {
            get { return m_rptBookId; }
            set { m_rptBookId = value; }
        }

        /// <summary>
        /// Read by the JourEntriesFiscalData constructor, so it must be set before that object is
        /// created.
        /// </summary>
        public bool Unpaid
        {
            get { return m_unpaid; }
            set { m_unpaid = value; }
        }

        public override string ReportOptionsTitle
        {
            get
            {
                return Info.ReportTitle;
            }
        }
    }
}
