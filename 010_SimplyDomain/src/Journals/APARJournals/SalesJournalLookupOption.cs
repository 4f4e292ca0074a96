/*
 * Sets up the invoice lookup for the sales journal by giving the base InvoiceJournalLookupOption
 * customer-specific localized titles, the sales search type and journal type, and a customer
 * ledger factory. One FindEntryToAdjust flag drives both mode properties and the group title, so
 * the same option serves plain lookup and finding entries to adjust. The default sort direction
 * and sort type are read from and written back to user preferences.
 */
using Simply.Domain.Journals.APARJournals.ARJournals;
using Simply.Domain.MiscFeatures;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals.APARJournals
{
	public class SalesJournalLookupOption : InvoiceJournalLookupOption
	{
		public SalesJournalLookupOption(ILookUpJournal journal)
			: base(journal)
		{
		}

		public override SearchModel.SearchType SearchType
		{
			get { return SearchModel.SearchType.SFL_SJFLDS; }
		}

		public override string AmountTitle
		{
			get { return SimplyLanguage.Instance.GetString("Invtrack", "ITLKORIGAMT"); }
		}

		#region Properties

		/// <summary>
		/// Returns whether the lookup is a true lookup , or is used to Find entries to adjust
		/// </summary>
		public override bool IsInLookup
		{
			get { return !FindEntryToAdjust; }
			// Any assignment, true or false, clears FindEntryToAdjust, so setting this property
			// always switches the option to plain lookup mode.
			set { FindEntryToAdjust = false; }
		}

		/// <summary>
		/// Returns whether the lookup is a true lookup , or is used to Find entries to adjust
		/// </summary>
		public override bool IsInAdjusting
		{
			get { return FindEntryToAdjust; }
			// Any assignment sets FindEntryToAdjust, switching to adjust mode whatever value is
			// given.
			set { FindEntryToAdjust = true; }
		}

		public override string LookupDialogTitle
		{
			get { return SimplyLanguage.Instance.GetString("Journal", "LUSELARINV"); }
		}

		public override string SourceTitle
		{
			get { return SimplyLanguage.Instance.GetString("Invtrack", "ITCUSTSRC"); }
		}

		public override string CommentTitle
		{
			get { return SimplyLanguage.Instance.GetString("Containr", "CNTCUSTOMER"); }
		}

		public override string DialogSourceTitle
		{
			get { return SimplyLanguage.Instance.GetString("Invtrack", "ITCUSTINVOICE"); }
		}

		public override string ViewEntriesString
		{
			get { return SimplyLanguage.Instance.GetString("Invtrack", "ITLK_VIEW_ARINV"); }
		}

        public override MODULES Module { get { return MODULES.CEN; } }

		protected override bool DefaultSortDescending
		{
			get { return UserPreference.Instance.SJLUD; }
			set { UserPreference.Instance.SJLUD = value; }
		}

		protected override int DefaultSortType
		{
			get { return UserPreference.Instance.SJLUS; }
			// The int is narrowed to short for the stored preference, so values outside the short
			// range wrap.
			set { UserPreference.Instance.SJLUS = (short)value; }
		}

		public override string GroupTitle
		{
			get
			{
				// Adjust mode shows the adjust-invoice title, and plain lookup shows the regular
				// lookup title.
				if (FindEntryToAdjust)
					return SimplyLanguage.Instance.GetString("Adjust", "ADJ_ARINVOICE");
				return SimplyLanguage.Instance.GetString("Invtrack", "ITLOOKUPMODECEN");
			}
		}
		protected override string SearchAllStringID { get { return "ITALLCUST"; } }
		protected override IT_JOURTYPES JournalType { get { return IT_JOURTYPES.SALES; } }

		#endregion

		#region Methods

		public override object Clone()
		{
			// The clone shares the same LookUpJournal reference, and CopyTo is then applied to the
			// new instance.
			SalesJournalLookupOption newOption = new SalesJournalLookupOption(LookUpJournal);
			CopyTo(newOption);
			return newOption;
		}

		public override bool IsJournalReadyToLookup()
		{
			// Casting through object compiles whatever ILookUpJournal's declared relation is, but
			// if the journal is not a SalesInvoiceUtil this throws InvalidCastException rather
			// than returning false.
			return ((SalesInvoiceUtil)(object)LookUpJournal).IsInvoice();
		}

		protected override DomainLedgerFactory CreateLedgerFactory()
		{
			return new CustomerLedgerFactory();
		}

		#endregion
	}
}
