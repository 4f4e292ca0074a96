/*
 * Groups time and billing report data by income. Rows are grouped on the IncName property, sorted
 * on PayRate, and each row's PayRate is its category key. Selection uses an IncomesCategory built
 * with the include-inactive check box ID given to the constructor; the grouping has no ledger book
 * and offers no drill down.
 */
using System.Data;
using System.Text;
using Simply.Domain.Reports.Support;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

using Sage.Simply.Common;
using Sage.Simply.WebService;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Simply.Domain.Reports.TimeBilling.TBReports
{
    public class IncTBGrouping: TBGroupingWithCategory
    {
        public IncTBGrouping(short includeInactiveChkID):base(includeInactiveChkID)
        {
        }
        public override string DisplayName
        {
            get { return SimplyLanguage.Instance.GetString("TimeRep", "TBR_INCOMES_STR"); }
        }
        public override string SingularName
        {
            get { return SimplyLanguage.Instance.GetString("TimeRep", "TBR_INCOME_STR"); }
        }
        public override string GroupingProperty
        {
            get { return "IncName"; }
        }
        public override string GroupingSortProperty
        {
            get { return "PayRate"; }
        }
        public override int Flag
        {
            get { return TBRINC; }
        }
        public override SIMPLY_BOOK_ID BookID
        {
            get { return SIMPLY_BOOK_ID.NOBOOK; }
        }
        /// <summary>
        /// The grouping ID for incomes is 5.
        /// </summary>
        public override int GroupingID()
        {
            return 5;
        }
        /// <summary>
        /// The row's PayRate, not an income record ID, serves as the category key, which matches
        /// GroupingSortProperty.
        /// </summary>
        public override int GetCategoryDBID(TimeBillingRptData data)
        {
            return data.PayRate;
        }

        public override SelectCategory GetSelectCategory(ReportOptionsModel opts)
        {
            SelectCategory iml = new IncomesCategory(opts, this.m_includeInactiveChkID);
            return iml;
        }

        /// <summary>
        /// Incomes have no ledger to open, so no drill down is offered.
        /// </summary>
        public override DrillDownInfo CreateDrillDownInfo(int ledgerID)
        {
            return null;
        }

    }
}
