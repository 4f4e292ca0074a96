/*
 * Adds price-list selection and a lookup by name for a customer record on top of APARLedgerBase.
 * The customer model, observer and edit right are supplied through overrides. PriceList stores a
 * price-list ID on the Customer entity but presents it to callers as that list's description in
 * the current language, searching the PriceLists settings in each direction. Setting it requires
 * the customer edit right and an unlocked ledger, and only an active list can be chosen. Failures
 * go to SDKInstanceManager.HandleSDKException. LoadByName loads the record at the customer list
 * position found for a name.
 */
using System;

namespace SimplySDK.ReceivableModule
{
    public class CustomerLedger : SimplySDK.Support.APARLedgerBase
    {
        /// <summary>
        /// Created directly in the constructor and read through its Ledger cast to Customer.
        /// </summary>
        private Simply.Domain.Ledgers.CustomerLedger.CustomerLedgerModel m_customerModel;

        internal CustomerLedger()
        {
            m_customerModel = new Simply.Domain.Ledgers.CustomerLedger.CustomerLedgerModel();
        }

        internal override Simply.Domain.Ledgers.LedgerModel Model
        {
            get { return m_customerModel; }
        }

        protected override Sage.Simply.Domain.Entities.LedgerObserver Observer
        {
            get { return Sage.Simply.Domain.Entities.CustomerLedgerObserver.Instance; }
        }

        protected override bool CanModifyLedger
        {
            get { return Sage.Simply.Domain.Entities.User.Instance.CanEditCustomerLedger(); }
        }//CanModifyLedger

        #region Methods & Properties

        /// <summary>
        /// Get or set Price List Name
        /// </summary>
        /// <exception cref="InvalidEntryException">if user specifies inactive price list</exception>
        public String PriceList
        {
            get
            {
                // Scans every price list for the customer's stored ID; when none matches, the
                // getter returns an empty string rather than null.
                foreach (Sage.Simply.Domain.Entities.PriceList priceList in Sage.Simply.Domain.Entities.PriceLists.Instance.Settings)
                {
                    if (priceList.ID == (m_customerModel.Ledger as Sage.Simply.Domain.Entities.Customer).PriceListId)
                        return priceList.DescInCurrLang;
                }
                return String.Empty;
            }
            set 
            {
                // Because an unmatched ID reads as an empty string, assigning an empty string to
                // such a customer is a no-op.
                if (this.PriceList != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw new SimplyNoAccessException();

                        foreach (Sage.Simply.Domain.Entities.PriceList priceList in Sage.Simply.Domain.Entities.PriceLists.Instance.Settings)
                        {
                            // Matching uses the description in the current language only, so a
                            // name in another language is not found; the first list with that
                            // description is used.
                            if (priceList.DescInCurrLang == value)
                            {
                                // An inactive list with a matching description is rejected as an
                                // invalid entry, leaving the stored ID unchanged.
                                if (!priceList.Active)
                                    throw new InvalidEntryException();

                                (m_customerModel.Ledger as Sage.Simply.Domain.Entities.Customer).PriceListId = priceList.ID;
                                return;
                            }
                        }
                        // Reached when no price list has the given description.
                        throw new InvalidEntryException();
                    }
                    catch (Exception ex)
                    {
                        SDKInstanceManager.HandleSDKException(ex);
                    }
                }
            }
        }//PriceList

        /// <summary>
        /// Load record by name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool LoadByName(String name)
        {
            try
            {
                Int32 ndx = -1;
                // FindNdxByName sets ndx to the slot the name would take and returns true only when it matches.
                if (Sage.Simply.Domain.Entities.CustomerListRecMgr.Instance.FindNdxByName(name, out ndx))
                {
                    // Loads by list position; a false result from the model passes straight to the
                    // caller.
                    return (m_customerModel.LoadLedgerRecByListRecNdx(ndx));
                }
                return false;
            }
            catch (Exception ex)
            {
                SDKInstanceManager.HandleSDKException(ex);
                return false;
            }
        }//LoadByName

        #endregion
    }
}
