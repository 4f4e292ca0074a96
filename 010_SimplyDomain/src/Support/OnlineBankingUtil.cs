/*
 * Finds the ledger account whose stored bank account number and transit number both match the
 * given pair. It scans the accounts selected by the online banking filter and reads each one into
 * the caller's Account object. It returns true on the first match and false when none matches or
 * the list is empty.
 */
using System;
using Simply.Domain.Reports.BankingReports;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Support
{
    public class OnlineBankingUtil
    {
        public static bool GetOnlineBankAccount(string transNum, string acctNum, ref Account acct)
        {
            // acct is replaced even when nothing matches. On a false result it refers to this new
            // object, holding whatever the last read left in it.
            acct = new Account();

            Simply.Domain.LedgersUtil.AccountListModel accounts = new Simply.Domain.LedgersUtil.AccountListModel(new OnlineBankingAcctFilter());
            if (accounts.ListCollection.Count > 0)
            {
                foreach (Sage.Simply.Domain.Entities.AccountListRec rec in accounts.ListCollection)
                {
                    if (acct.ReadAccountByAcctNum(rec.AcctNum))
                    {
                        // The account number is checked before the transit number. Both use exact,
                        // case-sensitive string equality.
                        if (acct.BankAcctNumber.BankAccountNumber.Equals(acctNum))
                        {
                            if (acct.BankTransitNumber.BankTransitNumber.Equals(transNum))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }      
    }
}
