/*
 * Builds the account selection list for a report whose date range can name a past fiscal year.
 * Year indexes 1000 and 1001 use the base account list. Any other index loads that year's
 * historical account records, keeps the usable ones and returns them sorted by display string.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Domain.LedgersUtil;
  
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities.Support;

using System.IO;

namespace Simply.Domain.Reports.Support
{
    public class AccountMultiYearSelectCategory : AccountSelectCategory
    {
        public AccountMultiYearSelectCategory(Simply.Framework.Domain.Reports.ReportOptionsModel opts, int includeInactiveChkID, GLFiscalDateRange reportDateRange)
            : base(opts, includeInactiveChkID)
        {
            m_reportDateRange = reportDateRange;
        }

        public AccountMultiYearSelectCategory(Simply.Framework.Domain.Reports.ReportOptionsModel opts, int includeInactiveChkID, int filterFlag, GLFiscalDateRange reportDateRange)
            : base(opts, includeInactiveChkID, filterFlag)
        {
            m_reportDateRange = reportDateRange;
        }

        /// <summary>
        /// Kept by reference and read on each CreateList call, so a year changed after construction
        /// picks a different list.
        /// </summary>
        GLFiscalDateRange m_reportDateRange;

        public override ListItemCollection CreateList()
        {
            // Every value other than these two is passed to LoadHist as a historical year index.
            if( m_reportDateRange.FiscalYear == 1000 || m_reportDateRange.FiscalYear == 1001 )
                return base.CreateList();

            return CreateHistList(m_reportDateRange.FiscalYear);
        }

        private ListItemCollection CreateHistList(int yearIndex)
        {
            
            AcctListRecList listRecList = new AcctListRecList();

            listRecList.LoadHist(yearIndex);

            AccountListModel listModel = new AccountListModel();
            // Cleared first so the model holds only the historical rows added below.
            listModel.ListCollection.Clear();
            foreach( AcctListRec item in listRecList )
            { 
                // Each row keeps only the record's display string and ID.
                if(CanUseHistAccount(item))
                    listModel.AddOneDataLine(item.DisplayString, item.ID);     
            }
            // Sorted once after all adds, so the order of LoadHist does not matter.
            listModel.SortByDisplayString();
            
            return listModel;
        }

        private bool CanUseHistAccount(AcctListRec listRec)
        {
            // A postable inactive account is kept only when IncludeInactive is true; a
            // non-postable account is always dropped.
            return listRec.AccountType.IsPostable() &&
                        (!listRec.Inactive || IncludeInactive);
        }

    }
}
