/*
 * Drill-down into the aged detail report for one customer: it targets the given customer ID, shows
 * the customer aged status text, requires receivables report access before the base access check
 * runs, and supplies the customer variant of the aged report diff.
 */
using System;
using Sage.Simply.Common;
using Simply.Domain.Data;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;
using Simply.Domain.Security;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.Support
{
    [Serializable()]
    public class DrillDownCustomerAgedDetail : DrillDownVCAgedDetail
    {
        #region Constructors

        public DrillDownCustomerAgedDetail() : base() { }

        public DrillDownCustomerAgedDetail(int customerID)
        {
            DrillToID = customerID;
        }

        #endregion

        #region Properties

        public override string StatusString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Status", "STAT_DD_AGED_CUST");
            }
        }

        #endregion

        #region Override

        public override bool CanAccess()
        {
            // Without receivables report access, the base checks are never reached.
            if (!CheckReportAccess(SIMPLY_BOOK_ID.RECEIVABLES))
                return false;
            return base.CanAccess();
        }

        #endregion

        protected override VendCustReports.VCOverdueReports.VCAgedOverdueReportDiff CreateVCDiff()
        {
            return new VCAgedReportDiffCust();
        }
    }
}
