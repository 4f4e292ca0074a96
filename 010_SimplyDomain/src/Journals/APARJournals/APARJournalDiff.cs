/*
 * Declares an abstract base in which a subclass supplies, per module, the ledger accounts, message
 * texts, data services and factories for transactions and their details. The base adds shared
 * helpers: a cash-entry date test, a default paid-by account filter and a duplicate-invoice-number
 * alert built from subclass values.
 */
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using System;
namespace Simply.Domain.Journals.APARJournals
{
	public abstract class APARJournalDiff
	{
		public abstract bool IsReady
		{get;}
		public abstract TransactionDetailDataService TransactionDetailDataService
		{get;}
		public abstract MODULES ModuleID
		{get;}
		public abstract IAcctNum ModuleLinkAccount
		{get;}
		public abstract IAcctNum ModuleBankAccount
		{get;}
		public abstract IAcctNum ModuleDiscountAccount
		{get;}
		public abstract IAcctNum ModulePrePaymentAccount
		{get;}
		public abstract bool CanEditPayJournal
		{get;}
		public abstract string LedgerName
		{get;}
		public abstract string InvoiceJournalName
		{get;}
		public abstract ListRecMgr ListRecManager
		{get;}
		public abstract LedgerRecallUtil APARRecallUtil
		{get;}
		public abstract string NoAPARLedgerMessage
		{get;}
		public abstract string UnknownAPARLedgerMessage
		{get;}
		public abstract string WrongBankForOneTimeLedgerMessage
		{get;}
		/// <summary>
		/// Key looked up in the "Alert" string group by GetDuplicateInvNumMesage.
		/// </summary>
		protected abstract string DupInvNumMessageID
		{get;}
		public abstract string GetCannotLowerCreditNoteMessage(VYDTYPE transType);
		public abstract bool ReverseJourEditAmountSign(IAcctNum accountNumber);
		public abstract APARTrans CreateAPARTrans();
		public abstract APARTransDetail CreateAPARTransDetail();
		public abstract bool ValidCreditCard(CreditCard creditCard);
		public abstract IAcctNum GetCreditCardAccountToUse(CreditCard creditCard);
		public abstract bool NoResetPaidByAccount(int prevType, int currType, int paidByCashType);
		public abstract VCDataService CreateAPARDataService();
		/// <summary>
		/// The default ignores paidByCash and always builds the same filter; subclasses may
		/// override.
		/// </summary>
		public virtual AcctEnterListFilter CreatePaidByAcctFilter(bool paidByCash)
		{
			return new AcctEnterListFilter(16384);
		}
		/// <summary>
		/// Returns false when cash accounting is off. Otherwise it returns true when the module
		/// link account is invalid, and else true only when jourDate is on or after the company
		/// cash date.
		/// </summary>
		public bool IsCashEntry(DateTime? jourDate)
		{
			if (! CompOther.Instance.IsCashAccounting)
			{
				return false;
			}
			if (! this.ModuleLinkAccount.IsValid())
			{
				return true;
			}
			return SimplyBaseDate.IsGreaterEqualTo(jourDate, Company.Instance.CashDate);
		}
		public virtual bool CanPaidByCheque(ISelectBankCashAccount select)
		{
			return true;
		}
		public string GetDuplicateInvNumMesage()
		{
			// The alert text is a format string; LedgerName fills its {0} placeholder.
			string format = SimplyLanguage.Instance.GetString("Alert", this.DupInvNumMessageID);
			return string.Format(format, this.LedgerName);
		}
	}
}
