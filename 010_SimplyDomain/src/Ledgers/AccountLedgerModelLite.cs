namespace Simply.Domain.Ledgers
{
    /// <summary>
    /// Encapsulates the account ledger model behavior for Simply Accounting Lite
    /// </summary>
    public class AccountLedgerModelLite : AccountLedgerModel
    {
        #region methods
        /// <summary>
        /// Returns whether or not account number is visible for this version of the product
        /// </summary>
        public override bool IsVisibleAccountNumber 
        { 
            get 
            { 
                // Visibility comes from the product-specific difference object, not from a fixed
                // value.
                return AEFactoryDomain.Instance.CreateAccountLedgerAEDiff().IsAcctNumVisibleInLite(); 
            } 
        }
        
        /// <summary>
        /// Returns whether or not the account type is editable
        /// </summary>
        public override bool IsEditableAccountType 
        { 
            get 
            { 
                // The account type can never be edited in this model.
                return false; 
            } 
        }

    #endregion
    }
}
