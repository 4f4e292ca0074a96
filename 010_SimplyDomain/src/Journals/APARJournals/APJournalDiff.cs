/*
 * Supplies the vendor (payables) side of the shared AP/AR journal logic by overriding the members
 * of APARJournalDiff. It gives the company's vendor-ready flag, the payable linked accounts,
 * localized vendor messages and factories for vendor transactions, details, recall utilities and
 * data services. It also sets the vendor rules for credit cards, the paid-by account filter,
 * paying by cheque, and when a change of payment type keeps the paid-by account.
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
	public class APJournalDiff : APARJournalDiff
	{
		#region override base Journal
		public override bool IsReady
		{
			get
			{
				return Company.Instance.ReadyVEN;
			}
		}

		/// <summary>
		/// A new detail data service is built on every read, so callers do not share one instance.
		/// </summary>
		public override Sage.Simply.DataAccess.Custom.TransactionDetailDataService TransactionDetailDataService
		{
			get
			{
				return new Sage.Simply.DataAccess.Custom.VendorTransDetailDataService();
			}
		}
		#endregion

		#region ModuleID
		///<summary>
		/// 1 - AP, 2 - AR, 3 - Inv. Track, 4 - GL, 5 - EM
		/// </summary>
		public override MODULES ModuleID
		{
			get { return MODULES.VEN; }
		}
		#endregion

		#region module link account
		public override IAcctNum ModuleLinkAccount
		{
			get{ return LinkedAccounts.Instance.AccountPayable; }
		}
		#endregion

		#region module link bank account
		public override IAcctNum ModuleBankAccount
		{
			get{ return LinkedAccounts.Instance.BankLinkedPayable; }
		}
		#endregion

		#region module discount account
		///<summary>
		/// This member stored the account number to link with AcNpurDis
		/// in Com001.
		/// </summary>
		public override IAcctNum ModuleDiscountAccount
		{
			get{ return LinkedAccounts.Instance.AcNpurDis; }
		}
		#endregion

		#region module prepayment account
		public override IAcctNum ModulePrePaymentAccount
		{
			get{ return LinkedAccounts.Instance.AcNPrePaymentPUJ; }
		}
		#endregion

		public override bool CanEditPayJournal
		{
			get{ return User.Instance.CanEditPaymentJournal(); }
		}
		#region ledger name for Messages
		public override string LedgerName
		{
			get{ return SimplyLanguage.Instance.GetString(@"io_error", @"REC_VENDOR"); }
		}
		#endregion

		public override string InvoiceJournalName
		{
			get{ return SimplyLanguage.Instance.GetString(@"Lingo", @"TERM_N_PUJ_JE"); }
		}
		public override Sage.Simply.Domain.Entities.ListRecMgr ListRecManager
		{
			get{ return VendorListRecMgr.Instance; }
		}

		/// <summary>
		/// Each read returns a fresh VendorRecallUtil, so recall state such as its loading flag is
		/// not carried between uses.
		/// </summary>
		public override LedgerRecallUtil APARRecallUtil
		{
			get{ return new VendorRecallUtil(); }
		}

		#region Message

		public override string NoAPARLedgerMessage
		{
			get
			{
				return SimplyLanguage.Instance.GetString(@"Journal", @"NOVENDOR");
			}
		}

		public override string UnknownAPARLedgerMessage
		{
			get
			{
				return SimplyLanguage.Instance.GetString(@"Journal", @"UNKNOWNVENDOR");
			}
		}

		public override string WrongBankForOneTimeLedgerMessage
		{
			get{ return SimplyLanguage.Instance.GetString(@"NET_Alert", @"CURRWRONGBANKAPONETIME"); }
		}
		#endregion

		protected override string DupInvNumMessageID
		{
			get { return @"ALRTDUPINV_VEN"; }
		}
		#region Special Transaction Operattions
		/// <summary>
		/// The alert text is a format string whose placeholder is filled with the payment journal
		/// term for PAYMENT and with the invoice term for any other transaction type.
		/// </summary>
		public override string GetCannotLowerCreditNoteMessage(VYDTYPE transType)
		{
			string alert = SimplyLanguage.Instance.GetString(@"Alert", @"ALRTSJNOLOWERCRNOTE");
			if (transType == VYDTYPE.PAYMENT)
				return string.Format(alert, SimplyLanguage.Instance.GetString(@"Lingo", @"TERM_N_PYJ_JE"));
			return string.Format(alert, SimplyLanguage.Instance.GetString(@"Misc", @"INVOICESTR"));
		}
		/// <summary>
		/// On the vendor side a reverse-journal edit flips the sign for debit-type accounts; the
		/// customer side uses the opposite test.
		/// </summary>
		public override bool ReverseJourEditAmountSign(IAcctNum accountNumber)
		{
			return AccountRanges.Instance.IsDebitType(accountNumber);
		}

		/// <summary>
		/// Each call creates a new, empty vendor transaction.
		/// </summary>
		public override APARTrans CreateAPARTrans()
		{
			return new VendTrans();
		}

		public override APARTransDetail CreateAPARTransDetail()
		{
			return new VendTransDetail();
		}

		/// <summary>
		/// A card counts as valid here only when its Used flag is set; the customer side accepts
		/// only cards whose flag is clear.
		/// </summary>
		public override bool ValidCreditCard(CreditCard creditCard)
		{
			return creditCard.Used;
		}

		public override IAcctNum GetCreditCardAccountToUse(CreditCard creditCard)
		{
			// Vendor payments by card post to the card's payable account.
			return creditCard.AcctNumPayable;
		}

		/// <summary>
		/// Paying by cash keeps the base filter; any other paid-by choice gets a filter built from
		/// the fixed value shown.
		/// </summary>
		public override AcctEnterListFilter CreatePaidByAcctFilter(bool paidByCash)
		{
			if (paidByCash)
				return base.CreatePaidByAcctFilter(paidByCash);
			else
				return new AcctEnterListFilter(131072);
		}

		/// <summary>
		/// With no bank-type account the user is asked first; answering No stops the cheque choice,
		/// and any other answer passes the decision to the selector, whose result is returned.
		/// </summary>
		public override bool CanPaidByCheque(ISelectBankCashAccount select)
		{
			if (AccountListRecMgr.Instance.DoesBankTypeAcctExists())
				return true;

			if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.Message_Alert_AP_NO_BANK_TYPE_ACCT,
				SimplyLanguage.Instance.GetString(@"Alert", @"ALRTNOBANKTYPEACCTYESNO"), new SimplyTitleString(@"TITLE_STDCONFIRM")))
				== AlertResult.No)
				return false;

			return select.SelectBankCashAccount(true);
		}

		/// <summary>
		/// True only for a move from paidByCashType + 1 back to paidByCashType; with paidByCashType
		/// 2, going from 3 to 2 gives true, while going from 2 to 3 or from 3 to 3 gives false.
		/// </summary>
		public override bool NoResetPaidByAccount(int prevType, int currType, int paidByCashType)
		{
			return (prevType == (paidByCashType + 1)) && (currType == paidByCashType);
		}
        #endregion
        /// <summary>
        /// Returns a new vendor data service on every call.
        /// </summary>
        public override Sage.Simply.DataAccess.Custom.VCDataService CreateAPARDataService()
        {
            return new Sage.Simply.DataAccess.Custom.VendorDataService();
        }

    }
}
