/*
 * Vendor version of the ledger recall utility. It points the base at the vendor list manager,
 * gives vendor message keys and creates empty Vendor records. Unlike the customer version, it adds
 * no internal-ledger check.
 */
using System.Text;

using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
namespace Simply.Domain.Journals.JournalSupport
{
	public class VendorRecallUtil : LedgerRecallUtil
	{

		public VendorRecallUtil():base()
		{
		}

		public VendorRecallUtil(ListRecFilter filter) : base(filter)
		{
		}

		#region LedgerRecallUtil members
		public VendorRecallUtil(ListRecFilter filter, bool checkInactive) : base(filter, checkInactive)
		{
		}

		protected override ListRecMgr ListRecManager
		{
			get { return VendorListRecMgr.Instance; }
		}

		protected override string LedgerNameChangedMsg
		{
			get{ return SimplyLanguage.Instance.GetString(@"Invtrack", @"ITVENNAMECHANGED"); }
		}

		/// <summary>
		/// As with customers, reading this while loading clears IsAtLoading, so only the first read
		/// during a load gets the inactive-load message.
		/// </summary>
		protected override Simply.Domain.Utility.SimplyString ActiveString
		{
			get
			{
				if(IsRecEntry)
					return new SimplyString(@"Alert", @"ALRTRCVENSETACTIVE");
				else if(IsAtLoading)
				{
					IsAtLoading = false;
					return new Simply.Domain.Utility.SimplyString(@"Alert", @"ALRTNOLOADVENINACT");
				}
				return new SimplyString(@"Alert", @"ALRTVENSETACTIVE");
			}
		}

		protected override Ledger CreateLedgerRecord()
		{
			return new Vendor();
		}

		/// <summary>
		/// The key is ignored; the same no-vendor message is always returned.
		/// </summary>
		protected override string GetDefalultLedgerNotAvailableMsg(object key)
		{
			return SimplyLanguage.Instance.GetString("Rcentry", "RCALRTNOVENDOR");
		}
		#endregion

	}
}
