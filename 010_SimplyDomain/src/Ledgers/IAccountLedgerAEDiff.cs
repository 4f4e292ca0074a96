using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Ledgers
{
    /// <summary> Interface to define the behaviours of Account Ledger AE that differ between the two products. </summary>
    public interface IAccountLedgerAEDiff
    {
        /// <summary>
        /// True if account notes are shown in this product.
        /// </summary>
        bool ShowAccountNotes();
        /// <summary> Call to determine if we should bypass the normal Save function for this object. </summary>
        bool NoSave(AccountLedgerModel acct);
        /// <summary> Called to determine if the account number is editable or should be greyed out </summary>
        bool IsAcctNumEditable(Account acct);
        /// <summary> Determines if the account number is visible when in Lite mode </summary>
        bool IsAcctNumVisibleInLite();
        /// <summary>
        /// Called when we want to replace all the account segment references from one account to another.
        /// </summary>
        /// <param name="oldNum">Account number being replaced.</param>
        /// <param name="newNum">Account number to replace with.</param>
        void ReplaceAccountNum(AcctNum oldNum, AcctNum newNum);
    }
}
