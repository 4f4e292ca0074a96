using System;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Simply.Domain.SalesTax;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports
{
    /// <summary>
    /// Holds everything that differs between the purchase-order and sales-order versions of the
    /// pending orders by inventory item report, so one options class serves both.
    /// </summary>
    public abstract class PendOrdersByInvItemReportVCDiff
    {
        #region Common Properties

        public abstract string VCNameColumnName { get; }

        // these properties will be displayed in Report template view (e.g: Misc -> MISC_MERCHAN_QTYPO)
        public abstract string BOOrdUnitColumnName { get; }
        public abstract string BOOrdUnitHeader2 { get; }

        public abstract string OrdUnitColumnName { get; }

        // these properties will be displayed in Report template view (e.g: Misc -> MISC_MERCHAN_QTYBUY)
        public abstract string BOBuySellUnitColumnName{ get; }
        public abstract string BOBuySellUnitHeader2 { get; }

        public abstract string BuySellUnitColumnName { get; }

        // these properties will be displayed in Report template view (e.g: PurOrder -> PORDER)
        public abstract string OrderNumberColumnName { get; }
        public abstract string OrderNumberHeader { get; }

        // these properties will be displayed in Report template view (e.g: Misc -> MISC_MERCHAN_PODATE)
        public abstract string DateColumnName { get; }
        public abstract string DateHeader { get; }

        public abstract string ReportOptionsTitle { get; }

        // these resource ids will be displayed in report filter list (e.g: RPTOPTN_MERPOSUM_NAME)
        public abstract string NameFilterColDispStrResId { get; }
        // these resource ids will be used as sql fields (e.g: SBL_RPTFLTR_POSUM_NAME)
        public abstract string NameFilterColSQLResId { get; }

        // these resource ids will be displayed in report filter list (e.g: RPTOPTN_MERPODET_NUM)
        public abstract string OrdNumFilterColDispStrResId { get; }
        // these resource ids will be used as sql fields (e.g: SBL_RPTFLTR_PODET_NUM)
        public abstract string OrdNumFilterColSQLResId { get; }

        // these resource ids will be displayed in report filter list (e.g: RPTOPTN_MERPODET_DATE)
        public abstract string OrdDateFilterColDispStrResId { get; }
        // these resource ids will be used as sql fields (e.g: SBL_RPTFLTR_PODET_DATE)
        public abstract string OrdDateFilterColSQLResId { get; }

        // use this value as data column name for BO Buy/Sell Unit quantity column in data table
        public abstract short BuySellUnit { get; }

        public abstract SIMPLY_BOOK_ID DrillDownBookId { get; }

        #endregion

        /// <summary>
        /// Implementations receive the options object so the report info can read the chosen date,
        /// locations and currency settings.
        /// </summary>
        public abstract ReportInfo CreateSummaryReportInfo(PendOrdersByInvItemReportOptions options);

        public abstract ReportInfo CreateDetailReportInfo(PendOrdersByInvItemReportOptions options);

        public abstract int GetReportTypeID();

        /// <summary>
        /// A null date is passed straight to the data loader; the shown callers do not check it.
        /// </summary>
        public abstract IBasicList GetPendingOrders(IBasicList inventoryIds, IBasicList locationIds
            , DateTime? date
            , IBasicList sortCriteria, IBasicList filterCriteria);

        public abstract TaxCalculator GetTaxCalculator(int id);

        /// <summary>
        /// Two instances are equal whenever they are the same concrete type, since implementations
        /// carry no per-instance state beyond their type.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;

            if (GetType() != o.GetType())
                return false;

            return true;
        }

        /// <summary>
        /// Returns the base object hash, so equal instances of one type may hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
