/*
 * A drill-down target that opens a recurring entry. It keeps the recurring journal type and audit
 * stamp next to the book and header id given to the base, and DoDrill passes them all to
 * SAWindowManager.DrillToRCEntry.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.WebService;
using System.Data;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.Support
{
	[Serializable()]
	public class DrillDownToRcTrans : DrillDownToBooks
	{
        /// <summary>
        /// Both fields are set only in the constructor and exposed through read-only properties.
        /// </summary>
        private RcJournalType m_rcJourType;
        private AuditStamp m_auditStamp;

        public DrillDownToRcTrans(SIMPLY_BOOK_ID bookId, RcJournalType rcJourType, int rcHeaderId, AuditStamp auditStamp)
            : base(bookId, rcHeaderId)
        {
            m_rcJourType = rcJourType;
            m_auditStamp = auditStamp;
        }
        public override string StatusString
        {
            get { return SimplyLanguage.Instance.GetString("Status", "STAT_DD_ENTRY"); }
        }
        public RcJournalType RcJournalType
        {
            get { return m_rcJourType; }
        }
        public AuditStamp AuditStamp
        {
            get { return m_auditStamp; }
        }

        public override void DoDrill(IntPtr reportHandle)
        {
            // A missing audit date or time is replaced by the default DateTime value, so a plain
            // DateTime is always passed to DrillToRCEntry.
            DateTime updateDate = this.AuditStamp.Date == null ? new DateTime() : this.AuditStamp.Date.Value;
            DateTime updateTime = this.AuditStamp.Time == null ? new DateTime() : this.AuditStamp.Time.Value;
            Sage.Simply.InteropToLegacy.SAWindowManager.DrillToRCEntry(reportHandle, (int)this.BookToOpen, (int)this.RcJournalType, this.DrillToID,
                updateDate, updateTime, this.AuditStamp.UserId, this.AuditStamp.OrgId);
        }
	}
}
