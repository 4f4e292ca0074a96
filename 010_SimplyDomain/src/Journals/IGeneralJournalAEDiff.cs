/*
 * Contract of three queries on a JourEntryNonCash and an IAcctNum about control-account adjustment
 * and posting, plus an integer account filter flag.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Journals
{
    public interface IGeneralJournalAEDiff
    {
        bool CanAdjustWithCtrlAcct(JourEntryNonCash entry, bool hasControlAcct);

        bool PostToControlAccount(IAcctNum acctNum);

        int AccountFilterFlag();
    }
}
