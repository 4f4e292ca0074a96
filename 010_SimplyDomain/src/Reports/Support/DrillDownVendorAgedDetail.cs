/*
 * Drill-down target for a vendor's aged detail, identified by the vendor ID stored in DrillToID.
 * It puts a purchases-book report access check in front of the base access check, reads its status
 * text from the Status string table, and supplies the vendor variant of the aged report diff for
 * the base class to use.
 */
using System;
using System.Text;
using Simply.Domain.Utility;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.Support
{
    [Serializable]
    public class DrillDownVendorAgedDetail : DrillDownVCAgedDetail
    {
        // parameterless ctor required for xml serialization
        public DrillDownVendorAgedDetail()
        {
        }
        public DrillDownVendorAgedDetail(int vendorID)
        {
            DrillToID = vendorID;
        }

        /// <summary>
        /// Both checks must pass. The purchases-book check runs first, and when it fails the base
        /// check is not evaluated.
        /// </summary>
        public override bool CanAccess()
        {
            if (!this.CheckReportAccess(SIMPLY_BOOK_ID.SIM_BOOK_PURCH))
            {
                return false;
            }
            return base.CanAccess();
        }

        public override string StatusString
        {
            get { return SimplyLanguage.Instance.GetString("Status", "STAT_DD_AGED_VEN"); }
        }
        protected override VCAgedOverdueReportDiff CreateVCDiff()
        {
            return new VCAgedReportDiffVend();
        }
    }
}
