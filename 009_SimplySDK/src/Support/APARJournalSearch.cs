using Sage.Simply.Common;
using Simply.Domain.Journals.APARJournals;
using Simply.Domain.MiscFeatures;


namespace SimplySDK.Support
{
    /// <summary>
    /// Purpose:    Represent Account Receivable and Account Payable journals
    ///             for searching. \n
    /// </summary>
    public class APARJournalSearch : JournalSearch
    {
        /* Constructors */
        #region Constructors

        public APARJournalSearch(SearchModel model)
            : base(model)
        {
        }

        #endregion


        /* Public Methods */
        #region Public Methods

        /// <summary>
        /// Set which vendor/customer to search for.
        /// </summary>
        /// <param name="name">The string Unicode literal specifying the vendor/customer's full name.</param>
        /// <returns>The display string of the selected vendor/customer.</returns>
        /// <exception cref="SimplyNoAccessException">The vendor/customer of the specified name cannot be found.</exception>
        public string SelectVendorCustomerToSearch(string name)
        {
            // Works only when the current option is an AR/AP journal lookup option; the name must
            // equal an entry's display string in the ledger list.
            IListItem vendorCustomer = ((ITJournalLookupOption) SearchModel.CurrentOption).LedgerListModel
                                            .FindItemByDisplayString(name);
            if (vendorCustomer != null) // Valid
            {
                ((ITJournalLookupOption) SearchModel.CurrentOption).SelectedLedgerID = vendorCustomer.ID;
                // Returns the name read back from the list by the stored ID, not the argument
                // passed in.
                return GetCurrentVendorCustomer();
            }
            else
                throw new SimplyNoAccessException();
        }

        /// <summary>
        /// Retrieve the name of the currently selected vendor/customer.
        /// </summary>
        /// <returns>The string Unicode literal specifying the vendor/customer's full name.</returns>
        public string GetCurrentVendorCustomer()
        {
            // Casts the ledger list model to a concrete collection in order to search by ID, and
            // returns an empty string when no ledger is selected or the ID is not found.
            IListItem vendorCustomer = ((ITJournalLookupOption)
                                            SearchModel.CurrentOption).LedgerListModel.FindById(((ITJournalLookupOption)
                                            SearchModel.CurrentOption).SelectedLedgerID);

            if (vendorCustomer != null)
                return vendorCustomer.DisplayString;

            return "";
        }

        /// <summary>
        /// Determine if the ledger can be changed (more than one match was found in the search).
        /// </summary>
        /// <returns>True if the vendor/customer can be changed.</returns>
        public bool HasMoreThanOneMatch()
        {
            // Delegates to the option; per the summary, true means the selected vendor or customer
            // may be changed.
            return ((ITJournalLookupOption) SearchModel.CurrentOption).HasMoreThanOneMatch();
        }



        #endregion
    }
}
