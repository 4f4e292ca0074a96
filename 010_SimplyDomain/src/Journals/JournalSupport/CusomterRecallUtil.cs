/*
 * Customer version of the ledger recall utility. It points the base at the customer list manager,
 * gives customer message keys, and creates empty Customer records. It also adds a check for
 * internal customers that asks the user before such a customer is used.
 */
using System.Text;

using Simply.Domain.LedgersUtil;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Common;
namespace Simply.Domain.Journals.JournalSupport
{
	public class CusomterRecallUtil : LedgerRecallUtil
	{

		public CusomterRecallUtil()
		{
		}

		public CusomterRecallUtil(ListRecFilter filter):base(filter)
		{
		}

		#region LedgerRecallUtil members
		public CusomterRecallUtil(ListRecFilter filter, bool checkInactive) : base(filter, checkInactive)
		{
		}

		protected override ListRecMgr ListRecManager
		{
			get { return CustomerListRecMgr.Instance; }
		}

		protected override string LedgerNameChangedMsg
		{
			get{ return SimplyLanguage.Instance.GetString(@"Invtrack", @"ITNAMECHANGED"); }
		}

		/// <summary>
		/// The choice is made in a fixed order: a record-entry message first, then a one-time
		/// loading message, then the general one. Reading the property while loading clears
		/// IsAtLoading, so a second read returns the general message.
		/// </summary>
		protected override Simply.Domain.Utility.SimplyString ActiveString
		{
			get
			{
				if(IsRecEntry)
					return new SimplyString(@"Alert", @"ALRTRCCUSTSETACTIVE");
				else if(IsAtLoading)
				{
					IsAtLoading = false;
					return new Simply.Domain.Utility.SimplyString(@"Alert", @"ALRTNOLOADCUSTINACT");
				}
				return new SimplyString(@"Alert", @"ALRTCUSTSETACTIVE");
			}
		}

		protected override Ledger CreateLedgerRecord()
		{
			return new Customer();
		}

		/// <summary>
		/// The key is ignored; the same no-customer message is always returned.
		/// </summary>
		protected override string GetDefalultLedgerNotAvailableMsg(object key)
		{
			return SimplyLanguage.Instance.GetString("Rcentry", "RCALRTNOCUSTOMER");
		}
		#endregion

		/// <summary>
		/// When the version does not check internal items this passes at once. Otherwise it sets
		/// ListRecord to the customer's list record, and for an internal customer it returns false
		/// when AskIndAlertInternal returns false.
		/// </summary>
		public override bool CheckInternalLedger(Ledger ledger)
		{
			if(!VersionFactoryDomainData.Instance.CheckInternalActivityItem)
				return true;

			ListRecord = GetListRecForLedger((Customer)ledger);
			if(((Customer)ledger).IntCust && !((CustomerListRecMgr)ListRecManager).AskIndAlertInternal(
				(CustomerListRec)ListRecord, GetSetNonInternalString()))
				return false;

			return true;
		}

		/// <summary>
		/// Works like the Ledger overload, but uses the given list record as ListRecord directly.
		/// </summary>
		public override bool CheckInternalLedger(ListRec listRec)
		{
			if(!VersionFactoryDomainData.Instance.CheckInternalActivityItem)
				return true;

			ListRecord = listRec;
			if(((CustomerListRec)ListRecord).IntCust && !((CustomerListRecMgr)ListRecManager).AskIndAlertInternal(
				(CustomerListRec)ListRecord, GetSetNonInternalString()))
				return false;

			return true;
		}

		private SimplyString GetSetNonInternalString()
		{
			return new SimplyString(@"Alert", @"ALRTNOLOADCUSTINTERNAL");
		}
	}
}
