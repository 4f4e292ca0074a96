/*
 * Customer ledger picker for report options. It binds the selection to the AR book and the
 * customer list manager and gives it a label. Its candidate list is built from a filter on
 * inactive and internal customers, optionally with a one-time entry. Selected ids drill down to
 * customer records.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
    public class CustomerCategory : APARLedgerSelectCategory
    {
        /// <summary>
        /// Internal customers are included unless the four-argument constructor passes false; the
        /// other two constructors keep true.
        /// </summary>
        private bool m_includeInternal = true;
        public CustomerCategory(ReportOptionsModel opts, int includeInactiveChkID) : 
            base(opts, includeInactiveChkID)
		{}

        public CustomerCategory(ReportOptionsModel opts, int includeInactiveChkID, bool hasOneTime) :
            base(opts, includeInactiveChkID, hasOneTime)
        { }

        public CustomerCategory(ReportOptionsModel opts, int includeInactiveChkID, bool hasOneTime, bool includeInternal) :
            base(opts, includeInactiveChkID, hasOneTime)
        {
            m_includeInternal = includeInternal;
        }

        public override SIMPLY_BOOK_ID BookID
        {
            get { return SIMPLY_BOOK_ID.AR; }
        }

        public override ListRecMgr ListRecManager
        {
            get { return CustomerListRecMgr.Instance; }
        }

        #region LedgerSelect related
        public override string DisplayName
        {
            get
            {
                return SimplyLanguage.Instance.GetString(
                    "TimeRep", "TBR_CUSTOMERS");
            }
        }

        public override ReportOptionsIDType ReportOptionsIDType
        {
            get { return ReportOptionsIDType.Customer; }
        }

        public override ListItemCollection CreateList()
        {
            // A new filter is built on every call, so the current IncludeInactive and internal
            // settings apply each time.
            var result = new CustomerListModel(new CustomerRecFilter(IncludeInactive, m_includeInternal), HasOneTimeItem);
            FixOneTimeItemID(result);//we always need to set a one time item id
            return result;
        }
        
        public override DrillDownToLedger CreateDrillDownInfo(int id)
        {
            return new DrillDownToCustomer(id);
        }
        #endregion
    }
}
