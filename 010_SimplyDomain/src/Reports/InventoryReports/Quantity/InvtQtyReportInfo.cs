/*
 * Describes the stock quantity report to the shared report framework. It pairs the builder with
 * its column set and supplies a sort/filter object built from the quantity options. It also hides
 * the location column when the inventory selection does not call for it.
 */
#region Using directives

using Simply.Domain.Reports.Support;
using Sage.Simply.Common;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.TransientObjects;
using Simply.Domain.Reports.InventoryReports.Support;

#endregion

namespace Simply.Domain.Reports.InventoryReports.Quantity
{
    /// <summary>
    /// a class to store report info for the stock quantity report
    /// </summary>
    public class InvtQtyReportInfo : ReportInfoConcreteGeneric<InvtQtyRptBuilder, InvtQtyReportColumns>
    {
        public InvtQtyReportInfo(ReportOptionsModel option) :
            base(option, "ExpFiles", "ITEMQTY_FILE", "Invrep", "INVQUANT", 354, SIMPLY_BOOK_ID.InvtQtyRep)
        {}
        
        #region implementation of abstract methods

        public override ReportSortFilter CreateReportSortFilter()
        {
            // OptionsModel is expected to be an InvtQtyRptOptions; the as-cast yields null for any
            // other model.
            return new InvtQtyReportSortFilter(OptionsModel as InvtQtyRptOptions);
        }

        #region HideColumn
        /// <summary>
        /// shows or hides the location column based on the inventory selection
        /// </summary>
        public override void ShowHideColumns()
        {
            ReportColumns rc = ReportColumnsColl[0] as ReportColumns;
            InvtQtyRptOptions optionModel = OptionsModel as InvtQtyRptOptions;
            
            // Column 8 is the group code column, which the builder's helper also treats as the
            // location column (LocColId 8).
            rc.HideColumn(8, InventoryHelper.HideLocationBasedInvtSelect(optionModel.InvtSelectWithLocUnit));
      }
        #endregion
        #endregion

    
    }
}
