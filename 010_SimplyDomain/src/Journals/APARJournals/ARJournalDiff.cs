/*
 * Supplies the customer (receivables) side of the shared AP/AR journal logic by overriding the
 * members of APARJournalDiff. It mirrors the vendor version with the customer-ready flag,
 * receivable linked accounts, customer message keys and factories for customer transactions,
 * details, recall utilities and data services. Several rules are the opposite of the vendor side:
 * the amount-sign test, which credit cards are valid, the card account used, and a wider set of
 * payment-type changes that keep the paid-by account.
 */
using System.Text;

using Simply.Domain.Journals.APARJournals;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.Journals.JournalSupport;
using APARString = Sage.Simply.DataAccess.Custom.TransactionDetailDataService;
namespace Simply.Domain.Journals.APARJournals
{
	public class ARJournalDiff : APARJournalDiff
	{
		#region override base Journal
		public override bool IsReady
		{
			get
			{
				return Company.Instance.ReadyCEN;
			}
		}

		/// <summary>
		/// A new customer detail data service is built on every read.
		/// </summary>
		public override Sage.Simply.DataAccess.Custom.TransactionDetailDataService TransactionDetailDataService
		{
			get
			{
				return new Sage.Simply.DataAccess.Custom.CustomerTransDetailDataService();
			}
		}
		#endregion

		#region ModuleID
		///<summary>
		/// 1 - AP, 2 - AR, 3 - Inv. Track, 4 - GL, 5 - EM
		/// </summary>
		public override MODULES ModuleID
		{
			get { return MODULES.CEN; }
		}
		#endregion

		#region module link account
		public override IAcctNum ModuleLinkAccount
		{
			get{ return LinkedAccounts.Instance.AccountReceivable; }
		}
		#endregion

		#region module link bank account
		public override IAcctNum ModuleBankAccount
		{
			get{ return LinkedAccounts.Instance.BankLinkedReceivable; }
		}
		#endregion

		#region module discount account
		///<summary>
		/// This member stored the account number to link with AcNsalDis
		/// in Com001.
		/// </summary>
		public override IAcctNum ModuleDiscountAccount
		{
			get{ return LinkedAccounts.Instance.AcNsalDis; }
		}
		#endregion

		#region module prepayment account
		public override IAcctNum ModulePrePaymentAccount
		{
			get{ return LinkedAccounts.Instance.AcNPrePayment; }
		}
		#endregion

		public override bool CanEditPayJournal
		{
			get{ return User.Instance.CanEditReceiptsJournal(); }
		}
		#region ledger name for Messages
		public override string LedgerName
		{
			get{ return SimplyLanguage.Instance.GetString(@"io_error", @"REC_CUSTOMER"); }
		}
		#endregion

		public override string InvoiceJournalName
		{
			get{ return SimplyLanguage.Instance.GetString(@"Lingo", @"TERM_N_SLJ_JE"); }
		}
		public override Sage.Simply.Domain.Entities.ListRecMgr ListRecManager
		{
			get{ return CustomerListRecMgr.Instance; }
		}

		/// <summary>
		/// Each read returns a fresh CusomterRecallUtil, so its recall flags start new each time.
		/// </summary>
		public override LedgerRecallUtil APARRecallUtil
		{
			get{ return new CusomterRecallUtil(); }
		}

		#region Message

		public override string NoAPARLedgerMessage
		{
			get
			{
				return SimplyLanguage.Instance.GetString(@"Journal", @"NOCUSTOMER");
			}
		}

		public override string UnknownAPARLedgerMessage
		{
			get
			{
				return SimplyLanguage.Instance.GetString(@"Journal", @"UNKNOWNCUSTOMER");
			}
		}

		public override string WrongBankForOneTimeLedgerMessage
		{
			get{ return SimplyLanguage.Instance.GetString(@"NET_Alert", @"CURRWRONGBANKARONETIME"); }
		}
		#endregion
		protected override string DupInvNumMessageID
		{
			get { return @"ALRTDUPINV_CEN"; }
		}
		#region Special Transaction Operattions
		/// <summary>
		/// The format placeholder takes the receipts journal term for PAYMENT and the customer
		/// invoice term for any other transaction type.
		/// </summary>
		public override string GetCannotLowerCreditNoteMessage(VYDTYPE transType)
		{
			string alert = SimplyLanguage.Instance.GetString(@"Alert", @"ALRTPJNOLOWERCRNOTE");
			if (transType == VYDTYPE.PAYMENT)
				return string.Format(alert, SimplyLanguage.Instance.GetString(@"Lingo", @"TERM_N_RCJ_JE"));
			return string.Format(alert, SimplyLanguage.Instance.GetString(@"Misc", @"INVOICESTRCEN"));
		}

		/// <summary>
		/// This is the negation of the vendor test, so the sign flips for accounts that are not
		/// debit type.
		/// </summary>
		public override bool ReverseJourEditAmountSign(IAcctNum accountNumber)
		{
			return !AccountRanges.Instance.IsDebitType(accountNumber);
		}

		public override APARTrans CreateAPARTrans()
		{
			return new CustTrans();
		}

		public override APARTransDetail CreateAPARTransDetail()
		{
			return new CustTransDetail();
		}

		/// <summary>
		/// Only cards whose Used flag is clear are valid on the customer side.
		/// </summary>
		public override bool ValidCreditCard(CreditCard creditCard)
		{
			return !creditCard.Used;
		}

		/// <summary>
		/// Customer receipts by card post to the card's asset account.
		/// </summary>
		public override IAcctNum GetCreditCardAccountToUse(CreditCard creditCard)
		{
			return creditCard.AcctNumAsset;
		}

		/// <summary>
		/// True when both the previous and the current type are paidByCashType or paidByCashType +
		/// 1; with paidByCashType 2, changes such as 2 to 3, 3 to 2 or 2 to 2 give true, and any
		/// change involving 4 gives false.
		/// </summary>
		public override bool NoResetPaidByAccount(int prevType, int currType, int paidByCashType)
		{
			return ((prevType == paidByCashType || prevType == (paidByCashType + 1)) &&
				(currType == paidByCashType || currType == (paidByCashType + 1)));
		}
        #endregion

        /// <summary>
        /// Returns a new customer data service on every call.
        /// </summary>
        public override Sage.Simply.DataAccess.Custom.VCDataService CreateAPARDataService()
        {
            return new Sage.Simply.DataAccess.Custom.CustomerDataService();
        }
    }
}
