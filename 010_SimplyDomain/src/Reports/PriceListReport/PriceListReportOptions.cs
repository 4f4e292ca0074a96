/*
 * Holds the user's choices for the price list report. These are which inventory items, price lists
 * and currencies to include, the item type filter, and whether price columns are grouped by
 * currency or by price list. Item type and grouping live in the shared ReportOptions radio button
 * slots, and changing the item type resets the item filter and selection. The constructor runs
 * InitAsDefaultTemplate, which builds the three selection categories and selects everything.
 * CreateDefaultReportInfo ties these options to PriceListReportBuilder and PriceListColumns.
 */
using System.Collections.Generic;
using System.Text;
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Simply.Framework.Domain;
using Sage.Simply.Domain.Entities;


namespace Simply.Domain.Reports.PriceListReport
{
    /// <summary>
    /// Purpose:		Defines Information used to display and create Price List Report
    /// </summary>
    public class PriceListReportOptions : ReportOptionsModel
    {
        public PriceListReportOptions() : base ()
        {
            InitAsDefaultTemplate();
        }

        #region Properties

        public override bool EnableOKButton
        {
            get
            {
                // OK stays disabled until each of the three categories has at least one selection;
                // the column and row builders rely on that to produce at least one group.
                if (!base.EnableOKButton) return false;
                if (m_inventoryCategory.SelectedItemIdList.Count == 0) return false;
                if (m_priceListCategory.SelectedItemIdList.Count == 0) return false;
                if (m_currencyCategory.SelectedItemIdList.Count == 0) return false;
                return true;
            }
        }

        public override string ReportOptionsTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Invrep", "INVPRICELISTTITLE");
            }
        }

        //
        // Category Objects
        //
        public InventoryCategory InventoryCategory
        {
            get
            {
                return m_inventoryCategory;
            }
        }
        public PriceListCategory PriceListCategory
        {
            get
            {
                return m_priceListCategory;
            }
        }
        public CurrencyCategory CurrencyCategory
        {
            get
            {
                return m_currencyCategory;
            }
        }
        

        public short InventoryType
        {
            get
            {
                return ReportOptions.RadioBtn1;
            }

            set
            {
                // Only a real change does anything. The new type resets the inventory category's
                // type filter and clears its selection, since the listed items change. The finally
                // block makes sure the InventoryType change notice is sent even if that work
                // throws.
                bool update = (InventoryType != value);
                if (update)
                {
                    PrePropertySet("InventoryType", InventoryType, value);
                    try
                    {
                        ReportOptions.RadioBtn1 = value;
                        m_inventoryCategory.InventTypes = InventoryFilter.GetFilterFromRadioButton(value);
                        m_inventoryCategory.SelectedItemIdList.Clear();
                        PostPropertySet("InventoryCategory", null);
                    }
                    finally
                    {
                        PostPropertySet("InventoryType", value);
                    }
                }
            }
        }

        //
        // Radio Buttons
        //
        public short GroupBy
        {
            get
            {
                return ReportOptions.RadioBtn2;
            }
            set
            {
                // Stored without change notification; the builders compare it with
                // GROUP_BY_CURRENCY and treat any other value as grouping by price list.
                ReportOptions.RadioBtn2 = value;
            }
        }

        #endregion Properties


        public override void InitAsDefaultTemplate()
        {
            // Order matters here. InventoryType is set before SelectAll because its setter clears
            // the inventory selection, and that setter does nothing if RadioBtn1 already holds 1.
            base.InitAsDefaultTemplate();
            m_inventoryCategory = new InventoryCategory(this, RT_PL_INACTINV);
            // Currencies pass 0 as the inactive check box ID, unlike the constants used for items
            // and price lists.
            m_currencyCategory = new CurrencyCategory(this, 0);
            m_priceListCategory = new PriceListCategory(this, RT_PL_INACTPL);

            InventoryType = 1;
            m_inventoryCategory.IncludeInactive = false;
            m_priceListCategory.IncludeInactive = false;
            m_inventoryCategory.SelectAll();
            m_currencyCategory.SelectAll();
            m_priceListCategory.SelectAll();
            GroupBy = GROUP_BY_PRICELIST;
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new ReportInfoConcreteGeneric<PriceListReportBuilder, PriceListColumns>(
                this, "Expfiles",
                "PRICELIST_FILE", "Invrep", "INVPRICELISTTITLE",
                ReportTypeIDs.PriceListsReport, SIMPLY_BOOK_ID.REPORTS);
        }

        protected override int CreateReportTypeID()
        {
            return ReportTypeIDs.PriceListsReport;
        }

        private InventoryCategory m_inventoryCategory;
        private CurrencyCategory m_currencyCategory;
        private PriceListCategory m_priceListCategory;

        /// <summary>
        /// GroupBy values: 1 orders price columns by price list and then currency, 2 by currency
        /// and then price list.
        /// </summary>
        public const short GROUP_BY_PRICELIST = 1;
        public const short GROUP_BY_CURRENCY = 2;
        private const int RT_PL_INACTINV = 1;
        private const int RT_PL_INACTPL = 2;
    }

}
