using System;
using System.Text;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Journals.APARJournals.APJournals;

namespace Simply.Domain.Journals.APARJournals
{
    /// <summary>
    /// Purchase journal lookup option
    /// </summary>
    public class PurchaseJournalLookupOption : InvoiceJournalLookupOption
    {
        #region Constructor
        /// <summary>
        /// Purchase journal lookup option
        /// </summary>
        /// <param name="journal"></param>
        public PurchaseJournalLookupOption(ILookUpJournal journal)
            : base(journal)
        { }
        #endregion

        #region Public Properties
        /// <summary>
        /// Get search type
        /// </summary>
        public override Simply.Domain.MiscFeatures.SearchModel.SearchType SearchType
        {
            get { return Simply.Domain.MiscFeatures.SearchModel.SearchType.SFL_PJFLDS; }
        }

        /// <summary>
        /// Get title
        /// </summary>
        public override string AmountTitle
        {
            get { return SimplyLanguage.Instance.GetString("Invtrack", "ITLKORIGAMT"); }
        }

        /// <summary>
        /// Look up
        /// </summary>
        public override bool IsInLookup
        {
            get { return !this.FindEntryToAdjust; }
            // The assigned value is ignored: any set puts the option into lookup mode.
            set { this.FindEntryToAdjust = false; }
        }

        /// <summary>
        /// Adjust
        /// </summary>
        public override bool IsInAdjusting
        {
            get { return this.FindEntryToAdjust; }
            // Any set, even one with false, switches to adjusting mode.
            set { this.FindEntryToAdjust = true; }
        }

        /// <summary>
        /// Lookup title.
        /// </summary>
        public override String LookupDialogTitle
        {
            get { return SimplyLanguage.Instance.GetString("NET_Journal", "LUSELAPINV"); }
        }

        /// <summary>
        /// Source title
        /// </summary>
        public override string SourceTitle
        {
            get { return SimplyLanguage.Instance.GetString("Invtrack", "ITVENDSRC"); }
        }

        /// <summary>
        /// Comment title
        /// </summary>
        public override String CommentTitle
        {
            get { return SimplyLanguage.Instance.GetString("Journal", "JOURMENUVEND"); }
        }

        /// <summary>
        /// Dialog source title
        /// </summary>
        public override string DialogSourceTitle
        {
            get { return SimplyLanguage.Instance.GetString("Invtrack", "ITVENDINVOICE"); }
        }

        /// <summary>
        /// View entries Title in dialog
        /// </summary>
        public override string ViewEntriesString
        {
            get { return SimplyLanguage.Instance.GetString("NET_Journal", "ITLK_VIEW_APINV"); }
        }

        /// <summary>
        /// Get module.
        /// </summary>
        public override MODULES Module
        {
            get { return MODULES.JEN; }
        }
        #endregion

        #region Protected	
        /// <summary>
        /// Get/Set DefaultSortDescending
        /// </summary>
        protected override bool DefaultSortDescending
        {
            get { return UserPreference.Instance.PUJLUD; }
            set { UserPreference.Instance.PUJLUD = value; }
        }

        /// <summary>
        /// Get/Set DefaultSortType
        /// </summary>
        protected override int DefaultSortType
        {
            get { return UserPreference.Instance.PUJLUS; }
            // The preference is stored as a short, so the int value is narrowed.
            set { UserPreference.Instance.PUJLUS = (short)value; }
        }

        /// <summary>
        /// Group title
        /// </summary>
        public override string GroupTitle
        {
            get
            {
                if (this.FindEntryToAdjust)
                    return (SimplyLanguage.Instance.GetString("Adjust", "ADJ_ANINVOICE"));
                return SimplyLanguage.Instance.GetString("Invtrack", "ITLOOKUPMODEVEN");
            }
        }

        /// <summary>
        /// Search all code
        /// </summary>
        protected override string SearchAllStringID
        {
            get { return "ITALLVEND"; }
        }

        /// <summary>
        /// Get journal type.
        /// </summary>
        protected override IT_JOURTYPES JournalType
        {
            get { return IT_JOURTYPES.PI; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Checks the out.
        /// </summary>
        /// <returns></returns>
        public override bool ChecksOut()
        {
            // This always returns true, so there is nothing extra to check before the lookup.
            return true;
        }
        /// <summary>
        /// Lookup is ready only when the journal is an invoice.
        /// </summary>
        public override bool IsJournalReadyToLookup()
        {
            // The as-cast gives null when the journal is not a PurchasesInvoiceUtil, and the call
            // then throws NullReferenceException.
            if (!(LookUpJournal as PurchasesInvoiceUtil).IsInvoice())
                return false;
            return true;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Create ledger list rec factory.
        /// </summary>
        /// <returns></returns>
        protected override DomainLedgerFactory CreateLedgerFactory()
        {
            return new VendorLedgerFactory();
        }
        #endregion
    }
}
