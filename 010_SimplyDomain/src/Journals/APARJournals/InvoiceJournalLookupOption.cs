/*
 * Adds invoice-journal defaults to the base journal lookup option: after the base constructor
 * runs, the selected ledger starts at the search-all item and the order audit stamp starts as a
 * new instance. The ledger list is built by the base class and then flagged to include a one-time
 * item.
 */
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain;

namespace Simply.Domain.Journals.APARJournals
{
    /// <summary>
	/// This is the abstract base class for the various types of invoice 
	/// journals in the system.
	/// </summary>    
	public abstract class InvoiceJournalLookupOption : ITJournalLookupOption
	{
        #region Constructor

        public InvoiceJournalLookupOption(ILookUpJournal journal)
			: base(journal)
		{
			SelectedLedgerID = SEARCH_ALL_ITEM;
            m_orderAuditStamp = new AuditStamp();
        }        

        #endregion

        #region Overridden Methods

        protected override void CreateLedgerList()
		{
			base.CreateLedgerList();

			// Set after the base call so that it applies to the list the base has just built.
			LedgerListModel.HasOneTimeItem = true;
        }

        #endregion

        #region Public Properties
        private AuditStamp m_orderAuditStamp;

        public AuditStamp OrderAuditStamp
        {
            get { return m_orderAuditStamp; }
            set { m_orderAuditStamp = value; }
        } 

        #endregion
	}    
}
