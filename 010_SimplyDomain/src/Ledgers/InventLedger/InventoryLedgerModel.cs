/*
 * Backs an editor for inventory and service item records. Public properties forward to a nested
 * record type that bundles the item with its child lists: locations, extended info, bill of
 * materials, tax details, prices and foreign prices. Setters run a Pre/PostPropertySet bracket,
 * and validation methods are attached to them by attribute. Those validators check linked accounts
 * and may show alerts, change an account's class or revert the value. The base model's save
 * pipeline calls back into this class in a set order: ReadLedgerRec loads the record and sets the
 * two switchable flags, InitializeMembersOfNewLedger builds defaults, ValidRecordToSave checks and
 * normalizes, and the insert or update hooks save the child lists. The switchable flags are the
 * state shared between reading, validation and the editability properties.
 */
using System;
using System.Security;
using System.Text;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.DALRONO.RALNONO.Import;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataAccess.Custom;

using Sage.Simply.DataTypes;

using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using Simply.Domain.Support;
using Sage.Simply.Common;

namespace Simply.Domain.Ledgers.InventLedger
{
    /// <summary>
    /// Inventory-specific ledger model. It overrides the base LedgerModel hooks and keeps its state
    /// in the record returned by CurrentInventoryLedRec.
    /// </summary>
    public class InventoryLedgerModel : LedgerModel
    {
        #region private members

        /// <summary>
        /// Account list backing the asset account picker. Each of the four list models is built
        /// once in the constructor and only exposed read-only.
        /// </summary>
        private AccountListModel m_assetAccountListModel;

        private AccountListModel m_revenueAccountListModel;

        private AccountListModel m_expenseAccountListModel;

        private AccountListModel m_varianceAccountListModel;

        /// <summary>
        /// Whether the service/inventory type may be switched. ReadLedgerRec sets it from
        /// IsRecRemovable (without alerts), and it is reset to true for a new ledger. It feeds
        /// IsEditableServiceType.
        /// </summary>
        private bool m_switchable = true;

        /// <summary>
        /// Whether the activity setting may be switched. It is set at read time and for new
        /// ledgers, and CheckServiceActivityType can also clear it. Once false, it stays false
        /// until the next read or new ledger.
        /// </summary>
        private bool m_switchableActivity = true;

        #endregion

        #region public methods

        /// <summary>
        /// Builds four separate filters with the same flag value, so each account picker gets its
        /// own list model instance from the factory instead of sharing one.
        /// </summary>
        public InventoryLedgerModel()
        {
            AcctEnterListFilter asstFilter = new AcctEnterListFilter(2761);
            AcctEnterListFilter revFilter = new AcctEnterListFilter(2761);
            AcctEnterListFilter expFilter = new AcctEnterListFilter(2761);
            AcctEnterListFilter varFilter = new AcctEnterListFilter(2761);

            m_assetAccountListModel = VersionFactoryDomain.Instance.CreateAccountListModel(asstFilter);
            m_revenueAccountListModel = VersionFactoryDomain.Instance.CreateAccountListModel(revFilter);
            m_expenseAccountListModel = VersionFactoryDomain.Instance.CreateAccountListModel(expFilter);
            m_varianceAccountListModel = VersionFactoryDomain.Instance.CreateAccountListModel(varFilter);
        }

        /// <summary>
        /// Returns the inventory column titles for user-defined fields, chosen by the active
        /// language.
        /// </summary>
        public override AdditionalInfoTitle UserDefinedFieldsTitle
        {
            get
            {
                return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).InventoryTitles;
            }
        }

        public override short CompanyNamesFocus
        {
            get 
            {
                throw new Exception("Code not moved from Backup yet");
            }
        }

        public override string LedgerWindowTitle
        {
            get 
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        #region Inventory specific properties

        /// <summary>
        /// Name in the active language. As with every bracketed setter here, an equal value returns
        /// early, and PostPropertySet runs in finally so the change notification is sent even if
        /// the record's setter throws.
        /// </summary>
        [ValidationMethodAttribute("ValidateInventNameInCurrentLang", typeof(InventoryLedgerModel))]
        public string NameInCurrentLang
        {
            get { return CurrentInventoryLedRec.NameInCurrentLang; }
            set
            {
                if(!NameInCurrentLang.Equals(value))
                {
                    PrePropertySet("NameInCurrentLang", NameInCurrentLang, value);
                    try
                    {
                        CurrentInventoryLedRec.NameInCurrentLang = value;
                    }
                    finally
                    {
                        PostPropertySet("NameInCurrentLang", NameInCurrentLang);
                    }
                }
            }
        }

        /// <summary>
        /// English name. When the French name is still the empty string, it is filled with the same
        /// value. For example, with NameF = "" and Name set to "Bolt", both become "Bolt"; a French
        /// name that is already set is left alone.
        /// </summary>
        [ValidationMethodAttribute("ValidateInventNameEnglish", typeof(InventoryLedgerModel))]
        public string Name
        {
            get { return CurrentInventoryLedRec.Name; }
            set
            {
                if (!Name.Equals(value))
                {
                    PrePropertySet("Name", Name, value);
                    try
                    {
                        CurrentInventoryLedRec.Name = value;

                        if (CurrentInventoryLedRec.NameF == string.Empty)
                        {
                            CurrentInventoryLedRec.NameF = value;
                        }
                    }
                    finally
                    {
                        PostPropertySet("Name", Name);
                    }
                }
            }
        }

        /// <summary>
        /// French name, mirroring Name: an empty English name is filled with the French value so
        /// neither language is left blank by a single entry.
        /// </summary>
        [ValidationMethodAttribute("ValidateInventNameFrench", typeof(InventoryLedgerModel))]
        public string NameF
        {
            get { return CurrentInventoryLedRec.NameF; }
            set
            {
                if (!NameF.Equals(value))
                {
                    PrePropertySet("NameF", NameF, value);
                    try
                    {
                        CurrentInventoryLedRec.NameF = value;

                        if (CurrentInventoryLedRec.Name == string.Empty)
                        {
                            CurrentInventoryLedRec.Name = value;
                        }
                    }
                    finally
                    {
                        PostPropertySet("NameF", NameF);
                    }
                }
            }
        }

        /// <summary>
        /// Stock unit in the active language. After storing it, UpdateUnitInformation pushes the
        /// unit onto the selling and buying units that are flagged as matching stock.
        /// </summary>
        [ValidationMethodAttribute("ValidateStockUnitInCurrentLang", typeof(InventoryLedgerModel))]
        public string StockUnitInCurrentLang
        {
            get { return CurrentInventoryLedRec.StockUnitInCurrentLang; }
            set
            {
                if (!StockUnitInCurrentLang.Equals(value))
                {
                    PrePropertySet("StockUnitInCurrentLang", StockUnitInCurrentLang, value);
                    try
                    {
                        CurrentInventoryLedRec.StockUnitInCurrentLang = value;

                        UpdateUnitInformation();
                    }
                    finally
                    {
                        PostPropertySet("StockUnitInCurrentLang", StockUnitInCurrentLang);
                    }
                }
            }
        }

        /// <summary>
        /// English stock unit. The French unit is filled first when empty, so that
        /// UpdateUnitInformation then copies a complete pair into the sell and buy units.
        /// </summary>
        [ValidationMethodAttribute("ValidateStockUnitEnglish", typeof(InventoryLedgerModel))]
        public string StockUnit
        {
            get { return CurrentInventoryLedRec.StockUnit; }
            set
            {
                if (!StockUnit.Equals(value))
                {
                    PrePropertySet("StockUnit", StockUnit, value);
                    try
                    {
                        CurrentInventoryLedRec.StockUnit = value;

                        if (CurrentInventoryLedRec.StockUntF == string.Empty)
                        {
                            CurrentInventoryLedRec.StockUntF = value;
                        }

                        UpdateUnitInformation();
                    }
                    finally
                    {
                        PostPropertySet("StockUnit", StockUnit);
                    }
                }
            }
        }

        /// <summary>
        /// French stock unit. It fills an empty English unit, then propagates both languages to the
        /// sell and buy units that follow the stock unit.
        /// </summary>
        [ValidationMethodAttribute("ValidateStockUnitFrench", typeof(InventoryLedgerModel))]
        public string StockUnitF
        {
            get { return CurrentInventoryLedRec.StockUntF; }
            set
            {
                if (!StockUnitF.Equals(value))
                {
                    PrePropertySet("StockUnitF", StockUnitF, value);
                    try
                    {
                        CurrentInventoryLedRec.StockUntF = value;

                        if (CurrentInventoryLedRec.StockUnit == string.Empty)
                        {
                            CurrentInventoryLedRec.StockUnit = value;
                        }

                        UpdateUnitInformation();
                    }
                    finally
                    {
                        PostPropertySet("StockUnitF", StockUnitF);
                    }
                }
            }
        }

        /// <summary>
        /// Service flag. Changing it rebuilds the location and extended lists as a single
        /// location-1 entry, which drops any per-location rows, and clears Internal. The validator
        /// runs CheckServiceActivityType.
        /// </summary>
        [ValidationMethodAttribute("ValidateServiceType", typeof(InventoryLedgerModel))]
        public bool Service
        {
            get { return CurrentInventoryLedRec.Service; }
            set
            {
                if (!Service.Equals(value))
                {
                    PrePropertySet("Service", Service, value);
                    try
                    {
                        CurrentInventoryLedRec.Service = value;

                        #region Additional Setting

                        InitializeLocationInfo(CurrentInventoryLedRec);
                        CurrentInventoryLedRec.Internal = false;

                        #endregion
                    }
                    finally
                    {
                        PostPropertySet("Service", Service);
                    }
                }
            }   
        }

        /// <summary>
        /// Activity flag. Every change first resets the time and billing fields to their defaults.
        /// Turning it on then sets Status 0, PayRate 0 and InvType 1. With InvType 1 and FlatFee
        /// still 0, LedgerHasRequiredInfo returns false until a flat fee is entered.
        /// </summary>
        [ValidationMethodAttribute("ValidateServiceActivityType", typeof(InventoryLedgerModel))]
        public bool ServActivity
        {
            get { return CurrentInventoryLedRec.ServActivity; }
            set
            {
                if (!ServActivity.Equals(value))
                {
                    PrePropertySet("ServActivity", ServActivity, value);
                    try
                    {
                        CurrentInventoryLedRec.ServActivity = value;

                        #region Additional Setting

                        InitializeTimeAndBillingInfo(CurrentInventoryLedRec);
                        CurrentInventoryLedRec.Internal = false;
                        if (value)
                        {
                            CurrentInventoryLedRec.Status = 0;
                            CurrentInventoryLedRec.PayRate = 0;
                            CurrentInventoryLedRec.InvType = 1;
                        }

                        #endregion
                    }
                    finally
                    {
                        PostPropertySet("ServActivity", ServActivity);
                    }
                }
            }
        }

        /// <summary>
        /// Asset account. Its validator (CheckAssetAccount) can show dialogs, change the account's
        /// class, or assign this property back to the saved or zero account.
        /// </summary>
        [ValidationMethodAttribute("ValidateAssetAccount", typeof(InventoryLedgerModel))]
        public IAcctNum AssetAccount
        {
            get { return CurrentInventoryLedRec.AssetAccount; }
            set
            {
                if (!AssetAccount.Equals(value))
                {
                    PrePropertySet("AssetAccount", AssetAccount, value);
                    try
                    {
                        CurrentInventoryLedRec.AssetAccount = value;
                    }
                    finally
                    {
                        PostPropertySet("AssetAccount", AssetAccount);
                    }
                }
            }
        }

        /// <summary>
        /// Revenue account. CheckRevenueAccount validates it and may offer to change the account's
        /// class.
        /// </summary>
        [ValidationMethodAttribute("ValidateRevenueAccount", typeof(InventoryLedgerModel))]
        public IAcctNum RevenueAccount
        {
            get { return CurrentInventoryLedRec.RevenueAccount; }
            set
            {
                if (!RevenueAccount.Equals(value))
                {
                    PrePropertySet("RevenueAccount", RevenueAccount, value);
                    try
                    {
                        CurrentInventoryLedRec.RevenueAccount = value;
                    }
                    finally
                    {
                        PostPropertySet("RevenueAccount", RevenueAccount);
                    }
                }
            }
        }

        /// <summary>
        /// Expense account. The class it is checked against depends on the Service flag; see
        /// CheckExpenseAccount.
        /// </summary>
        [ValidationMethodAttribute("ValidateExpenseAccount", typeof(InventoryLedgerModel))]
        public IAcctNum ExpenseAccount
        {
            get { return CurrentInventoryLedRec.ExpenseAccount; }
            set
            {
                if (!ExpenseAccount.Equals(value))
                {
                    PrePropertySet("ExpenseAccount", ExpenseAccount, value);
                    try
                    {
                        CurrentInventoryLedRec.ExpenseAccount = value;
                    }
                    finally
                    {
                        PostPropertySet("ExpenseAccount", ExpenseAccount);
                    }
                }
            }
        }

        /// <summary>
        /// Variance account. It is validated against the expense group and expense class.
        /// </summary>
        [ValidationMethodAttribute("ValidateVarianceAccount", typeof(InventoryLedgerModel))]
        public IAcctNum VarianceAccount
        {
            get { return CurrentInventoryLedRec.VarianceAccount; }
            set
            {
                if (!VarianceAccount.Equals(value))
                {
                    PrePropertySet("VarianceAccount", VarianceAccount, value);
                    try
                    {
                        CurrentInventoryLedRec.VarianceAccount = value;
                    }
                    finally
                    {
                        PostPropertySet("VarianceAccount", VarianceAccount);
                    }
                }
            }
        }

        /// <summary>
        /// Writes straight to the record, with no Pre/PostPropertySet bracket and no validation
        /// attribute, so no change notification is raised.
        /// </summary>
        public bool SerialNum
        {
            get { return CurrentInventoryLedRec.SerialNum; }
            set { CurrentInventoryLedRec.SerialNum = value; }
        }

        /// <summary>
        /// Live child objects of the current record. Changes made through them are saved by
        /// DoOtherRecordRelatedInsert or DoOtherRecordRelatedUpdate.
        /// </summary>
        public InvInfo AdditionalInfo
        {
            get { return CurrentInventoryLedRec.AdditionalInfo; }
        }

        /// <summary>
        /// Per-location rows. For service items this list is reduced to a single location-1 entry.
        /// </summary>
        public InventByLocationList LocationInfoList
        {
            get { return CurrentInventoryLedRec.LocationInfoList; }
        }


        public InvExtList ExtendedInfoList
        {
            get { return CurrentInventoryLedRec.ExtendedInfoList; }
        }

        public InvBOMList BOMList
        {
            get { return CurrentInventoryLedRec.BOMList; }
        }

        public InvtTaxDetailList TaxDetailList
        {
            get { return CurrentInventoryLedRec.TaxDetailList; }
        }

        public InvPriceList PriceList
        {
            get { return CurrentInventoryLedRec.PriceList; }
        }

        public InvtForeignPriceList ForeignPriceList
        {
            get { return CurrentInventoryLedRec.ForeignPriceList; }
        }
        
        /// <summary>
        /// Read-time result of IsRecRemovable. It is false when the saved item has stock, open
        /// orders, transactions or bill of materials use.
        /// </summary>
        public bool Switchable
        {
            get { return m_switchable; }
        }

        public bool SwitchableActivity
        {
            get { return m_switchableActivity; }
        }

        /// <summary>
        /// The service type can be changed only while both the stock/usage check and the timeslip
        /// check allow it.
        /// </summary>
        public virtual bool IsEditableServiceType
        {
            get
            {
                return Switchable && SwitchableActivity;
            }
        }

        public virtual bool IsVisibleServiceType
        {
            get { return true; }
        }

        /// <summary>
        /// Needs the activity option to be visible (a service item), the type to be switchable, the
        /// user preference not hiding it, and the user being allowed to edit the time and billing
        /// journal.
        /// </summary>
        public virtual bool IsEditableActivityType
        {
            get { return IsVisibleActivityType && IsEditableServiceType && !UserPreference.Instance.HideTIM && User.Instance.CanEditTimeBillingJournal(); }
        }

        public virtual bool IsVisibleActivityType
        {
            get { return Service; }
        }

        /// <summary>
        /// Editability is judged from the original record's account number, not the edited one. In
        /// shared mode, a saved item that already has an asset account cannot change it here.
        /// </summary>
        public virtual bool IsEditableAssetAccount
        {
            get { return IsVisibleAssetAccount && IsEditableLinkedAccount(OriginalInventoryLedRec.AcNAsset); }
        }

        public virtual bool IsVisibleAssetAccount
        {
            get { return !Service; }
        }

        /// <summary>
        /// Has no visibility gate, so the revenue account is offered for both service and stock
        /// items.
        /// </summary>
        public virtual bool IsEditableRevenueAccount
        {
            get { return IsEditableLinkedAccount(OriginalInventoryLedRec.AcNRev); }
        }

        public virtual bool IsEditableExpenseAccount
        {
            get { return IsEditableLinkedAccount(OriginalInventoryLedRec.AcNExp); }
        }

        /// <summary>
        /// Variance account editing needs a non-service item plus the shared-mode rule in
        /// IsEditableLinkedAccount.
        /// </summary>
        public virtual bool IsEditableVarianceAccount
        {
            get { return IsVisibleVarianceAccount && IsEditableLinkedAccount(OriginalInventoryLedRec.AcNVar); }
        }

        public virtual bool IsVisibleVarianceAccount
        {
            get { return !Service; }
        }

        /// <summary>
        /// When a subclass returns false, InitializeMembersOfNewLedger creates price rows only for
        /// price list ID 1.
        /// </summary>
        public virtual bool UsePriceList
        {
            get { return true; }
        }

        /// <summary>
        /// Picker models built in the constructor. They are not refreshed by this class when the
        /// record changes.
        /// </summary>
        public AccountListModel AssetAccountListModel
        {
            get { return m_assetAccountListModel; }
        }

        public AccountListModel RevenueAccountListModel
        {
            get { return m_revenueAccountListModel; }
        }

        public AccountListModel ExpenseAccountListModel
        {
            get { return m_expenseAccountListModel; }
        }

        public AccountListModel VarianceAccountListModel
        {
            get { return m_varianceAccountListModel; }
        }

        #endregion

        #endregion

        #region protected variable

        /// <summary>
        /// Returns a new data service instance on every access.
        /// </summary>
        protected override Sage.Simply.DataAccess.Custom.LedgerDataService LedgerDataService
        {
            get { return new InventDataService(); }
        }

        protected override ListRecMgr ListRecMgr
        {
            get { return InventListRecMgr.Instance; }
        }

        protected override LedgerObserver LedgerObserver
        {
            get { return InventoryLedgerObserver.Instance; }
        }

        /// <summary>
        /// Typed view of the base's current record. The cast holds because CreateLedgerRec supplies
        /// InventoryLedRec instances.
        /// </summary>
        protected InventoryLedRec CurrentInventoryLedRec
        {
            get { return (InventoryLedRec)CurrentLedgerRec; }
        }

        /// <summary>
        /// Typed view of the unedited record. The editability checks, the activity check and
        /// DoOtherRecordRelatedUpdate compare against it.
        /// </summary>
        protected InventoryLedRec OriginalInventoryLedRec
        {
            get { return (InventoryLedRec)OriginalLedgerRec; }
        }

        protected override int GetModule
        {
            get { return 4; }
        }

        #endregion


 		#region Private methods

        /// <summary>
        /// Copies the stock unit pair into the selling unit when SellAsStk is set, and into the
        /// buying unit when BuyAsStk is set. Units not flagged keep their own values. For example,
        /// with SellAsStk true, BuyAsStk false and stock "box", only SellUnit becomes "box".
        /// </summary>
        private void UpdateUnitInformation()
        {
            if (CurrentInventoryLedRec.SellAsStk)
            {
                CurrentInventoryLedRec.SellUnit = CurrentInventoryLedRec.StockUnit;
                CurrentInventoryLedRec.SellUnitF = CurrentInventoryLedRec.StockUntF;
            }

            if (CurrentInventoryLedRec.BuyAsStk)
            {
                CurrentInventoryLedRec.BuyUnit = CurrentInventoryLedRec.StockUnit;
                CurrentInventoryLedRec.BuyUnitF = CurrentInventoryLedRec.StockUntF;
            }
        }

        /// <summary>
        /// Makes selling and buying use the stock unit with a relation of 1, with both "as stock"
        /// flags on. SellToStk is set true and BuyToStk false. It is used for new ledgers and again
        /// when a service item is saved.
        /// </summary>
        private void InitializeUnitInfo(InventoryLedRec inventoryLedRec)
        {
            inventoryLedRec.SellUnit = inventoryLedRec.StockUnit;
            inventoryLedRec.SellUnitF = inventoryLedRec.StockUntF;
            inventoryLedRec.SellRel = 1;
            inventoryLedRec.SellAsStk = true;
            inventoryLedRec.SellToStk = true;

            inventoryLedRec.BuyUnit = inventoryLedRec.StockUnit;
            inventoryLedRec.BuyUnitF = inventoryLedRec.StockUntF;
            inventoryLedRec.BuyRel = 1;
            inventoryLedRec.BuyAsStk = true;
            inventoryLedRec.BuyToStk = false;
        }

        /// <summary>
        /// Replaces both lists with one fresh location-1 entry, dropping earlier rows. InventId is
        /// the record ID at call time; for a new record, DoOtherRecordRelatedInsert stamps the real
        /// ID again before saving.
        /// </summary>
        private void InitializeLocationInfo(InventoryLedRec inventoryLedRec)
        {
            InventByLocation invByLoc = new InventByLocation();
            invByLoc.InvLocId = 1;
            invByLoc.InventId = inventoryLedRec.ID;
            inventoryLedRec.LocationInfoList.Clear();
            inventoryLedRec.LocationInfoList.Add(invByLoc);

            InvExt invExt = new InvExt();
            invExt.InvLocId = 1;
            invExt.InventId = inventoryLedRec.ID;
            inventoryLedRec.ExtendedInfoList.Clear();
            inventoryLedRec.ExtendedInfoList.Add(invExt);
        }

        /// <summary>
        /// Resets the time and billing fields to off, zero or -1. ServActivity then overrides
        /// Status, PayRate and InvType when the flag turns on.
        /// </summary>
        private void InitializeTimeAndBillingInfo(InventoryLedRec inventoryLedRec)
        {
            // TIM data
            inventoryLedRec.RelTime = false;
            inventoryLedRec.OkToChrg = false;

            inventoryLedRec.RelAmt = 0;
            inventoryLedRec.FlatFee = 0;
            inventoryLedRec.RelSel = -1;
            inventoryLedRec.Status = -1;
            inventoryLedRec.InvType = -1;
            inventoryLedRec.PayRate = -1;
        }

        /// <summary>
        /// Decides whether a saved item may switch type. A new record always passes. The checks run
        /// in this order: stock on hand, then purchase or sales order quantities, then item
        /// transaction use, then bill of materials use (stock items only). The first failure
        /// returns false, with an alert only when dispMsg is true.
        /// </summary>
        private bool IsRecRemovable(InventoryLedRec inventoryLedRec, bool dispMsg)
        {
            if (!inventoryLedRec.IsNewRecord())
            {
                // check inventory information
                bool notInStock = true;
                bool notQtyOnOrd = true;
                bool notQOnSalOrd = true;
                // A single location with a nonzero quantity is enough to block; the flags only
                // ever go from true to false.
                foreach (InventByLocation rec in inventoryLedRec.LocationInfoList)
                {
                    if (rec.InStock != 0) notInStock = false;
                    if (rec.QtyOnOrd != 0) notQtyOnOrd = false;
                    if (rec.QOnSalOrd != 0) notQOnSalOrd = false;
                }

                if (!notInStock)
                {
                    if (dispMsg)
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.OJInventoryTypeMismatch, "Alert", "ALRTREMINSTOCK"));
                    }
                    return false;
                }

                // Purchase-order and sales-order quantities share one alert. Stock on hand is
                // reported first because it returns before this check.
                if (!notQtyOnOrd || !notQOnSalOrd)
                {
                    if (dispMsg)
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.OJInventoryTypeMismatch, "Purorder", "POSTKONORDER"));
                    }
                    return false;
                }

                // check usage in Item Transaction
                if (ITRecDataService.InventoryUsedInIT(inventoryLedRec.ID))
                {
                    if (dispMsg)
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.OJInventoryTypeMismatch, "Alert", "ALRTINTRANS"));
                    }
                    return false;
                }

                // check usage in BOM

                if (!inventoryLedRec.Service && BOMDataService.InventoryUsedInBOM(inventoryLedRec.ID))
                {
                    if (dispMsg)
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.OJInventoryTypeMismatch, "Alert", "ALRTBUILDEXISTS"));
                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Blocks a change only for a saved service item that has timeslip lines matching the
        /// filter for its ID. Any such line returns false. New or non-service records pass without
        /// a query.
        /// </summary>
        private bool IsRecRemovableActivity(InventoryLedRec inventoryLedRec, bool dispMsg)
        {
            if (!inventoryLedRec.IsNewRecord() && inventoryLedRec.Service)
            {
                // check timeslip related to this TIM
                TimeSlipLineList timeSlipLines = new TimeSlipLineList();
                timeSlipLines.Load(new TSLineByInvtAndStatusFilter(inventoryLedRec.ID, true, true, true));

                if (timeSlipLines.Count > 0)
                {
                    if (dispMsg)
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.OJInventoryTypeMismatch, "Alert", "ALRTINTIMESLIP"));
                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs the timeslip check again, with alerts, against the original record. This happens
        /// only in shared mode, while the flag is still true and the current record has the
        /// activity flag on. A false result is stored in m_switchableActivity, so later calls skip
        /// the query and the type becomes read-only. Outside shared mode it returns true and relies
        /// on the read-time flag.
        /// </summary>
        private bool CheckServiceActivityType()
        {
            // Alert msg. preparatory Allow change messages
            if (SimplySystem.Instance.SharedMode && m_switchableActivity && CurrentInventoryLedRec.ServActivity)
            {
                m_switchableActivity = IsRecRemovableActivity(OriginalInventoryLedRec, true);
                if (!m_switchableActivity)
                {
                    return false;
                }
            }

            return true;
        }

		/// <summary>
		/// Only the asset, revenue and expense group flags are range-checked; any other flag
		/// passes. On failure, the range text is appended to the localized alert, a stop alert is
		/// shown, and the method returns false.
		/// </summary>
		private bool CheckInvAccountRange(IAcctNum AcctNum, int groupFlag)
		{
			if( (((groupFlag == (int)AcctGroupFlags.ACG_ASSET) &&(!AccountRanges.Instance.IsAssetAcct(AcctNum))) ||
				((groupFlag == (int)AcctGroupFlags.ACG_REV) &&(!AccountRanges.Instance.IsRevenueAcct(AcctNum))) ||
				((groupFlag == (int)AcctGroupFlags.ACG_EXP) && (!AccountRanges.Instance.IsExpenseAcct(AcctNum)))))
			{
				string rangeText = null;

				AccountRanges.Instance.GetRangeString(groupFlag, ref rangeText);
				string alertMsg = SimplyLanguage.Instance.GetString("Alert", "ALRTLINKEDOUTOFRANGE");
				alertMsg += rangeText;				

				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.OJInventoryTypeMismatch, alertMsg));	
				return false;
			}

			return true;
		}

		/// <summary>
		/// Checks in order: linked or non-postable accounts are rejected with the class name
		/// formatted into the message; then the range; then inactive accounts ask the user, and
		/// declining returns false.
		/// </summary>
		private bool CheckInvAccount(Account account, int groupFlag, string className)
		{
			if (LinkedAccounts.Instance.IsLinkedAccount(account.AcctNum) || !account.AccountType.IsPostable())
            {
				string invalidAcctMsg = SimplyLanguage.Instance.GetString("Ledger", "INV_INVALIDACT");
				invalidAcctMsg = string.Format(invalidAcctMsg, className);
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.OJDuplicateValuesNotAllowed, invalidAcctMsg));
				return false;
			}

			if (!CheckInvAccountRange(account.AcctNum, groupFlag))
			{
				return false;
			}

			if (account.Inactive)
			{
				AccountListRec tmpAccountListRec = AccountListRecMgr.Instance.GetRecByAcctNum(account.AcctNum);
				if (!AccountListRecMgr.Instance.AskIndAlertInActive(tmpAccountListRec, 
					new SimplyString("Alert", "ALRTNOLOADACCTINACT")))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// If the account loads, it runs the general checks and then requires the inventory class.
		/// If the class differs, the user is asked to convert it. A Yes on an account that allows
		/// change updates the class. Otherwise the property is reverted to the saved item's asset
		/// account, or to 0 for a new or unloadable item, and the check fails.
		/// </summary>
		private bool CheckAssetAccount(IAcctNum assetAccount)
		{
			Account asset = new Account();
			if(asset.Load(new AcctNum(assetAccount)))
			{
				string acAssetClassDesc = SimplyLanguage.Instance.GetString("Ledger", "ACASSET");
				if(!CheckInvAccount(asset, (int)AcctGroupFlags.ACG_ASSET, acAssetClassDesc))
				{
					return false;
				}

				if(asset.AcctClass != (short)AcctClasses.ACINV)
				{
					string ClassChangeMessage = SimplyLanguage.Instance.GetString("Alert", "INVACTTOBESET");

					// The inventory class name is wrapped in quotes before being inserted into the
					// message.
					string AcctInvClassDesc = "\"" + SimplyLanguage.Instance.GetString("Ledger", "ACINV") + "\"";

					string customerVendorAcName = asset.GetAcctNumAndDesc(CompOther.Instance.AcctInTrn);

                    ClassChangeMessage = string.Format(ClassChangeMessage, acAssetClassDesc, AcctInvClassDesc,
						customerVendorAcName, "");
					AlertResult res = SimplySystem.Instance.AlertInstance.AskAlert(
						new SimplyMessage(SimplyMessageId.None, ClassChangeMessage));

					if(res == AlertResult.Yes && !asset.PreventChange())
					{
                        AccountListRecMgr.Instance.UpdateAccountClass(asset, (short)AcctClasses.ACINV);
					}
					else
					{
						Invent invent = new Invent();
						// Reverting goes through the public AssetAccount setter, so the change is
						// bracketed by Pre/PostPropertySet like a user edit.
						if(!Ledger.IsNewRecord() && invent.Load(Ledger.ID))
						{
							AssetAccount = invent.AssetAccount;
						}
						else
						{
							AssetAccount = new AcctNum(0);
						}
						return false;
					}
				}
			}
			else
			{
				// A number that loads no account fails whenever it is nonzero. The range alert
				// appears only if the number is also out of range. Account 0 counts as blank and
				// passes.
				if(assetAccount.AcctNumAsID > 0)
				{
					CheckInvAccountRange(assetAccount, (int)AcctGroupFlags.ACG_ASSET);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Accepts three account classes. For any other class it offers conversion to the revenue
		/// class. Unlike the asset check, answering No still returns true and keeps the account as
		/// it is.
		/// </summary>
		private bool CheckRevenueAccount(IAcctNum revenueAccount)
		{
			Account revenue = new Account();
			if(revenue.Load(new AcctNum(revenueAccount)))
			{
				string acRevenueClassDesc = SimplyLanguage.Instance.GetString("Ledger", "ACREV");
				if(!CheckInvAccount(revenue, (int)AcctGroupFlags.ACG_REV, acRevenueClassDesc))
				{
					return false;
				}
				
				if(revenue.AcctClass != (short)AcctClasses.ACRS && revenue.AcctClass != (short)AcctClasses.ACREV &&
					revenue.AcctClass != (short)AcctClasses.ACSLS)
				{
					string ClassChangeMessage = SimplyLanguage.Instance.GetString("Alert", "INVREVACTNOTSET");

					ClassChangeMessage = string.Format(ClassChangeMessage, acRevenueClassDesc);

					AlertResult res = SimplySystem.Instance.AlertInstance.AskAlert(
						new SimplyMessage(SimplyMessageId.None, ClassChangeMessage));

					if(res == AlertResult.Yes)
					{
                        AccountListRecMgr.Instance.UpdateAccountClass(revenue, (short)AcctClasses.ACREV);
					}
				}
			}
			else
			{
				if(revenueAccount.AcctNumAsID > 0)
				{
					CheckInvAccountRange(revenueAccount, (int)AcctGroupFlags.ACG_REV);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Reads the Service flag from the base Ledger object. Service items expect the ACRS class
		/// and use the ACEXP label; stock items expect ACEXP and use the cost-of-goods label.
		/// </summary>
		private bool CheckExpenseAccount(IAcctNum expenseAccount)
		{
			bool serviceType = ((Invent)Ledger).Service;

			Account expense = new Account();
			if(expense.Load(new AcctNum(expenseAccount)))
			{
				string acExpenseClassDesc = SimplyLanguage.Instance.GetString("Ledger", serviceType ? "ACEXP" : "ACCOSTGOOD");
				if(!CheckInvAccount(expense, (int)AcctGroupFlags.ACG_EXP, acExpenseClassDesc))
				{
					return false;
				}

				if((!serviceType && expense.AcctClass != (short)AcctClasses.ACEXP) ||
					 (serviceType && expense.AcctClass != (short)AcctClasses.ACRS))
				{
					string ClassChangeMessage = SimplyLanguage.Instance.GetString("Alert", "INVACTNOTSET");
					// The same class description fills all three placeholders of the shared
					// message.
					ClassChangeMessage = string.Format(ClassChangeMessage, acExpenseClassDesc, acExpenseClassDesc, acExpenseClassDesc);

					AlertResult res = SimplySystem.Instance.AlertInstance.AskAlert(
						new SimplyMessage(SimplyMessageId.None, ClassChangeMessage));

					if(res == AlertResult.Yes)
					{
                        // On Yes, the class is set to the one expected for the item type. On No
                        // the account is kept and the method still returns true.
                        AccountListRecMgr.Instance.UpdateAccountClass(expense,
                            (serviceType) ? ((short)AcctClasses.ACRS) : ((short)AcctClasses.ACEXP));
                    }
				}
			}
			else
			{
				if(expenseAccount.AcctNumAsID > 0)
				{
					CheckInvAccountRange(expenseAccount, (int)AcctGroupFlags.ACG_EXP);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// The variance account is checked as an expense-group account that must be of the expense
		/// class. The message names the variance description and the cost-of-goods class.
		/// </summary>
		private bool CheckVarianceAccount(IAcctNum varianceAccount)
		{
			Account variance = new Account();
			if(variance.Load(new AcctNum(varianceAccount)))
			{
				string acVarianceClassDesc = SimplyLanguage.Instance.GetString("Misc", "MISCCVAR");
				if(!CheckInvAccount(variance, (int)AcctGroupFlags.ACG_EXP, acVarianceClassDesc))
				{
					return false;
				}

				if(variance.AcctClass != (short)AcctClasses.ACEXP)
				{
					string ClassChangeMessage = SimplyLanguage.Instance.GetString("Alert", "INVACTNOTSET");

					string AcctExpenseClassDesc = SimplyLanguage.Instance.GetString("Ledger", "ACCOSTGOOD");

					ClassChangeMessage = string.Format(ClassChangeMessage, acVarianceClassDesc, 
						AcctExpenseClassDesc, AcctExpenseClassDesc);

					AlertResult res = SimplySystem.Instance.AlertInstance.AskAlert(
						new SimplyMessage(SimplyMessageId.None, ClassChangeMessage));

					if(res == AlertResult.Yes)
					{
                        AccountListRecMgr.Instance.UpdateAccountClass(variance, (short)AcctClasses.ACEXP);
					}
				}
			}
			else
			{
				if(varianceAccount.AcctNumAsID > 0)
				{
					CheckInvAccountRange(varianceAccount, (int)AcctGroupFlags.ACG_EXP);
					return false;
				}
			}

			return true;
		}

        #endregion

        #region Validating methods for inventory properties

        /// <summary>
        /// A null result means no problem. On failure, an error with an empty message is returned;
        /// the bilingual helper wraps the current record so it can check the other language's
        /// value.
        /// </summary>
        private static ValidationProblem ValidateInventNameInCurrentLang(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem result = null;

            InventoryLedgerModel entity = target as InventoryLedgerModel;

            BilingualInventoryName nameTest = new BilingualInventoryName(entity.CurrentInventoryLedRec);

            if (!BilingualUtil.ValidateBilingualString(nameTest, (string)value))
            {
                result = new ValidationProblem(ValidationResult.Error, target, propertyName, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// Same pattern as the name check, using the stock-unit bilingual helper.
        /// </summary>
        private static ValidationProblem ValidateStockUnitInCurrentLang(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem result = null;

            InventoryLedgerModel entity = target as InventoryLedgerModel;

            BilingualInventoryStockUnit nameTest = new BilingualInventoryStockUnit(entity.CurrentInventoryLedRec);

            if (!BilingualUtil.ValidateBilingualString(nameTest, (string)value))
            {
                result = new ValidationProblem(ValidationResult.Error, target, propertyName, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// Only a blank English name is examined; any non-empty value passes. A blank passes only
        /// if CheckBlankBilingualString accepts it together with the record's current French name.
        /// </summary>
        private static ValidationProblem ValidateInventNameEnglish(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem result = null;

            InventoryLedgerModel entity = target as InventoryLedgerModel;

            BilingualInventoryName nameTest = new BilingualInventoryName(entity.CurrentInventoryLedRec);

            if (((string)value == string.Empty) && 
                !BilingualUtil.CheckBlankBilingualString(nameTest, (string)value, entity.CurrentInventoryLedRec.NameF))
            {
                result = new ValidationProblem(ValidationResult.Error, target, propertyName, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// Mirror of the English check. The blank French value is tested against the record's
        /// English name.
        /// </summary>
        private static ValidationProblem ValidateInventNameFrench(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem result = null;

            InventoryLedgerModel entity = target as InventoryLedgerModel;

            BilingualInventoryName nameTest = new BilingualInventoryName(entity.CurrentInventoryLedRec);

            if (((string)value == string.Empty) && 
                !BilingualUtil.CheckBlankBilingualString(nameTest, entity.CurrentInventoryLedRec.Name, (string)value))
            {
                result = new ValidationProblem(ValidationResult.Error, target, propertyName, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// Stock-unit version of the blank check, pairing the new English value with the stored
        /// French unit.
        /// </summary>
        private static ValidationProblem ValidateStockUnitEnglish(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem result = null;

            InventoryLedgerModel entity = target as InventoryLedgerModel;

            BilingualInventoryStockUnit nameTest = new BilingualInventoryStockUnit(entity.CurrentInventoryLedRec);

            if ((string)value == string.Empty && 
                !BilingualUtil.CheckBlankBilingualString(nameTest, (string)value, entity.CurrentInventoryLedRec.StockUntF))
            {
                result = new ValidationProblem(ValidationResult.Error, target, propertyName, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// Pairs the stored English unit with the blank French value being set.
        /// </summary>
        private static ValidationProblem ValidateStockUnitFrench(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem result = null;

            InventoryLedgerModel entity = target as InventoryLedgerModel;

            BilingualInventoryStockUnit nameTest = new BilingualInventoryStockUnit(entity.CurrentInventoryLedRec);

            if ((string)value == string.Empty && 
                !BilingualUtil.CheckBlankBilingualString(nameTest, entity.CurrentInventoryLedRec.StockUnit, (string)value))
            {
                result = new ValidationProblem(ValidationResult.Error, target, propertyName, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// The proposed value is ignored; the result depends only on CheckServiceActivityType and
        /// the current switchable state.
        /// </summary>
        private static ValidationProblem ValidateServiceType(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem result = null;

            if (!((InventoryLedgerModel)target).CheckServiceActivityType())
            {
                result = new ValidationProblem(ValidationResult.Error, target, propertyName, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// Shares its check with ValidateServiceType, so both type properties are gated by the same
        /// timeslip rule.
        /// </summary>
        private static ValidationProblem ValidateServiceActivityType(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem result = null;

            if (!((InventoryLedgerModel)target).CheckServiceActivityType())
            {
                result = new ValidationProblem(ValidationResult.Error, target, propertyName, string.Empty);
            }

            return result;
        }

        /// <summary>
        /// The account validators cast the proposed value to IAcctNum and delegate. Dialogs, class
        /// changes and reverting all happen during validation.
        /// </summary>
        private static ValidationProblem ValidateAssetAccount(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem result = null;

            if (!((InventoryLedgerModel)target).CheckAssetAccount((IAcctNum)value))
            {
                result = new ValidationProblem(ValidationResult.Error, target, propertyName, string.Empty);
            }

            return result;
        }

        private static ValidationProblem ValidateRevenueAccount(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem result = null;

            if (!((InventoryLedgerModel)target).CheckRevenueAccount((IAcctNum)value))
            {
                result = new ValidationProblem(ValidationResult.Error, target, propertyName, string.Empty);
            }

            return result;
        }

        private static ValidationProblem ValidateExpenseAccount(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem result = null;

            if (!((InventoryLedgerModel)target).CheckExpenseAccount((IAcctNum)value))
            {
                result = new ValidationProblem(ValidationResult.Error, target, propertyName, string.Empty);
            }

            return result;
        }

        private static ValidationProblem ValidateVarianceAccount(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem result = null;

            if (!((InventoryLedgerModel)target).CheckVarianceAccount((IAcctNum)value))
            {
                result = new ValidationProblem(ValidationResult.Error, target, propertyName, string.Empty);
            }

            return result;
        }
        #endregion

 

        /// <summary>
        /// Returns false without alerts when something required is missing. A part code that is
        /// empty or all blanks fails. Stock items need asset and expense accounts. Service items
        /// with the activity flag need a revenue account, and a flat fee when InvType is 1.
        /// </summary>
        public override bool LedgerHasRequiredInfo()
        {
 			if((CurrentInventoryLedRec.PartCode.Length <= 0) ||
				(MiscDll.IsStringAllBlanks(CurrentInventoryLedRec.PartCode)))
				return false;

			if(!CurrentInventoryLedRec.Service)
			{
				if((CurrentInventoryLedRec.AcNAsset == 0) ||
					(CurrentInventoryLedRec.AcNExp == 0))
					return false;
			}

			if(CurrentInventoryLedRec.Service && CurrentInventoryLedRec.ServActivity)
			{
				if(CurrentInventoryLedRec.AcNRev == 0)
					return false;

				if((CurrentInventoryLedRec.InvType == 1) && (CurrentInventoryLedRec.FlatFee == 0))
				{
					return false;
				}

				if(CurrentInventoryLedRec.RelTime)
				{
					// With RelTime set, a unit other than the localized hour or minute needs
					// RelAmt above 0 and RelSel at most 0. For example, unit "each" with RelAmt 0
					// fails, while unit "hour" passes whatever RelAmt is.
					if(((CurrentInventoryLedRec.StockUnitInCurrentLang != SimplyLanguage.Instance.GetString("Misc", "MISCHOUR")) &&
						(CurrentInventoryLedRec.StockUnitInCurrentLang != SimplyLanguage.Instance.GetString("Misc", "MISCMINUTE"))) &&
						((CurrentInventoryLedRec.RelAmt <= 0) || (CurrentInventoryLedRec.RelSel > 0)))
						return false;
				}
			}

            return true;
		}

        /// <summary>
        /// Returns false without loading if the ID is not in the list manager's index. Otherwise it
        /// loads the item, then each child list filtered by the item ID, then the user-defined
        /// fields. It finally sets both switchable flags without alerts. The result reflects only
        /// the user-defined field load.
        /// </summary>
        protected override bool ReadLedgerRec(ILedgerRec ledRec)
        {
            InventoryLedRec currentLedgerRec = (InventoryLedRec)ledRec;

            // read in the rec from the data accss
            int index=0;
            if (!InventListRecMgr.Instance.FindNdxById(ledRec.ID, ref index))
            {
                return false;
            }

            currentLedgerRec.Load();

            // Find out information for other related function, such asassembley
            BasicList<int> idList = new BasicList<int>();
            // The price filter takes a list of IDs, so a one-element list is built for this item.
            idList.Add(currentLedgerRec.ID); 

            // Load Inventory Additional information
            currentLedgerRec.AdditionalInfo.Load(currentLedgerRec.ID);

            // Load locational information 
            currentLedgerRec.LocationInfoList.Load(new InvtByLocationByInvtIDFilter(currentLedgerRec.ID));

            // Load additonal information for multiple locations
            currentLedgerRec.ExtendedInfoList.Load(new InvtExtByInvtIDFilter(currentLedgerRec.ID));

            // Load bill of material
            currentLedgerRec.BOMList.Load(new InvtBOMByInvtIDFilter(currentLedgerRec.ID));

            // Load Inventory tax info
            currentLedgerRec.TaxDetailList.Load(new InvtTaxExemptionFilter(currentLedgerRec.ID));

            // Load Pricelist
            currentLedgerRec.PriceList.Load(new InvPriceByIdsFilter(idList, null, null));

            // Load Foreign Pricelist
            currentLedgerRec.ForeignPriceList.Load(new InvtForeignPriceByInvtFilter(currentLedgerRec.ID));

            // loading UDF
            bool returnValue = LoadUserDefinedFlds(ledRec);

            // update switchable flag
            m_switchable = IsRecRemovable(currentLedgerRec, false);
            m_switchableActivity = IsRecRemovableActivity(currentLedgerRec, false);

            return (returnValue);
        }

        /// <summary>
        /// No inventory-specific condition is added to removal, update or insert, or to the delete
        /// confirmation; the base decides.
        /// </summary>
        protected override bool CanRemoveCurrentLed(Ledger delLed)
        {
			return true;
        }

        protected override bool ConfirmDeleteOK()
        {
			return true;
        }

        protected override bool CanUpdateCurrentLed()
        {
			return true;
        }

        protected override bool CanInsertCurrentLed()
        {
			return true;
        }

		/// <summary>
		/// Returns false if any nonzero asset, revenue, expense or variance account fails
		/// InventAcctValid for its group. The BOM account is also checked unless it equals the
		/// linked AcNadcExp account. Because &amp;&amp; binds tighter than ||, the last three
		/// conditions form a single clause.
		/// </summary>
		protected bool UsedForLinkAcct()
		{
			if(((CurrentInventoryLedRec.AssetAccount.AcctNumAsID != 0) && !InventAcctValid(CurrentInventoryLedRec.AssetAccount, (int)AcctGroupFlags.ACG_ASSET)) || 
				((CurrentInventoryLedRec.RevenueAccount.AcctNumAsID != 0) && !InventAcctValid(CurrentInventoryLedRec.RevenueAccount,(int)AcctGroupFlags.ACG_REV)) || 
				((CurrentInventoryLedRec.ExpenseAccount.AcctNumAsID != 0) && !InventAcctValid(CurrentInventoryLedRec.ExpenseAccount,(int)AcctGroupFlags.ACG_EXP)) || 
				((CurrentInventoryLedRec.VarianceAccount.AcctNumAsID != 0) && !InventAcctValid(CurrentInventoryLedRec.VarianceAccount,(int)AcctGroupFlags.ACG_EXP)) || 
				(CurrentInventoryLedRec.BOMAccount.AcctNumAsID != 0) && (CurrentInventoryLedRec.BOMAccount != LinkedAccounts.Instance.AcNadcExp) 
				&& !InventAcctValid(CurrentInventoryLedRec.BOMAccount,(int)AcctGroupFlags.ACG_EXP) )
				return false;

			return true;
		}

		/// <summary>
		/// Asset accounts used by any customer or vendor are rejected outright. Otherwise a new
		/// account list is built for the group with inactive accounts included, and it is scanned
		/// for a matching ID. This builds one list per call.
		/// </summary>
		protected bool InventAcctValid(IAcctNum acctNum, int acctType)
		{
			if(acctType == (int)AcctGroupFlags.ACG_ASSET)
			{
				if(AccountDataService.AnyCustomerUsingAcct(acctNum) || AccountDataService.AnyVendorUsingAcct(acctNum))
				{
					return false;
				}
			}

			int flags = (int)AcctGroupFlags.ACCOUNT_GROUP + (int)AcctGroupFlags.INACTIVE_ACCT_FLAG;

			flags = flags | acctType;
			AccountListModel acctLstModel = new AccountListModel(new AcctEnterListFilter(flags));

			foreach(AccountListRec acctRec in acctLstModel.ListCollection)
			{
				if (acctRec.AcctNum.AcctNumAsID == acctNum.AcctNumAsID)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Checks each linked account in order and shows the first error with the expected range,
		/// formatted to the company's account number length. Stock items need asset and expense
		/// accounts. Revenue is optional, but a nonzero revenue account must be valid. The variance
		/// account is checked only for stock items.
		/// </summary>
		protected bool ValidInventLinkedAccounts()
		{
			AccountRange asstRange = AccountRanges.Instance.AssetAccountRange;
			AccountRange revRange = AccountRanges.Instance.RevenueAccountRange;
			AccountRange expRange = AccountRanges.Instance.ExpenseAccountRange;

			// In shared mode the linked accounts are reloaded first, so changes saved by other
			// workstations are seen.
			if(SimplySystem.Instance.SharedMode)
			{
				LinkedAccounts.Instance.Reload();
			}
			if(!CurrentInventoryLedRec.Service)
			{
				if(CurrentInventoryLedRec.AssetAccount.AcctNumAsID == 0)
				{
					LedgerErrorMessage(SimplyMessageId.OJBlankEntriesNotAllowed,
						SimplyLanguage.Instance.GetString("Alert", "ALRTNOACCOUNT"),
						SimplyLanguage.Instance.GetString("Misc", "MISCASSET"), 
						AcctNum.AcctNDigits(asstRange.StartAcctNum.AcctNumAsID,CompOther.Instance.AcctNumLen).ToString(), 
						AcctNum.AcctNDigits(asstRange.EndAcctNum.AcctNumAsID,CompOther.Instance.AcctNumLen).ToString(), 
						"TITLE_REQENTRY");
					return false;
				}
				else if(!AccountRanges.Instance.IsAssetAcct(CurrentInventoryLedRec.AssetAccount) || 
					!InventAcctValid(CurrentInventoryLedRec.AssetAccount, (int)AcctGroupFlags.ACG_ASSET))
				{
					LedgerErrorMessage(SimplyMessageId.OJImproperValueEntered,
						SimplyLanguage.Instance.GetString("Alert", "ALRTBADASS"),
						SimplyLanguage.Instance.GetString("Misc", "MISCASSET"), 
						AcctNum.AcctNDigits(asstRange.StartAcctNum.AcctNumAsID, CompOther.Instance.AcctNumLen).ToString(), 
						AcctNum.AcctNDigits(asstRange.EndAcctNum.AcctNumAsID, CompOther.Instance.AcctNumLen).ToString(), 
						"TITLE_INVALIDENTRY");
					return false;
				}
			}

			if(CurrentInventoryLedRec.RevenueAccount.AcctNumAsID != 0)
			{
				if(!AccountRanges.Instance.IsRevenueAcct(CurrentInventoryLedRec.RevenueAccount) || 
					!InventAcctValid(CurrentInventoryLedRec.RevenueAccount, (int)AcctGroupFlags.ACG_REV))
				{
					LedgerErrorMessage(SimplyMessageId.OJImproperValueEntered,
						SimplyLanguage.Instance.GetString("Alert", "ALRTBADASS"),
						SimplyLanguage.Instance.GetString("Misc", "MISCREV"), 
						AcctNum.AcctNDigits(revRange.StartAcctNum.AcctNumAsID,CompOther.Instance.AcctNumLen).ToString(), 
						AcctNum.AcctNDigits(revRange.EndAcctNum.AcctNumAsID,CompOther.Instance.AcctNumLen).ToString(), 
						"TITLE_INVALIDENTRY");
					return false;
				}
			}

			if(!CurrentInventoryLedRec.Service)
			{
				if(CurrentInventoryLedRec.ExpenseAccount.AcctNumAsID == 0)
				{
					LedgerErrorMessage(SimplyMessageId.OJBlankEntriesNotAllowed,
						SimplyLanguage.Instance.GetString("Alert", "ALRTNOACCOUNT"),
						SimplyLanguage.Instance.GetString("Misc", "MISCCOGS"), 
						AcctNum.AcctNDigits(expRange.StartAcctNum.AcctNumAsID, CompOther.Instance.AcctNumLen).ToString(), 
						AcctNum.AcctNDigits(expRange.EndAcctNum.AcctNumAsID, CompOther.Instance.AcctNumLen).ToString(), 
						"TITLE_REQENTRY");
					return false;
				}
			}

			// This runs for service items too, so a service item's optional expense account must
			// still be in range and valid.
			if(CurrentInventoryLedRec.ExpenseAccount.AcctNumAsID != 0)
			{
				if(!AccountRanges.Instance.IsExpenseAcct(CurrentInventoryLedRec.ExpenseAccount) || 
					!InventAcctValid(CurrentInventoryLedRec.ExpenseAccount, (int)AcctGroupFlags.ACG_EXP))
				{
					LedgerErrorMessage(SimplyMessageId.OJImproperValueEntered,
						SimplyLanguage.Instance.GetString("Alert", "ALRTBADASS"),
						SimplyLanguage.Instance.GetString("Misc", "MISCCOGS"), 
						AcctNum.AcctNDigits(expRange.StartAcctNum.AcctNumAsID, CompOther.Instance.AcctNumLen).ToString(), 
						AcctNum.AcctNDigits(expRange.EndAcctNum.AcctNumAsID, CompOther.Instance.AcctNumLen).ToString(), 
						"TITLE_INVALIDENTRY");
					return false;
				}
			}

			if(!CurrentInventoryLedRec.Service && (CurrentInventoryLedRec.VarianceAccount.AcctNumAsID != 0))
			{
				if(!AccountRanges.Instance.IsExpenseAcct(CurrentInventoryLedRec.VarianceAccount) || 
					!InventAcctValid(CurrentInventoryLedRec.VarianceAccount, (int)AcctGroupFlags.ACG_EXP))
				{
					LedgerErrorMessage(SimplyMessageId.OJImproperValueEntered,
						SimplyLanguage.Instance.GetString("Alert", "ALRTBADASS"),
						SimplyLanguage.Instance.GetString("Misc", "MISCVAR"), 
						AcctNum.AcctNDigits(expRange.StartAcctNum.AcctNumAsID, CompOther.Instance.AcctNumLen).ToString(), 
						AcctNum.AcctNDigits(expRange.EndAcctNum.AcctNumAsID, CompOther.Instance.AcctNumLen).ToString(), 
						"TITLE_INVALIDENTRY");
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Accepts only accounts that are active, not DoBRec, not UseOLB, in the home currency, and
		/// whose class flag equals acctGroup.
		/// </summary>
		protected bool AcctsForInvLinked( AccountListRec acctRec, int acctGroup)
		{
			// OLB accounts are active accoutns that are not converted from COA
			return !acctRec.DoBRec && !acctRec.UseOLB && !acctRec.Inactive &&
				(acctRec.Currency.ID == CompOther.Instance.HomeCurrencyID) &&
				(AccountRanges.Instance.GetAcctClassFlag(acctRec.AcctNum) == acctGroup);
		}

        /// <summary>
        /// Validation used by ValidRecordToSave. The part code is required. Uniqueness is checked
        /// only for a new record or a changed code, so an unchanged code does not match itself.
        /// Linked accounts are checked next. Only after every check passes is the record
        /// normalized.
        /// </summary>
        protected bool ValidInventory()
        {
			if((CurrentInventoryLedRec.PartCode.Length <= 0) ||
				(MiscDll.IsStringAllBlanks(CurrentInventoryLedRec.PartCode)) )
			{
				LedgerErrorMessage(SimplyMessageId.OJBlankEntriesNotAllowed, 
					SimplyLanguage.Instance.GetString("Alert", "ALRTNOENTER"), 
					SimplyLanguage.Instance.GetString("Alert", "ALRTITEM"), 
					SimplyLanguage.Instance.GetString("Alert", "ALRTNUM"), 
					"TITLE_REQENTRY");
				return false;
			}

			if (CurrentInventoryLedRec.IsNewRecord() || 
				(CurrentInventoryLedRec.PartCode != OriginalInventoryLedRec.PartCode))
			{
				// fldNo is only filled by the lookup; its value is not used here.
				int fldNo = default(int);
				if (InventListRecDataService.FindInvPartCode(CurrentInventoryLedRec.PartCode,ref fldNo))
				{
					LedgerErrorMessage(SimplyMessageId.OJIdAlreadyUsed,
						SimplyLanguage.Instance.GetString("Alert", "ALRTUSEDID"), 
						SimplyLanguage.Instance.GetString("Alert", "ALRTITEM"), 
						SimplyLanguage.Instance.GetString("Alert", "ALRTNUM"), 
						"TITLE_SAMEENTRY");
					return false;
				}
			}

			if(!ValidInventLinkedAccounts())
				return false;

			// checking completed here
			if (CurrentInventoryLedRec.Service)
			{
				CurrentInventoryLedRec.AssetAccount = new AcctNum(0);
				CurrentInventoryLedRec.VarianceAccount = new AcctNum(0);
				InitializeUnitInfo(CurrentInventoryLedRec);
			}
			else
			{
				CurrentInventoryLedRec.ServActivity = false;
			}

            return true;
        }

        protected override bool DoOtherRecordRelatedRemove()
        {
            return true;
        }

		/// <summary>
		/// Works on CommitLedgerRec. When the Service flag changed, the original rows for location
		/// and extended info are deleted by item and location before the new lists are saved. This
		/// matters because a service item keeps only location 1, and stale per-location rows would
		/// otherwise stay behind.
		/// </summary>
		protected override bool DoOtherRecordRelatedUpdate()
		{
			MergeAndUpdateRecord(((InventoryLedRec)CommitLedgerRec).AdditionalInfo);

			// actually we should remove the multiple locations information
			if (OriginalInventoryLedRec.Service != ((InventoryLedRec)CommitLedgerRec).Service)
			{
				foreach (InventByLocation rec in OriginalInventoryLedRec.LocationInfoList)
				{
					InventByLocation.Delete(rec.InventId, rec.InvLocId);
				}

				foreach (InvExt rec in OriginalInventoryLedRec.ExtendedInfoList)
				{
					InvExt.Delete(rec.InventId, rec.InvLocId);
				}
			}

			// update inventory by locations
			((InventoryLedRec)CommitLedgerRec).LocationInfoList.Save();
			((InventoryLedRec)CommitLedgerRec).ExtendedInfoList.Save();

			((InventoryLedRec)CommitLedgerRec).BOMList.Save();
			((InventoryLedRec)CommitLedgerRec).TaxDetailList.Save();
			((InventoryLedRec)CommitLedgerRec).ForeignPriceList.Save();

			// need to update the ModVer for changed price records
			{
				// One scratch price object is reused to load the stored row for each price.
				InvPrice newTempPrice = new InvPrice();
				foreach (InvPrice invPrice in ((InventoryLedRec)CommitLedgerRec).PriceList)
				{
					// A price whose stored row cannot be loaded keeps its ModVer. A stored row
					// whose price or Specified flag differs gets ModVer raised by 1 before the
					// list is saved.
					if (newTempPrice.Load(invPrice.InventId, invPrice.CurrncyId, invPrice.PrcListId) == true)
					{
						if ((newTempPrice.Price != invPrice.Price) ||
						   (newTempPrice.Specified != invPrice.Specified))
						{
							invPrice.ModVer += 1;
						}
					}
				}
				((InventoryLedRec)CommitLedgerRec).PriceList.Save();
			}

			return true;
		}

        /// <summary>
        /// Runs before any child list is saved for a new item. Service items are reduced to one
        /// location-1 entry, and so are their extended rows. In shared mode the part code is then
        /// checked for a duplicate insert from another workstation. The linked accounts are checked
        /// last. Only when every step passes are the new ID stamped into each child and every list
        /// saved.
        /// </summary>
        protected override bool DoOtherRecordRelatedInsert()
        {
			bool res = true;
			if (CurrentInventoryLedRec.Service)
			{
				InventByLocation tmpLocationInfo = new InventByLocation();
				tmpLocationInfo.InvLocId = 1;
				foreach(InventByLocation invByLoc in CurrentInventoryLedRec.LocationInfoList)
				{
					// The existing location-1 entry is kept when there is one; if several match,
					// the last one wins. Otherwise the fresh entry created above is used.
					if (invByLoc.InvLocId == 1)
					{
						tmpLocationInfo = invByLoc;						
					}
				}

				CurrentInventoryLedRec.LocationInfoList.Clear();
				CurrentInventoryLedRec.LocationInfoList.Add(tmpLocationInfo);

				InvExt tmpExt = new InvExt();
				tmpExt.InvLocId = 1;
				foreach(InvExt invExt in CurrentInventoryLedRec.ExtendedInfoList)
				{
					if (invExt.InvLocId == 1)
					{
						tmpExt = invExt;						
					}
				}

				CurrentInventoryLedRec.ExtendedInfoList.Clear();
				CurrentInventoryLedRec.ExtendedInfoList.Add(tmpExt);
			}

            if(SimplySystem.Instance.SharedMode)
            {
                LinkedAccounts.Instance.Reload();
            }
            
			// check for same invent id entry being used by other workstations before inserting
            if (SimplySystem.Instance.SharedMode)
            {
                // This covers another workstation inserting the same part code after
                // ValidInventory checked it.
                res = !InventDataService.InventPartCodeUsedTwice(CurrentInventoryLedRec.PartCode);
                if (!res)
                {
                    LedgerErrorMessage(SimplyMessageId.OJIdAlreadyUsed,
                                        SimplyLanguage.Instance.GetString("Alert", "ALRTUSEDID"),
                                        SimplyLanguage.Instance.GetString("Alert", "ALRTITEM"),
                                        SimplyLanguage.Instance.GetString("Alert", "ALRTNUM"),
                                        "TITLE_SAMEENTRY");
                }
            }

			// Skipped when the duplicate check already failed, so only one alert is shown.
			if (res)
			{
				res = UsedForLinkAcct();
				if(!res)
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.OJInventoryAccountLinked, "Alert", "ALRT_INV_ACCTLINKED"));
				}
			}

            if (res)
            {
                // Each child is stamped with the item ID before saving because the ID is only
                // final at insert time.
                CurrentInventoryLedRec.AdditionalInfo.InventId = CurrentInventoryLedRec.ID;
                CurrentInventoryLedRec.AdditionalInfo.Save();

                foreach(InventByLocation invByLoc in CurrentInventoryLedRec.LocationInfoList)
                {
                    invByLoc.InventId = CurrentInventoryLedRec.ID;
                }
                CurrentInventoryLedRec.LocationInfoList.Save();

                foreach(InvExt invExt in CurrentInventoryLedRec.ExtendedInfoList)
                {
                    invExt.InventId = CurrentInventoryLedRec.ID;
                }
                CurrentInventoryLedRec.ExtendedInfoList.Save();

                foreach(InvBOM invBOM in CurrentInventoryLedRec.BOMList)
                {
                    invBOM.InventId = CurrentInventoryLedRec.ID;
                }
                CurrentInventoryLedRec.BOMList.Save();

                foreach (InvtTaxDetail invTax in CurrentInventoryLedRec.TaxDetailList)
                {
                    invTax.InvId = CurrentInventoryLedRec.ID;
                }
                CurrentInventoryLedRec.TaxDetailList.Save();

                foreach (InvPrice invPrice in CurrentInventoryLedRec.PriceList)
                {
                    invPrice.InventId = CurrentInventoryLedRec.ID;
                }
                CurrentInventoryLedRec.PriceList.Save();

                foreach (InvtForeignPrice invForeignPrice in CurrentInventoryLedRec.ForeignPriceList)
                {
                    invForeignPrice.InventId = CurrentInventoryLedRec.ID;
                }
                CurrentInventoryLedRec.ForeignPriceList.Save();

                // Remembers the last saved type, so InitializeMembersOfNewLedger starts the next
                // new item with it. The activity preference changes only while the service
                // preference is on.
                if (UserPreference.Instance.ServType != CurrentInventoryLedRec.Service)
                {
                    UserPreference.Instance.ServType = CurrentInventoryLedRec.Service;
                }

                if (UserPreference.Instance.ActType != CurrentInventoryLedRec.ServActivity && UserPreference.Instance.ServType)
                {
                    UserPreference.Instance.ActType = CurrentInventoryLedRec.ServActivity;
                }
            }

            return res;
        }

        protected override bool LedgerNameIsNotNull()
        {
            return true;
        }

        protected override bool LedgerNameIsDuplicate()
        {
            return false;
        }

        protected override ILedgerRec CreateLedgerRec()
        {
            return new InventoryLedRec();
        }

        protected override Ledger CreateLedger()
        {
            return new Invent();
        }

        protected override LedgerListModel CreateLedgerListModel()
        {
            return new InventListModel(true);
        }

        protected override bool ValidRecordToSave()
        {
            return ValidInventory();
        }

        /// <summary>
        /// Builds defaults on the original record. It sets CompId 1, takes the Service flag from
        /// user preference and runs the version hook. It then sets "each" as the stock unit in both
        /// languages, applies matching sell and buy units and a single location-1 entry, adds tax
        /// rows and price rows, and resets time billing and both switchable flags.
        /// </summary>
        protected override void InitializeMembersOfNewLedger()
        {
            InventoryLedRec tmpInvent = OriginalInventoryLedRec;

            tmpInvent.CompId = 1;
            tmpInvent.Service = UserPreference.Instance.ServType;
            InitInventoryVersionDefaults(tmpInvent);

            string miscEach = SimplyLanguage.Instance.GetString("Misc", "MISCEACH");
            tmpInvent.StockUnit = miscEach;
            tmpInvent.StockUntF = miscEach;

            InitializeUnitInfo(tmpInvent);

            InitializeLocationInfo(tmpInvent);

            // load tax info, only need to load active ones
            foreach (TaxAuth taxAuth in TaxInfoCache.Instance.GetTaxAuthorityColl(TaxInfoCache.Instance.GetLatestTaxRevision()))
            {
                InvtTaxDetail tmpInvTaxDetail = new InvtTaxDetail();
                tmpInvTaxDetail.TaxAuth = taxAuth.Id;
                tmpInvTaxDetail.Exempt = false;
                tmpInvent.TaxDetailList.Add(tmpInvTaxDetail);
            }


            // Each non-home currency gets one foreign price entry, and every currency gets one
            // price row per allowed price list. For example, with a home currency, one foreign
            // currency and 3 price lists, that gives 1 foreign price and 6 price rows, 3 of them
            // specified. With UsePriceList false, only list 1 is used, giving 2 rows.
            foreach (CurrencyInfo tmpCurrency in Currencies.Instance.CurrencyInfoList)
            {
                if (tmpCurrency.ID != CompOther.Instance.HomeCurrencyID)
                {
                    InvtForeignPrice invFgnPrice = new InvtForeignPrice();
                    invFgnPrice.CurrencyId = tmpCurrency.ID;
                    tmpInvent.ForeignPriceList.Add(invFgnPrice);
                }

                foreach (PriceList tmpPriceList in PriceLists.Instance.Settings)
                {
                    if (UsePriceList || (!UsePriceList && tmpPriceList.ID == 1))
                    {
                        InvPrice tmpInvPrice = new InvPrice();
                        tmpInvPrice.PrcListId = tmpPriceList.ID;
                        tmpInvPrice.CurrncyId = tmpCurrency.ID;
                        tmpInvPrice.Specified = (tmpCurrency.ID == CompOther.Instance.HomeCurrencyID);
                        tmpInvent.PriceList.Add(tmpInvPrice);
                    }
                }
            }

            InitializeTimeAndBillingInfo(tmpInvent);
            m_switchable = true;
            m_switchableActivity = true;
        }

        /// <summary>
        /// Empty hook for subclasses. It runs after Service is set and before the stock unit is set
        /// to "each", so any unit it assigns is overwritten.
        /// </summary>
        protected virtual void InitInventoryVersionDefaults(InventoryLedRec rec) {}

        protected override string GetLedgerNameString()
        {
            return SimplyLanguage.Instance.GetString("Compwind", "COMPINVM");
        }

        protected override string GetLedgerListReportName()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// When InvWhichKey is 1, compares the combined bilingual names of the original and current
        /// records; otherwise compares part codes. True means the list position may have moved.
        /// </summary>
        protected override bool ListRecIndexChanged()
        {
			if(CompOther.Instance.InvWhichKey == 1)
			{
				string origName = BilingualUtil.BilingualString(OriginalInventoryLedRec.Name, OriginalInventoryLedRec.NameF);

				string newName = BilingualUtil.BilingualString(CurrentInventoryLedRec.Name, CurrentInventoryLedRec.NameF);

				return !origName.Equals(newName);
			}
			else
			{
				return !OriginalInventoryLedRec.PartCode.Equals(CurrentInventoryLedRec.PartCode);
			}
        }

        /// <summary>
        /// Looks up the list index by ID after saving so the list can reselect the item.
        /// </summary>
        protected override int GetNewListRecIndex()
        {
            return InventListRecMgr.Instance.GetNdxById(CurrentInventoryLedRec.ID);
        }

        /// <summary>
        /// Outside shared mode, linked accounts are always editable. In shared mode they are
        /// editable only for a new record or when the saved account number is 0.
        /// </summary>
        protected bool IsEditableLinkedAccount(int linkedAcct)
        {
            //Income expense and variance account
            bool result = (Ledger.IsNewRecord() || (linkedAcct == 0)) || (!SimplySystem.Instance.SharedMode);
            return result;
        }

        /// <summary>
        /// Record used by this model: the item plus eight child collections. All of them are
        /// created at construction, so none is null. They are deep-copied by Clone, compared by
        /// Equals, and loaded or saved individually by the model.
        /// </summary>
        protected class InventoryLedRec : Invent, ILedgerRec, ILedgerSync
        {
            private InventUDF m_userDefinedFlds = new InventUDF();

            private InvInfo m_moreInfo = new InvInfo();

            private InventByLocationList m_locationInfoList = new InventByLocationList();

            private InvExtList m_extendedInfoList = new InvExtList();

            private InvBOMList m_bomList = new InvBOMList();

            private InvtTaxDetailList m_taxList = new InvtTaxDetailList();

            private InvPriceList m_priceList = new InvPriceList();

            private InvtForeignPriceList m_foreignPriceList= new InvtForeignPriceList();

            #region public methods

            public InventoryLedRec():base()
            {
            }

            public InventoryLedRec(int id)
                :base(id)
            {
            }

            #endregion

            #region public properties

            /// <summary>
            /// Exposed as the base LedgerUDF type while the field holds an InventUDF.
            /// </summary>
            public LedgerUDF UserDefinedFlds
            {
                get { return m_userDefinedFlds; }
            }

            public InvInfo AdditionalInfo
            {
                get { return m_moreInfo; }
            }

            public InventByLocationList LocationInfoList
            {
                get { return m_locationInfoList; }
            }

            public InvExtList ExtendedInfoList
            {
                get { return m_extendedInfoList; }
            }

            public InvBOMList BOMList
            {
                get { return m_bomList; }
            }

            public InvtTaxDetailList TaxDetailList
            {
                get { return m_taxList; }
            }

            public InvPriceList PriceList
            {
                get { return m_priceList; }
            }

            public InvtForeignPriceList ForeignPriceList
            {
                get { return m_foreignPriceList; }
            }

            #endregion

            #region ICloneable Members

            /// <summary>
            /// Factory override that returns this nested type rather than the base item type.
            /// </summary>
            public override SimplyEntity CreateInstance()
            {
                return new InventoryLedRec();
            }

            /// <summary>
            /// Clone relies on base.Clone() producing an InventoryLedRec, since the as-cast result
            /// is dereferenced right away. Each child field is then given its own Clone() result
            /// instead of sharing the original's reference.
            /// </summary>
            public override object Clone()
            {
                InventoryLedRec newRec = base.Clone() as InventoryLedRec;

                newRec.m_userDefinedFlds = (InventUDF)m_userDefinedFlds.Clone();
                newRec.m_moreInfo = (InvInfo)m_moreInfo.Clone();
                newRec.m_locationInfoList = (InventByLocationList)m_locationInfoList.Clone();
                newRec.m_extendedInfoList = (InvExtList)m_extendedInfoList.Clone();
                newRec.m_bomList = (InvBOMList)m_bomList.Clone();
                newRec.m_taxList = (InvtTaxDetailList)m_taxList.Clone();
                newRec.m_priceList = (InvPriceList)m_priceList.Clone();
                newRec.m_foreignPriceList = (InvtForeignPriceList)m_foreignPriceList.Clone();

                return newRec;
            }
            #endregion

            #region Overriding not implemented methods
            /// <summary>
            /// Two records are equal only if they are the exact same type, base-equal, and every
            /// child collection compares equal.
            /// </summary>
            public override bool Equals(object o)
            {
                if (o == null)
                {
                    return false;
                }

                if (GetType() != o.GetType())
                {
                    return false;
                }

                if (!(base.Equals(o)))
                {
                    return (false);
                }

                InventoryLedRec inventoryLedRec = (InventoryLedRec)o;

                if (!(m_userDefinedFlds.Equals(inventoryLedRec.m_userDefinedFlds)))
                {
                    return false;
                }

                if (!(m_moreInfo.Equals(inventoryLedRec.m_moreInfo)))
                {
                    return false;
                }

                if (!(m_locationInfoList.Equals(inventoryLedRec.m_locationInfoList)))
                {
                    return false;
                }

                if (!(m_extendedInfoList.Equals(inventoryLedRec.m_extendedInfoList)))
                {
                    return false;
                }

                if (!(m_bomList.Equals(inventoryLedRec.m_bomList)))
                {
                    return false;
                }

                if (!(m_taxList.Equals(inventoryLedRec.m_taxList)))
                {
                    return false;
                }

                if (!(m_priceList.Equals(inventoryLedRec.m_priceList)))
                {
                    return false;
                }

                if (!(m_foreignPriceList.Equals(inventoryLedRec.m_foreignPriceList)))
                {
                    return false;
                }


                return true;
            }

            /// <summary>
            /// Uses only the base hash. Records equal under Equals are base-equal, so they still
            /// hash alike.
            /// </summary>
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            #endregion

            #region ILedgerSync Members

            /// <summary>
            /// Raises ModVer by 1 only when the name, part code, sell unit, activity flag or
            /// inactive flag differs from the original. The argument must be an InventoryLedRec,
            /// since the as-cast result is used without a null check.
            /// </summary>
            public void UpdateLedgerSync(LedgerModel.ILedgerRec OrigLedgerRec)
            {
                // update modver if necessary
                InventoryLedRec origInventory = OrigLedgerRec as InventoryLedRec;

                if (   !origInventory.Name.Equals(Name)
                    || !origInventory.PartCode.Equals(PartCode)
                    || !origInventory.SellUnit.Equals(SellUnit) 
                    || origInventory.ServActivity != ServActivity
                    || origInventory.Inactive != Inactive)
                {
                    ModVer += 1;
                }
            }
            #endregion
        }
    }

}
