/*
 * Exposes one inventory item record to SDK callers as plain properties over an inventory ledger
 * model obtained from the domain version factory. Each setter follows the same path: it skips when
 * the value already matches the getter, checks the user's edit permission and the observer's
 * record lock through LedgerBase, applies any field-specific editability check, then writes to the
 * model and passes any exception to SDKInstanceManager.HandleSDKException. Prices are read and
 * written as rows of the model's price list for the home currency, and account fields are resolved
 * from text to an account number before they are stored. LoadByPartCode fills the model from a
 * part code, and saving and undo come from LedgerBase acting on the same model.
 */
namespace SimplySDK.InventoryModule
{
    using Simply.Domain.Ledgers.InventLedger;
    using Simply.Domain.LedgersUtil;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Support;
    using SimplySDK.Support;
    using System;

    public class InventoryLedger : LedgerBase
    {
        /// <summary>
        /// Created once in the constructor and returned by Model, so LedgerBase's Save, Undo and
        /// lock check act on this same model.
        /// </summary>
        private InventoryLedgerModel m_inventoryModel;

        internal InventoryLedger()
            : base()
        {
            m_inventoryModel = Simply.Domain.VersionFactoryDomain.Instance.CreateInventoryLedgerModel();
        }

        internal override Simply.Domain.Ledgers.LedgerModel Model
        {
            get 
            {
                return m_inventoryModel; 
            }
        }

        protected override LedgerObserver Observer
        {
            get 
            {
                return InventoryLedgerObserver.Instance; 
            }
        }

        protected override bool CanModifyLedger
        {
            get 
            { 
                // Permission is asked of the current user on every read, so the answer follows any
                // change in the user's rights between calls.
                return User.Instance.CanEditInventoryLedger(); 
            }
        }

        public string Number
        {
            get 
            { 
                // The part code is read and written directly on the Invent record behind the
                // model, not through a model property as Name is.
                return (m_inventoryModel.Ledger as Invent).PartCode; 
            }
            set
            {
                // Comparing first makes assigning the current value a no-op: no permission or lock
                // check runs and nothing is raised. The same guard opens every setter below.
                if (Number != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw (new SimplyNoAccessException());

                        (m_inventoryModel.Ledger as Invent).PartCode = value;
                    }
                    catch (Exception e)
                    {
                        // Failures, including the access exception thrown just above, are passed
                        // to the SDK's shared handler instead of escaping from the setter.
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public string Name
        {
            get 
            { 
                return m_inventoryModel.Name; 
            }
            set
            {
                if (Name != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw (new SimplyNoAccessException());

                        m_inventoryModel.Name = value;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public string NameAlt
        {
            get 
            { 
                return m_inventoryModel.NameF; 
            }
            set
            {
                if (NameAlt != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw (new SimplyNoAccessException());

                        m_inventoryModel.NameF = value;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public bool IsServiceType
        {
            get 
            { 
                return m_inventoryModel.Service; 
            }
            set
            {
                if (IsServiceType != value)
                {
                    try
                    {
                        // Besides permission and the lock, the model must report the service flag
                        // as editable for this record.
                        if (!CanModifyLedger || IsLedgerMutexed || !m_inventoryModel.IsEditableServiceType)
                            throw (new SimplyNoAccessException());

                        m_inventoryModel.Service = value;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public bool IsActivityType
        {
            get 
            { 
                return m_inventoryModel.ServActivity; 
            }
            set
            {
                if (IsActivityType != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed || !m_inventoryModel.IsEditableActivityType)
                            throw (new SimplyNoAccessException());

                        // ServActivity and the record's FlatFee are kept in step: true stores a
                        // FlatFee of 1 and false stores 0.
                        m_inventoryModel.ServActivity = value;
                        (m_inventoryModel.Ledger as Invent).FlatFee = value ? 1 : 0;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public string StockingUnit
        {
            get 
            { 
                // Read from the Invent record, while the setter writes through the model's
                // StockUnit property.
                return (m_inventoryModel.Ledger as Invent).StockUnit; 
            }
            set
            {
                if (StockingUnit != value)
                {
                    try
                    {
                        // The stocking unit can only be set while the record is new; for a loaded
                        // record IsNewRecord is false and the change is refused.
                        if (!CanModifyLedger || IsLedgerMutexed || !m_inventoryModel.Ledger.IsNewRecord())
                            throw (new SimplyNoAccessException());

                        m_inventoryModel.StockUnit = value;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public string StockingUnitAlt
        {
            get 
            { 
                return (m_inventoryModel.Ledger as Invent).StockUntF; 
            }
            set
            {
                if (StockingUnitAlt != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed || !m_inventoryModel.Ledger.IsNewRecord())
                            throw (new SimplyNoAccessException());

                        m_inventoryModel.StockUnitF = value;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public double RegularPrice
        {
            get
            {
                // The regular price is the home-currency row of price list 1, or 0 when no such
                // row exists.
                return GetAPrice(1);
            }
            set
            {
                if (RegularPrice != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed)
                            throw (new SimplyNoAccessException());

                        // Allows at most 9 digits before the point and 4 after: 12345.6789 passes,
                        // while 12345.67891 and 1234567890 are rejected with
                        // InvalidEntryException.
                        MiscStuff.VerifyDoubleValue(value, 9, 4);

                        // SetAPrice stores the absolute value, so setting -5 leaves 5 in the list
                        // and a later read returns 5.
                        SetAPrice(1, value);
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public double PreferredPrice
        {
            get
            {
                return GetAPrice(2);
            }
            set
            {
                if (PreferredPrice != value)
                {
                    try
                    {
                        // The preferred price is editable only when the model's UsePriceList flag
                        // is on.
                        if (!CanModifyLedger || IsLedgerMutexed || !m_inventoryModel.UsePriceList)
                            throw (new SimplyNoAccessException());

                        MiscStuff.VerifyDoubleValue(value, 9, 4);

                        // Price list 2 carries the preferred price, checked against the same
                        // 9-digit and 4-decimal limits as the regular price.
                        SetAPrice(2, value);
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public string AssetAccount
        {
            get 
            { 
                // Shows the account as its display string, so the setter's equality check compares
                // the caller's text with that display form.
                return m_inventoryModel.AssetAccount.GetDisplayString(); 
            }
            set
            {
                if (AssetAccount != value)
                {
                    try
                    {
                        // The model must also report the asset account as editable for this
                        // record.
                        if (!CanModifyLedger || IsLedgerMutexed || !m_inventoryModel.IsEditableAssetAccount)
                            throw (new SimplyNoAccessException());

                        //first, check to see if there is an account that has that number.
                        bool found = false;
                        // The text is first matched against the account list the model offers for
                        // this field; the found flag is filled in, but only the returned item is
                        // used.
                        IAcctListItem acctListItem = m_inventoryModel.AssetAccountListModel.FindListItemByString(value, ref found, true) as IAcctListItem;
                        if (acctListItem == null)
                        {
                            //since there isn't an number with a spcified string, try and find an account who's display matches
                            acctListItem = (new AccountListModel()).FindItemByDisplayString(value) as IAcctListItem;
                            //if this still is null, then the user gave us an unknown string.
                            if (acctListItem == null)
                                throw new InvalidEntryException();
                        }

                        // Only the account number of the resolved item is stored, not the text the
                        // caller passed.
                        m_inventoryModel.AssetAccount = acctListItem.IAcctNum;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public string RevenueAccount
        {
            get 
            { 
                return m_inventoryModel.RevenueAccount.GetDisplayString(); 
            }
            set
            {
                if (RevenueAccount != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed || !m_inventoryModel.IsEditableRevenueAccount)
                            throw (new SimplyNoAccessException());

                        bool found = false;
                        // Same two-step lookup as AssetAccount: this field's own account list
                        // first, then a new AccountListModel searched by display string, and
                        // otherwise InvalidEntryException.
                        IAcctListItem acctListItem = m_inventoryModel.RevenueAccountListModel.FindListItemByString(value, ref found, true) as IAcctListItem;
                        if (acctListItem == null)
                        {
                            acctListItem = (new AccountListModel()).FindItemByDisplayString(value) as IAcctListItem;
                            if (acctListItem == null)
                                throw new InvalidEntryException();
                        }

                        m_inventoryModel.RevenueAccount = acctListItem.IAcctNum;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public string ExpenseAccount
        {
            get 
            { 
                return m_inventoryModel.ExpenseAccount.GetDisplayString(); 
            }
            set
            {
                if (ExpenseAccount != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed || !m_inventoryModel.IsEditableExpenseAccount)
                            throw (new SimplyNoAccessException());

                        bool found = false;
                        // Resolved the same way as the other account fields, starting from the
                        // expense account list.
                        IAcctListItem acctListItem = m_inventoryModel.ExpenseAccountListModel.FindListItemByString(value, ref found, true) as IAcctListItem;
                        if (acctListItem == null)
                        {
                            acctListItem = (new AccountListModel()).FindItemByDisplayString(value) as IAcctListItem;
                            if (acctListItem == null)
                                throw new InvalidEntryException();
                        }

                        m_inventoryModel.ExpenseAccount = acctListItem.IAcctNum;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        public string VarianceAccount
        {
            get 
            { 
                return m_inventoryModel.VarianceAccount.GetDisplayString(); 
            }
            set
            {
                if (VarianceAccount != value)
                {
                    try
                    {
                        if (!CanModifyLedger || IsLedgerMutexed || !m_inventoryModel.IsEditableVarianceAccount)
                            throw (new SimplyNoAccessException());

                        bool found = false;
                        // The lookup starts from the variance account list; the fallback and the
                        // failure case match the other account setters.
                        IAcctListItem acctListItem = m_inventoryModel.VarianceAccountListModel.FindListItemByString(value, ref found, true) as IAcctListItem;
                        if (acctListItem == null)
                        {
                            acctListItem = (new AccountListModel()).FindItemByDisplayString(value) as IAcctListItem;
                            if (acctListItem == null)
                                throw new InvalidEntryException();
                        }

                        m_inventoryModel.VarianceAccount = acctListItem.IAcctNum;
                    }
                    catch (Exception e)
                    {
                        SDKInstanceManager.HandleSDKException(e);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the price of the first row whose list ID matches and whose currency is the home
        /// currency, or 0 when none matches, so a missing row reads the same as a zero price.
        /// </summary>
        private double GetAPrice(int PriceListId)
        {
            foreach (InvPrice price in m_inventoryModel.PriceList)
            {
                if (price.PrcListId == PriceListId && price.CurrncyId == Currencies.Instance.GetHomeCurrency().ID)
                    return price.Price;
            }

            return 0;
        }
        
        /// <summary>
        /// Updates every matching home-currency row, not just the first, storing Math.Abs(price);
        /// when no row matches, nothing is written and no error is raised.
        /// </summary>
        private void SetAPrice(int PriceListId, double price)
        {
            foreach (InvPrice arow in m_inventoryModel.PriceList)
            {
                if (arow.PrcListId == PriceListId && arow.CurrncyId == Currencies.Instance.GetHomeCurrency().ID)
                    arow.Price = Math.Abs(price);
            }
        }

        public bool LoadByPartCode(string partCode)
        {
            try
            {
                // Looks up the list record by part code; a null result means no such item, and
                // false is returned without touching the model.
                InventListRec invent = InventListRecMgr.Instance.FindListRecByPartCode(partCode);
                // When the record is found, the model loads it by that ID and the load's own
                // result is returned.
                if (!Equals(invent, null))
                    return m_inventoryModel.LoadLedgerRecByID(invent.ID);
                else
                    return false;
            }
            catch (Exception e)
            {
                // On an exception the handler is called and false is returned, provided the
                // handler itself returns.
                SDKInstanceManager.HandleSDKException(e);
                return false;
            }
        }
    }
}
