using System;
using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess.EntityFilters;
using Simply.Domain.Utility;

using System.ComponentModel;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Reports.InventoryReports.Sales;

namespace Simply.Domain.Reports.InventoryReports
{
    /// <summary>
    /// Holds the item selection for an inventory report. The options model must implement
    /// IInvtSelectFrom, since the inventory type and the include-inactive check box id are read
    /// from it through SelectFromInterface.
    /// </summary>
    public class InvtSelectFrom : ValidatingComponentNonData
	{
        public const short INVENTTYPE_ASSET = 1;
        public const short INVENTTYPE_INVENTORY = 2;
        public const short INVENTTYPE_SERVICE = 3;
        public const short INVENTTYPE_ALL = 4;
        public const short INVENTTYPE_CATEGORY = 5;
		public const short INVENTTYPE_ACTIVITY  = 6;
		public const short INVENTTYPE_SERVICE_INCLUDING_ACTIVITY = 7;

        private ReportOptionsModel m_optionsModel;
        private InventoryCategory m_inventCategory;
        private InventoryCateCategory m_inventCateCategory;
        private AssetAcctCategory m_assetAcctCategory;
        private bool m_inventoryOnly;

        /// <summary>
        /// Constructor
        /// </summary>
        public InvtSelectFrom(ReportOptionsModel optionsModel)
        {
            m_optionsModel = optionsModel;

            // hook up event handlers.
            m_optionsModel.ValidatingEvent += new CancelEventHandler(InventorySelect_ValidatingEvent);
            // The handlers are attached before the sub categories are built, so the model is
            // already wired when they first read from it.
            m_optionsModel.TemplateChanged += new EventHandler(OptionsModel_TemplateChanged);

            // make sub collections after we've hooked up the model.
            m_inventCategory = new InventoryCategory(m_optionsModel, SelectFromInterface.IncludeInactiveChkId);
            m_inventCateCategory = new InventoryCateCategory(m_optionsModel, SelectFromInterface.IncludeInactiveChkId);
            // Only the VCSaleReports options keep their own asset account ID list. Every other
            // model gets ReportOptionsIDType.None.
            m_assetAcctCategory = new AssetAcctCategory(m_optionsModel, SelectFromInterface.IncludeInactiveChkId, SelectFromInterface is Domain.Reports.VendCustReports.VCSaleReports.VCSaleReportOptions ? ReportOptionsIDType.AssetAccount : ReportOptionsIDType.None);
        }

        /// <summary>
        /// Use this to include only inventory items... used by Cost of Goods Sold.
        /// </summary>
        public bool InventoryOnly
        {
            get { return m_inventoryOnly; }
            set { m_inventoryOnly = value; }
        }

        /// <summary>
        /// list of inventory Ledger IDs
        /// </summary>
        public IBasicList InventoryList
        {
            get { return m_inventCategory.SelectedItemIdList; }
        }

        /// <summary>
        /// Category - one of 3 categories where items can come from
        /// </summary>
        public SelectCategory ItemCategory
        {
            get
            {
                switch (this.InventoryType)
                {
                    // 1 is INVENTTYPE_ASSET and 5 is INVENTTYPE_CATEGORY. Every other type, 7
                    // included, selects items directly.
                    case 1:
                        return m_assetAcctCategory;
                    case 5:
                        return m_inventCateCategory;
                    default:
                        return m_inventCategory;
                }
            }
        }

        /// <summary>
        /// Selected inventory type.
        /// </summary>
        public short InventoryType
        {
            get { return SelectFromInterface.InventoryTypeRdBtn; }
            set
            {
                // A matching value returns early, so re-picking the same type keeps the current
                // selection.
                if (this.InventoryType != value)
                {
                    this.PrePropertySet("InventoryType", this.InventoryType, value);
                    try
                    {
                        SelectFromInterface.InventoryTypeRdBtn = value;
                        // This clears the list of the category that the new type selects. The list
                        // for the old type is left as it was.
                        this.ItemCategory.SelectedItemIdList.Clear();
                        this.PostPropertySet("ItemCategory", null);
                    }
                    finally
                    {
                        // This is in finally so the InventoryType change is always posted, even
                        // when clearing the list throws.
                        this.PostPropertySet("InventoryType", value);
                    }
                }
            }
        }

        /// <summary>
        /// Controls whether loca info is displayed or not.
        /// </summary>
        [DependsOn("InventoryType")]
        public bool ShowLoactionInfoCheck
        {
            // Location info applies only to asset and inventory types. Service, category and
            // activity types hide it.
            get { return InventoryType == INVENTTYPE_ASSET || InventoryType == INVENTTYPE_INVENTORY; }
        }

        /// <summary>
        /// Control whether any UI concept of Inventory Category exists or not
        /// </summary>
        public bool InventCategoryOn
        {
            get { return CompOther.Instance.HasInvCat; }
        }

        /// <summary>
        /// Represent the select option for Asset, Inventory or Service types
        /// </summary>
        public virtual InventoryCategory InventSelect
        {
            get { return m_inventCategory; }
        }

        /// <summary>
        /// Represent the select option for Inventory Category
        /// </summary>
        protected InventoryCateCategory InventCategorySelect
        {
            get { return m_inventCateCategory; }
        }

        /// <summary>
        /// Represent the select option for Asset Account
        /// </summary>
        protected AssetAcctCategory AssetAcctSelect
        {
            get { return m_assetAcctCategory; }
        }

        /// <summary>
        /// The option model.
        /// </summary>
        protected ReportOptionsModel OptionsModel
        {
            get { return m_optionsModel; }
        }

        /// <summary>
        /// The option model as an inventory selection source.
        /// </summary>
        private IInvtSelectFrom SelectFromInterface
        {
            get { return m_optionsModel as IInvtSelectFrom; }
        }

        /// <summary>
        /// Initialize from other report options model
        /// </summary>
        public virtual void Initialize()
        {
            // Setting asset first fires the property events. The sub categories then reset their
            // inactive flag and select all.
            this.InventoryType = INVENTTYPE_ASSET;
            m_inventCategory.Initialize();
            m_inventCateCategory.Initialize();
            m_assetAcctCategory.Initialize();

            // This posts the category that is active after the reset, which is the asset account
            // category.
            PostPropertySet("ItemCategory", this.ItemCategory);
        }

        /// <summary>
        /// return the name of the display string property in list records
		/// </summary>
		public virtual string GetDisplayStringProperty() {
			// Type 7 mixes services and activities, so each row shows its type to tell them apart.
			if (m_inventCategory.InventTypes == 7) {
				return "DisplayStringWithType";
			}
			return "DisplayString";
		}

		/// <summary>
		/// This method is used to notify this object that the 'ItemList'
		/// has been changed so it can fire a ChangeEvent. This is needed since
		/// the property needs to notify the toggle checkbox. Not sure why this same problem
		/// doesn't present itself in other situations.
		/// </summary>
		/// <remarks>
		/// See where this gets called.
		/// </remarks>
		public void ItemSelectChanged() {
			this.PostPropertySet("ItemCategory", null);
		}

        /// <remarks>
        /// For inventory sales report, if invetype is service, that will return false.
        /// </remarks>
        public bool IsInventoryOnlyTypeSelected()
        {
			// The category type counts as inventory only when InventoryOnly is set. The category
			// load then skips service items.
			return (InventoryType == InvtSelectFrom.INVENTTYPE_INVENTORY || InventoryType == InvtSelectFrom.INVENTTYPE_ASSET || (InventoryOnly == true && InventoryType == InvtSelectFrom.INVENTTYPE_CATEGORY));
        }

        /// <summary>
        /// Inventory category select validating event handler        /// 
        /// </summary>
        private void InventorySelect_ValidatingEvent(Object sender, CancelEventArgs e)
        {
            // This does nothing when an earlier handler has already cancelled validation.
            if (e.Cancel) return;

            // For asset and category types, the item ID list is rebuilt from the chosen accounts
            // or categories when the options are validated. The boolean results are not used, so
            // an empty selection does not cancel validation.
            if (InventoryType == INVENTTYPE_ASSET)
            {
                SaveInventIdByAssetAccounts();
            }
            if (InventoryType == INVENTTYPE_CATEGORY)
            {
                SaveInventIdByCategories();
            }
        }

        /// <summary>
        /// get all the items associated with a list of selected asset accounts.
        /// </summary>
        private bool SaveInventIdByAssetAccounts()
        {
            //Clear the selected item list
            m_inventCategory.SelectedItemIdList.Clear();

            // In shared mode the cached list records are reloaded first, so changes made by other
            // users are seen.
            if (SimplySystem.Instance.SharedMode)
            {
                InventListRecMgr.Instance.ReloadLSTRecsForStatusChange();
            }

            //For each selected asset account, load all items.
            for (int i = 0; i < InventListRecMgr.Instance.Count; i++)
            {
                // When the asset account number is not found, assetAccountId stays 0. That item is
                // then kept only if 0 is one of the selected IDs.
                InventListRec rec = InventListRecMgr.Instance.GetRecCopyByNdx(i) as InventListRec;

                int assetAccountId = 0;

                // This maps the item's asset account number to an account ID, so it can be
                // compared with the selected account IDs.
                AccountListRecMgr.Instance.FindAcctIdByAcctNum( new AcctNum( rec.AcNAsset ), ref assetAccountId);

                if(m_assetAcctCategory.SelectedItemIdList.Contains(assetAccountId))
                {
					// R31
					if(!ItemCategory.IncludeInactive && rec.Inactive) continue;
					// Internal service items are never added.
					if(rec.InternalServ) continue;

                     m_inventCategory.SelectedItemIdList.Add(rec.ID);
                }
            }

            // set retluan to false if there are no items found
            if (m_inventCategory.SelectedItemIdList.Count < 1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// get all items belong to a selected inventory category
        /// </summary>
        private bool SaveInventIdByCategories()
        {
            //Clear the selected item list
            m_inventCategory.SelectedItemIdList.Clear();
            // This loads every inventory record and keeps those whose InvCatId is a selected
            // category.
            InventList invList = new InventList();
            invList.LoadAll();
            foreach (Invent inv in invList)
            {
                if (m_inventCateCategory.SelectedItemIdList.Contains(inv.InvCatId))
                {
					// R31.
					if(!ItemCategory.IncludeInactive && inv.Inactive) continue;
					if(inv.InternalServ) continue;
					// When InventoryOnly is set, service items are also skipped, which matches
					// IsInventoryOnlyTypeSelected.
					if(InventoryOnly && inv.Service == true) // for SSI-28 
					continue;

                    m_inventCategory.SelectedItemIdList.Add(inv.ID);
                }
            }

            // set retluan to false if there are no items found
            if (m_inventCategory.SelectedItemIdList.Count < 1)
                return false;
            else
                return true;
        }

        /// <summary>
        /// options model property changed...
        /// </summary>
        private void OptionsModel_TemplateChanged(object sender, EventArgs e)
        {
            // post a blank property set...
            PostPropertySet("", null);
        }
	}
}
