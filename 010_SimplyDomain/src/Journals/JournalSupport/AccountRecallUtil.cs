/*
 * Supplies the account-specific pieces that LedgerRecallUtil needs to recall account ledgers: the
 * AccountListRecMgr list manager, the alert and message strings, and how to read an Account by
 * number. It also supplies key validation, the check for accounts already asked about, and how to
 * locate an account's list record. Keys passed to the overrides are cast to IAcctNum, and ledgers
 * to Account. The alert and message strings depend on IsRecEntry.
 */
using System;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Journals.JournalSupport
{
public class AccountRecallUtil : LedgerRecallUtil
{
	protected override SimplyString ActiveString
	{
		get
		{
		    // IsRecEntry picks between two alert string IDs; GetDefalultLedgerNotAvailableMsg
		    // branches the same way.
		    if(IsRecEntry)
			{
				return new SimplyString("Alert", "ALRTRCACCTSETACTIVE");
			}
			return new SimplyString("Alert", "ALRTNOLOADACCTINACT");
		}
	}
    
	protected override ListRecMgr ListRecManager
	{
		get { return AccountListRecMgr.Instance; }
	}

    public AccountRecallUtil() {}

	public AccountRecallUtil(ListRecFilter filter) : base(filter) {}

	public AccountRecallUtil(ListRecFilter filter, bool checkInactive) : base(filter, checkInactive){}

	public static string ConstructAccountMsg(IAcctNum acctNum, string message)
	{
        // Wrapping in AcctNum lets its ToString text fill the {0} placeholder of the message.
        AcctNum num = new AcctNum(acctNum);
		return String.Format(message, num.ToString());
	}

	/// <summary>
	/// Builds an IAcctNum key from the int and reads the Account; if the read fails it returns
	/// false and the list is not refreshed.
	/// </summary>
	public bool ReadAddOneLstRec(int acctNum)
	{	
		Account acct = new Account();

		IAcctNum actNum = new AcctNum(acctNum);

		//If not ok, don't try to fill it in.
		if(!ReadLedgerByKey(acct, actNum))
			return false; 

   		return AddRefreshOneLstRec(acct);
    }

	protected override bool ReadLedgerByKey(Ledger ledger, Object key)
	{		
		// Casts assume an Account ledger and an IAcctNum key; any other types throw
		// InvalidCastException.
		return ((Account)ledger).ReadAccountByAcctNum((IAcctNum)key);
	}

	protected override bool IsValidKey(object key)
	{
		// Only a positive numeric ID counts as a valid key, so zero or negative numbers are
		// rejected.
		return ((IAcctNum)key).AcctNumAsID > 0;
	}

	protected override bool AlreadyAsked(Object key)
	{
		IAcctNum num = (IAcctNum)key;
		// Linear scan comparing with EqualsNumAsID, so a different IAcctNum instance with the same
		// number still counts as already asked.
		foreach(Object item in AskedForActive)
		{
			IAcctNum askedNum = (IAcctNum)item;
			if(askedNum.EqualsNumAsID(num))
				return true;
		}
		return false;
	}

	protected override Ledger CreateLedgerRecord()
	{
		return new Account();
	}

	protected override bool FindListRecNdxForLedger(Ledger ledger, ref int index)
	{
		Account account = (Account)ledger;
		AccountListRec rec = AccountListRecMgr.Instance.FindListRecByAcctNum(account.AcctNum);
		
		bool found = rec!=null;
		// index is only written when a record is found; otherwise the caller's value is left
		// unchanged.
		if(found)
            index = AccountListRecMgr.Instance.ListCollection.IndexOf(rec);
		return found;
	}
	
	protected override ListRec GetListRecForLedger(Sage.Simply.Domain.Entities.Ledger led)
	{
		Account account = (Account)led;
		return AccountListRecMgr.Instance.FindListRecByAcctNum(account.AcctNum);
	}
    
	protected override String GetDefalultLedgerNotAvailableMsg(Object key)
	{	
        if(IsRecEntry)
        {   
            String msg;
            msg = SimplyLanguage.Instance.GetString("Rcentry", "RCALRTNOACCT");
            IAcctNum acctNum = (IAcctNum)key;
            // The language string is a format pattern; the account number's text fills its
            // placeholder.
            msg = String.Format(msg, new AcctNum(acctNum).ToString());
            return msg;
        }
        else
			return SimplyLanguage.Instance.GetString("Invtrack", "ITACCTDELETED");
	}

}	//class AccountRecallUtil
}
