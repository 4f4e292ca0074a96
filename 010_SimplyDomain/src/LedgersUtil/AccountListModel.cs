/*
 * Provides the list model for general ledger accounts, backed by AccountListRecMgr. The list is in
 * account-number order by default; choosing names loads a name-sorted list built from the
 * manager's items. IsRecordInList binary-searches by number, so it depends on number order. When
 * multiple currencies are on, MakeListRecValid raises an alert if an account was rejected only
 * because its currency differs from the filter's. FindItem does a prefix match on number or
 * description.
 */
using System.Collections;
using System;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;

using Simply.Domain.Utility;

namespace Simply.Domain.LedgersUtil
{
	/// <summary>
	/// Summary description for AccountListModel.
	/// </summary>
	public class AccountListModel : LedgerListModel
	{
		/// <summary>
		/// Stays true until SortByDisplayString or ReloadListSortingChanged(false) switches to name
		/// order.
		/// </summary>
		protected bool					m_sortByNumber = true;

		public AccountListModel() : base(AccountListRecMgr.Instance)
		{
		}

		public AccountListModel(bool includeInactive): base(AccountListRecMgr.Instance, new AcctListRecFilter(includeInactive))
		{
		}

		public AccountListModel(IListRecFilter filter) : base(AccountListRecMgr.Instance, filter)
		{
		}

		public bool			SortByNumber
		{
			get { return m_sortByNumber; }
		}

		public override int ModuleID
		{
			get { return 0; }
		}

		public override LedgerObserver LedgerObserver
		{
			get { return AccountLedgerObserver.Instance; }
		}

		protected override Type BindingClassType
		{
			get { return typeof(AccountListRec); }
		}

		protected override string AddOnStringID
		{
			get{return "FINDCREATEACT";}
		}

		protected override ListRecMgr ListRecManager
		{
			get{return AccountListRecMgr.Instance;}
		}
	
		public override bool DefaultBypassSearch
		{
			// Reads and writes the user preference directly rather than keeping a local copy.
			get{return UserPreference.Instance.BypassSearchAccount;}
			set{UserPreference.Instance.BypassSearchAccount = value;}
		}

		public override void SortByDisplayString()
		{
			m_sortByNumber = false;
			base.SortByDisplayString();
		}

		public virtual IAcctNum CreateEmptyKey()
		{
			return new AcctNum();
		}

		/// <summary>
		/// override this to load a new list
		/// </summary>
		/// <param name="byNumber"></param>
		public virtual void ReloadListSortingChanged(bool byNumber)
		{
			m_sortByNumber = byNumber;
			if (byNumber)
			{
				Load();
			}
			else
			{
				// create new list with new comparer
				IBasicList list = ListUtil.CreateAnotherBasicListAndAddRange(AccountListRecMgr.Instance.ListCollection);
				// The name-sorted list is handed to Load in place of the manager's collection.
				list.Sort(new ComparerByAcctName());
				Load(null, list);
			}
		}

		protected override ListRec MakeListRecValid(ListRec listRec)
		{
			ListRec tmpRec = base.MakeListRecValid(listRec);
			// Returns a record the base accepts, and lets any rejection stand when multiple
			// currencies are off.
			if (tmpRec != null ||!CompOther.Instance.UseMultiCurr)
				return tmpRec;

			AcctEnterListFilter filter = Filter as AcctEnterListFilter;
			// Without a foreign-currency AcctEnterListFilter there is nothing to explain, so the
			// rejection stands.
			if (filter == null || filter.Currency == null || filter.Currency.IsHome)
				return null;

			AccountListRec accountRec = listRec as AccountListRec;
			// Home-currency accounts and accounts already in the filter's currency were rejected
			// for other reasons, so no alert is shown.
			if (accountRec.Currency.IsHome || accountRec.Currency.ID == filter.Currency.ID)
				return null;

			// The clone takes the filter's currency to test whether currency alone caused the
			// rejection. If the clone passes, an alert names the account and the currency, but the
			// record is still rejected.
			AccountListRec clonedRec = accountRec.Clone() as AccountListRec;
			clonedRec.Currency = filter.Currency;
			if(filter.IsValidListRecToFill(clonedRec))
			{
				string msg = SimplyLanguage.Instance.GetString("Alert", "ALRTFOREIGNACCT");
				msg = String.Format(msg, accountRec.GetAcctNumAndDesc(), filter.Currency.Description);
				Simply.Domain.Utility.SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.PromptTaxtrackHomeCurr_Deleted, msg));
			}

			return null;
		}

		protected override bool ItemMatchKey(object item, object key)
		{
			// The key must be an IAcctNum or the cast throws.
			IAcctNum acctNum = (IAcctNum) key;
			AccountListRec account = item as AccountListRec;

			if(account.IAcctNum.Equals(acctNum))
				return true;

			return false;
		}

		/// <summary>
		/// this method is used in core program to create atcRec in employee/jobs/project.
		/// </summary>
		/// <returns></returns>
		protected override IListItem CreateListItem()
		{
			return VersionFactoryDomainData.Instance.CreateAccountListRec();
		}

		protected override string StringIDForSetActiveMsg()
		{
			return "ALRTNOLOADACCTINACT";
		}

		protected override bool ValidStringForCreateNew(string text)
		{
			if (base.ValidStringForCreateNew(text))
			{
				// Text qualifies only if it parses to a valid account number in the filter's
				// range. Any filter that is not an AcctListRecFilter rejects it.
				AcctNum acctNum = AcctNum.SetFromString(text);
				if (acctNum.IsValid() && Filter is AcctListRecFilter)
				{
					if (((AcctListRecFilter)Filter).IsValidRange(acctNum, true))
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Check if the record is in the list.
		/// </summary>
		/// <param name="listRec"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		protected override bool IsRecordInList(ListRec listRec, ref int index)
		{
			// Binary search assumes number order, and the ID check confirms that the record found
			// is the same one.
			index = BinarySearch(new ComparerByAcctNum(), listRec);
			if (index < 0 || index >= ListCollection.Count)
				return false;
			if ((ListCollection[index] as IListItem).ID == listRec.ID)
				return true;
			return false;
		}

		public Sage.Simply.Common.IListItem FindItem(string toFind, bool byNumber)
		{
			// An empty search string returns null rather than matching the first item.
			if (toFind.Length == 0)
				return null;

			int len = toFind.Length;

			foreach (Sage.Simply.Common.IListItem item in ListCollection)
			{
				Sage.Simply.Common.ISearchListItem acct = item as Sage.Simply.Common.ISearchListItem;
				if (acct == null)
					continue;

				string source = byNumber ? acct.NumberString : acct.DescriptionString;
				// Shorter sources are skipped so CompareStringN compares exactly len characters.
				// For example, "10" matches the first item in list order whose number starts with
				// "10", such as "1060".
				if (source.Length < len)
					continue;

				if (MiscDll.CompareStringN(toFind, source, len) == 0)
					return item;
			}
			return null;
		}

		#region Private classes

		protected class ComparerByAcctNum : IComparer
		{
			public int Compare(object x, object y)
			{
				if (!(x is IAcctListItem))
					return -1;
				if (!(y is IAcctListItem))
					return 1;

				IAcctListItem acctItemLeft = (IAcctListItem)x;
				IAcctListItem acctItemRight = (IAcctListItem)y;
				// The difference is clamped to -1..1. For example, 1060 against 1200 gives -140,
				// which becomes -1. An item that is not an IAcctListItem sorts first.
				return Math.Min(Math.Max(acctItemLeft.IAcctNum.AcctNumAsID - acctItemRight.IAcctNum.AcctNumAsID, -1), 1);
			}
		}
		protected class ComparerByAcctName : IComparer
		{
			public int Compare(object x, object y)
			{
				if(!(x is IAcctListItem))
					return -1;
				if(!(y is IAcctListItem))
					return 1;

				IAcctListItem acctItemLeft = (IAcctListItem) x;
				IAcctListItem acctItemRight = (IAcctListItem) y;
				// Compares names in the current language with String.CompareTo.
				return acctItemLeft.ListRecord.NameInCurrentLanguage.CompareTo(acctItemRight.ListRecord.NameInCurrentLanguage);
			}
		}
		#endregion
	}
}
