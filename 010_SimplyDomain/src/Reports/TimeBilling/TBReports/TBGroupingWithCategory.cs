using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework;

namespace Simply.Domain.Reports.TimeBilling.TBReports
{
    public abstract class TBGroupingWithCategory : TBGrouping
    {
        /// <summary>
        /// Each flag is a separate bit, so selections can be combined with | and tested with &amp;.
        /// Their sum, 0x3C000, still fits in an int.
        /// </summary>
        protected const int TBRCUST = 0x4000;
        protected const int TBREMP = 0x8000;
        protected const int TBRACT = 0x10000;
        protected const int TBRINC = 0x20000;

        protected short m_includeInactiveChkID;

        #region Constructor

        public TBGroupingWithCategory(short includeInactiveChkID)
        {
            this.m_includeInactiveChkID = includeInactiveChkID;
        }
        #endregion

        #region Public abstract properties/methods

        /// <summary>
        /// Gets the flag of this grouping option. 
        /// Typically one of <see cref="TBRCUST"/>
        /// TBREMP, TBRACT, TBRINC.
        /// </summary>
        public abstract int Flag { get; }

        public abstract SIMPLY_BOOK_ID BookID { get; }

        /// <summary>
        /// Returns the category object.
        /// </summary>
        /// <param name="opts"></param>
        public abstract SelectCategory GetSelectCategory(ReportOptionsModel opts);

        /// <summary>
        /// Returns number (DBID) referred to by this node
        /// from the passed in data record.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public abstract int GetCategoryDBID(TimeBillingRptData data);

        public abstract DrillDownInfo CreateDrillDownInfo(int ledgerID);
        #endregion

        #region Public virtual properties/methods
        /// <summary>
        /// When true the "Include foreign currency" row shown only in that case.
        /// </summary>
        public virtual bool ShowIncludeForeign
        {
            get{
                return false;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Returns whether the passed in data should be
        /// included in the report based on this object's category (DBIDs).
        /// </summary>
        /// <param name="data"></param>
        /// <param name="opts"></param>
        public bool IncludeInReport(TimeBillingRptData data, ReportOptionsModel opts)
        {
            // The data row's ID for this category is checked against the items the user selected,
            // so an empty selection excludes every row.
            SelectCategory cat = this.GetSelectCategory(opts);
            return cat.IsIDSelected(this.GetCategoryDBID(data));
        }

        #endregion
    }
}
