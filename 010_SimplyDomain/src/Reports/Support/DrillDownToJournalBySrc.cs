/*
 * A drill-down target that opens a journal entry located by its source string. The constructor
 * stores the source, and DoDrill hands the book, DrillToID, a report type and the source to
 * SAWindowManager. CanAccess requires the view-journal check before the base checks.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.WebService;
using System.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;


namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// Being Serializable, m_source is serialized along with the base state.
	/// </summary>
	[Serializable()]
	public class DrillDownToJournalBySrc : DrillDownToBooks
	{

        private string m_source;

        public DrillDownToJournalBySrc(string source, SIMPLY_BOOK_ID bookId, int venCusId)
            : base(bookId, venCusId)
        {
            this.Source = source;
        }

        public string Source
        {
            get { return m_source; }
            set { m_source = value; }
        }

        public override string StatusString
        {
            get { return SimplyLanguage.Instance.GetString("Status", "STAT_DD_ENTRY"); }
        }

        public override void DoDrill(IntPtr reportHandle)
        {
            // The report type defaults to 1. PURJ also gives 1 and SALESJ gives 2, so any other
            // book is sent with 1.
            int reportType = 1;
            switch (this.BookToOpen)
            {
                case SIMPLY_BOOK_ID.PURJ:
                    reportType = 1;
                    break;
                case SIMPLY_BOOK_ID.SALESJ:
                    reportType = 2;
                    break;
            }
            SAWindowManager.DrillToJournalBySrc(reportHandle, (int)this.BookToOpen, this.DrillToID, reportType, this.Source);
        }

        public override bool CanAccess()
        {
            // Returns false on the view-journal check before any base access check runs.
            if (CheckViewJournal(this.BookToOpen) == false)
                return false;
            return base.CanAccess();
        }
	}
}
