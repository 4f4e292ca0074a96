/*
 * Exposes the price list report's settings to SDK callers as get, set, check and select calls,
 * each of which reads or writes the PriceListReportOptions model installed by the options
 * constructor. Radio-style choices are stored as small integer codes in GroupBy and InventoryType.
 * Each Check method writes a code and then reads it back through the matching Is method.
 * Selections in the inventory, price list and currency categories all go through one
 * SelectCategorySDK helper, which is handed the category object to act on in every call.
 * PriceListReportSDK only supplies a fresh options object of this type.
 */
namespace SimplySDK.Reports.InventoryAndServices
{
    #region Options

    public class PriceListReportOptionsSDK : Support.ReportOptionsSDK
    {
        #region Private Member
        /// <summary>
        /// One helper instance serves the inventory, price list and currency categories, because
        /// each call names the category it should act on.
        /// </summary>
        Support.ICategorySDK m_category;
        #endregion

        #region Constructors
        public PriceListReportOptionsSDK()
            : base()
        {
            // The model is installed before any public member can run, since every one of them
            // reaches it through the PriceListReportOptions cast below.
            SetReportOptionsModel(new Simply.Domain.Reports.PriceListReport.PriceListReportOptions());
            m_category = new Support.SelectCategorySDK();
        }
        #endregion

        #region Protected Methods
        private Support.ICategorySDK Category
        {
            get
            {
                return m_category;
            }
        }

        /// <summary>
        /// The `as` cast gives null when ReportOptions holds any other type, and every member below
        /// would then throw a NullReferenceException on first access. They all depend on the model
        /// set in the constructor.
        /// </summary>
        protected Simply.Domain.Reports.PriceListReport.PriceListReportOptions PriceListReportOptions
        {
            get
            {
                return ReportOptions as Simply.Domain.Reports.PriceListReport.PriceListReportOptions;
            }
        }
        #endregion

        #region Public Interface

        /// <summary>
        /// Reads and writes the IncludeInactive flag on the inventory category object itself.
        /// IncludeInactivePriceLists does the same for the price list category.
        /// </summary>
        public bool IncludeInactiveItems
        {
            get
            {
                return PriceListReportOptions.InventoryCategory.IncludeInactive;
            }
            set
            {
                PriceListReportOptions.InventoryCategory.IncludeInactive = value;
            }
        }

        public bool IncludeInactivePriceLists
        {
            get
            {
                return PriceListReportOptions.PriceListCategory.IncludeInactive;
            }
            set
            {
                PriceListReportOptions.PriceListCategory.IncludeInactive = value;
            }
        }

        /// <summary>
        /// The text comes from the shared helper for the inventory category. PriceInactiveString
        /// asks the same helper about the price list category.
        /// </summary>
        public string ItemInactiveString
        {
            get
            {
                return Category.ItemInactive(PriceListReportOptions.InventoryCategory);
            }
        }

        public string PriceInactiveString
        {
            get
            {
                return Category.ItemInactive(PriceListReportOptions.PriceListCategory);
            }
        }

        /// <summary>
        /// Writes GroupBy code 1 and returns the read-back from IsPriceListChecked. The result is
        /// therefore true as long as the model keeps the value written.
        /// </summary>
        public bool CheckPriceList()
        {
            PriceListReportOptions.GroupBy = 1;
            return this.IsPriceListChecked();
        }

        public bool CheckCurrency()
        {
            PriceListReportOptions.GroupBy = 2;
            return this.IsCurrencyChecked();
        }

        /// <summary>
        /// GroupBy code 1 pairs with this method and code 2 with IsCurrencyChecked. Any other value
        /// makes both return false, and both can never be true at once.
        /// </summary>
        public bool IsPriceListChecked()
        {
            return  PriceListReportOptions.GroupBy == 1;
        }

        public bool IsCurrencyChecked()
        {
            return  PriceListReportOptions.GroupBy == 2;
        }

        /// <summary>
        /// InventoryType codes 1 to 4 pair with IsAllItemsChecked, IsInventoryItemsChecked,
        /// IsServiceItemsChecked and IsActivitiesChecked. Because the four Is methods compare one
        /// field, at most one of them is true at a time. Each Check method returns that read-back
        /// right after writing its code.
        /// </summary>
        public bool CheckAllItems()
        {
            PriceListReportOptions.InventoryType = 1;
            return this.IsAllItemsChecked();
        }

        public bool CheckInventoryItems()
        {
            PriceListReportOptions.InventoryType = 2;
            return this.IsInventoryItemsChecked();
        }

        public bool CheckServiceItems()
        {
            PriceListReportOptions.InventoryType = 3;
            return this.IsServiceItemsChecked();
        }

        public bool CheckActivities()
        {
            PriceListReportOptions.InventoryType = 4;
            return this.IsActivitiesChecked();
        }

        public bool IsAllItemsChecked()
        {
            return PriceListReportOptions.InventoryType == 1;
        }

        public bool IsInventoryItemsChecked()
        {
            return  PriceListReportOptions.InventoryType == 2;
        }

        public bool IsServiceItemsChecked()
        {
            return PriceListReportOptions.InventoryType == 3;
        }

        public bool IsActivitiesChecked()
        {
            return PriceListReportOptions.InventoryType == 4;
        }

        /// <summary>
        /// The value comes straight from the model's EnableOKButton. Nothing in this class sets it.
        /// </summary>
        public bool IsOKEnabled()
        {
            return PriceListReportOptions.EnableOKButton;
        }
       //// Inventory category select
        public void ClickSelectAllItems()
        {
            Category.ClickSelectAll(PriceListReportOptions.InventoryCategory);
        }

        public bool AreAllItemsSelected()
        {
            return Category.AreAllSelected(PriceListReportOptions.InventoryCategory);
        }

        /// <summary>
        /// Only the inventory category has a direct none-selected check here. The price list and
        /// currency groups offer just the negated Any...Selected form.
        /// </summary>
        public bool AreNoneSelected()
        {
            return Category.AreNoneSelected(PriceListReportOptions.InventoryCategory);
        }

        /// <summary>
        /// This is the negation of AreNoneSelected on the same category, so AreNoneSelected and
        /// AnyItemsAreSelected always disagree.
        /// </summary>
        public bool AnyItemsAreSelected()
        {
            return !Category.AreNoneSelected(PriceListReportOptions.InventoryCategory);
        }
     //// Price List category select
        public void ClickSelectAllPrices()
        {
            Category.ClickSelectAll(PriceListReportOptions.PriceListCategory);
        }

        public bool AreAllPricesSelected()
        {
            return Category.AreAllSelected(PriceListReportOptions.PriceListCategory);
        }

        public bool AnyPricesAreSelected()
        {
            return !Category.AreNoneSelected(PriceListReportOptions.PriceListCategory);
        }
      //// Currency category select
        public void ClickSelectAllCurrencies()
        {
            Category.ClickSelectAll(PriceListReportOptions.CurrencyCategory);
        }

        public bool AreAllCurrenciesSelected()
        {
            return Category.AreAllSelected(PriceListReportOptions.CurrencyCategory);
        }

        public bool AnyCurrenciesAreSelected()
        {
            return !Category.AreNoneSelected(PriceListReportOptions.CurrencyCategory);
        }

        /// <summary>
        /// SelectByNdx and IsItemSelected receive the same index, so the return confirms the
        /// position that was just chosen.
        /// </summary>
        public bool SelectItemByNdx(int index)
        {
            Category.SelectByNdx(PriceListReportOptions.InventoryCategory, index);
            return IsItemSelected(index
                );
        }
        
        public bool SelectPriceByNdx(int index)
        {
            Category.SelectByNdx(PriceListReportOptions.PriceListCategory, index);
            return IsPriceSelected(index);
        }

        public bool SelectCurrencyByNdx(int index)
        {
            Category.SelectByNdx(PriceListReportOptions.CurrencyCategory, index);
            return IsCurrencySelected(index);
        }

        /// <summary>
        /// The index returned by SelectByName is raised by one before it is checked, so a returned
        /// 0 is checked as index 1. SelectPriceByName and SelectCurrencyByName apply the same
        /// offset.
        /// </summary>
        public bool SelectItemByName(string itemName)
        {
            int index = 0;
            index = Category.SelectByName(PriceListReportOptions.InventoryCategory, itemName);
            return IsItemSelected(index + 1);
        }

        public bool SelectPriceByName(string priceName)
        {
            int index = 0;
            index = Category.SelectByName(PriceListReportOptions.PriceListCategory, priceName);
            return IsPriceSelected(index + 1);
        }

        public bool SelectCurrencyByName(string currencyName)
        {
            int index = 0;
            index = Category.SelectByName(PriceListReportOptions.CurrencyCategory, currencyName);
            return IsCurrencySelected(index + 1);
        }

        public bool IsItemSelected(int index)
        {
            return  Category.IsSelected(PriceListReportOptions.InventoryCategory, index);
        }

        public bool IsPriceSelected(int index)
        {
            return Category.IsSelected(PriceListReportOptions.PriceListCategory, index);
        }

        public bool IsCurrencySelected(int index)
        {
            return Category.IsSelected(PriceListReportOptions.CurrencyCategory, index);
        }

        /// <summary>
        /// The list is handed unchanged to the helper together with the inventory category.
        /// SelectPrices and SelectCurrencies do the same for their own categories.
        /// </summary>
        public void SelecItems(System.Collections.ArrayList list)
        {
            Category.Select(PriceListReportOptions.InventoryCategory, list);
        }

        public void SelectPrices(System.Collections.ArrayList list)
        {
            Category.Select(PriceListReportOptions.PriceListCategory, list);
        }

        public void SelectCurrencies(System.Collections.ArrayList list)
        {
            Category.Select(PriceListReportOptions.CurrencyCategory, list);
        }

        public Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList SelectedItems()
        {
            return Category.Selected(PriceListReportOptions.InventoryCategory);
        }

        public Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList SelectedPrices()
        {
            return Category.Selected(PriceListReportOptions.PriceListCategory);
        }

        public Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList SelectedCurrencies()
        {
            return Category.Selected(PriceListReportOptions.CurrencyCategory);
        }
        #endregion
    }
    #endregion

    #region Report
    /// <summary>
    /// Pairs the price list report with PriceListReportOptionsSDK through the factory override.
    /// </summary>
    public class PriceListReportSDK : Support.ReportSDK
    {
        /// <summary>
        /// Each call returns a new object, which creates its own model and category helper in its
        /// constructor.
        /// </summary>
        protected override Support.ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new PriceListReportOptionsSDK();
        }


    }
    #endregion
}
