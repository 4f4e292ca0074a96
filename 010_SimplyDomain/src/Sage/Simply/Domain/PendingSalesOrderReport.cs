/*
 * Registers the pending sales orders report as a vertical report. It sets the name and the
 * PendSoByItm id, which matches what the customer diff returns from GetReportTypeID. The customer
 * diff itself is supplied through the GetPendOrdersByItemVCDiff override.
 */
using System.Data;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Framework.Domain.Reports;
using System.Windows.Forms;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain;
using Simply.ResourcePool;
using Simply.Domain.SalesTax;
using Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports;

namespace Sage.Simply.Domain
{
    public class PendingSalesOrderReport : PendingOrderReport
    {
        #region Constructor
        public PendingSalesOrderReport()
        {
            Name = SimplyLanguage.Instance.GetString(SLBConst.VerticalRpt, "VERRPT_PENDSALEORDER");
            ReportID = (int)Common.ReportId.PendSoByItm;
        }
        #endregion

        #region Methods (protected)
        protected override PendOrdersByInvItemReportVCDiff GetPendOrdersByItemVCDiff()
        {
            // A new diff is returned on each call. The diff has no fields, and the base Equals
            // compares only runtime type, so any two of these compare equal.
            return new PendOrdersByInvItemCustReportDiff();
        }		
        #endregion

        #region Public Properties
        public override bool Visible
        {
            get
            {
                // The report is hidden whenever the company hides sales orders, whatever the
                // module and permission checks say.
                return !CompVC.Instance.HideSalesOrder &&
                    User.Instance.IncludeModule(MODULES.CEN) &&
                    User.Instance.CanReportSalesJournal();
            }
        }
        #endregion
    }
}
