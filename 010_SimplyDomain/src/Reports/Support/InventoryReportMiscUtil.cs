namespace Simply.Domain.Reports.Support
{
    using System;
    using Sage.Simply.Common;
    using Sage.Simply.Domain.Entities.Collections;
    using Simply.Domain.Utility;
    using Sage.Simply.Domain.Entities.Support;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.LedgersUtil;
    using Sage.Simply.DataTypes;
    using Simply.Domain.Reports;
    using Simply.Framework.Domain.Reports;
    using Simply.Domain.Data;
    using Sage.Simply.Domain.Entities.Reports;
             
    /// <summary>
    /// My category class for the inventorycategory that will be found on the inventory cost summary report and other IT reports
    /// </summary>
    public class InventoryCateCategory : SelectCategory
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the InventoryCateCategory, in which you can specify a lot of stuff
        /// and make it just a single step to create a new selection category in the options model.
        /// </summary>
        /// <param name="opts">the parent model that owns this option</param>
        /// <param name="includeInactiveChkID">
        /// Supply this value if the list should be initialized to default all values if no items are selected.
        /// </param>
        public InventoryCateCategory(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
        {
        }

        #endregion

        /// <summary>
        /// Gets the overriding display name of "Inventory Categories" STRING_SBL_SEL_CATEGORIES and trim 3 dots at the end of text.
        /// </summary>
        public override string DisplayName
        {
            get
            {
                // This assumes the string is at least 3 characters long. A shorter one throws.
                string name = SimplyLanguage.Instance.GetString("invrep", "INVSELCATEGORIES");
                // trim 3 dots at the end of  i.e "Inventory Catergories.." 
                return name.Substring(0, name.Length - 3);
            }
        }

        /// <summary>
        /// Gets and returns the report options id type of this 
        /// (INVENTORYCATEGORYLIST = -1)
        /// </summary>
        public override ReportOptionsIDType ReportOptionsIDType
        {
            get
            {
                return ReportOptionsIDType.INVENTORYCATEGORYLIST;
            }
        }

        /// <summary>
        /// Overrided property to return the [Inactive] text approperiate for this category
        /// MISCGRPINVINACT = [Inactive]
        /// </summary>
        public override string InactiveString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_Reports", "MISCGRPINVINACT");
            }
        }

        /// <summary>
        /// Creates the list of select items.
        /// </summary>
        /// <returns>the combo box.</returns>
        public override Sage.Simply.Common.ListItemCollection CreateList()
        {
            // List of all inventory categories
            Sage.Simply.Common.ListItemCollection categoryList = new ListItemCollection();
            InventCategoryList collInvCategoryList = new InventCategoryList();
            collInvCategoryList.LoadAll();
            foreach (InventCategory codeRecord in collInvCategoryList)
            {

                categoryList.AddOneDataLine(codeRecord.CategoryNameInCurrentLang, codeRecord.Id);
            }
            // Categories are sorted before the "none" entry is inserted, so "none" always stays
            // first with ID 0.
            categoryList.SortByDisplayString();
            categoryList.InsertOneDataLine(0, SimplyLanguage.Instance.GetString("Category", "INVCAT_NONE"), 0);
            return categoryList;
        }
    }

    /// <summary>
    /// Account selection category.
    /// </summary>
    public class AssetAcctCategory : AccountSelectCategory
    {
        /// <summary>
        /// Single param constructor
        /// </summary>
        /// <param name="opts">the parent model that owns this option</param>
        /// <param name="includeInactiveChkID">the id of the include inactive check box</param>
        public AssetAcctCategory(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
        {
        }

        /// <summary>
        /// Two param constructor
        /// </summary>
        /// <param name="opts">the parent model that owns this option</param>
        /// <param name="includeInactiveChkID">the id of the include inactive check box</param>
        /// <param name="listType">the report options list type</param>
        public AssetAcctCategory(ReportOptionsModel opts, int includeInactiveChkID,
            Sage.Simply.DataTypes.ReportOptionsIDType listType)
            : base(opts, includeInactiveChkID, listType)
        {
        }

        /// <summary>
        /// Creates the list of select items.
        /// </summary>
        /// <returns>the combo box.</returns>
        public override Sage.Simply.Common.ListItemCollection CreateList()
        {
            ListRecFilter listFilter = new AssetAcctListRecFilter(IncludeInactive, false);
            AccountListModel subAccts = new AccountListModel(listFilter);
            // Accounts are sorted by display text only when AcctInTrn is off. Otherwise they keep
            // the order the list model gives them.
            if (!(CompOther.Instance.AcctInTrn))
            {
                subAccts.SortByDisplayString();
            }
            return subAccts;
        }
    }
}
