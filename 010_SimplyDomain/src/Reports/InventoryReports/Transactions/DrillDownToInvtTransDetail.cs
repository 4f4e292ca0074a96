/*
 * A drill-down target that opens the inventory transactions report for a record, optionally at a
 * location. It turns on every transaction type in the target options. It copies the start and end
 * dates only when they were set, so dates left unset keep the target's own range. CanAccess checks
 * whether the user may report inventory journals, and shows a stop alert and refuses when the user
 * may not.
 */
using System;
using System.Text;
using Simply.Domain.Reports.InventoryReports.Sales;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Transactions
{
    public class DrillDownToInvtTransDetail : DrillDownToInvtDetail
    {
        /// <summary>
        /// Null means the target report keeps its own date for that end of the range.
        /// </summary>
        private DateTime? m_startDate = null;
        private DateTime? m_endDate = null;

        public DrillDownToInvtTransDetail(int recordID) : base(recordID) { }
        public DrillDownToInvtTransDetail(int recordID, int locationID) : base(recordID, locationID) {}

        public DateTime? StartDate {
            get { return m_startDate; }
            set { m_startDate = value;}
        }

        public DateTime? EndDate {
            get { return m_endDate; }
            set { m_endDate = value; }
        }
        public override string StatusString
        {
            get { return SimplyLanguage.Instance.GetString("NET_Reports", "STAT_DD_INVACT"); }
        } 

        /// <summary>
        /// The base initialization runs first, so the settings below take precedence over it.
        /// </summary>
        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom) {

            base.InitializeDrillToWithDrillFrom(drillTo, drillFrom);

            // CreateReportOptions always supplies this type, so the cast matches for targets it
            // creates.
            InvtTransactionsOptionsModel toOpt = drillTo as InvtTransactionsOptionsModel;
            toOpt.IncludeAdjust = true;
            toOpt.IncludePurchase = true;
            toOpt.IncludeSales = true;
            toOpt.IncludeAssembly = true;
            toOpt.IncludeBalance = true;

            // Each end of the range is copied on its own; for example, setting only StartDate
            // changes the start and leaves the target's end date unchanged.
            if (m_startDate.HasValue) {
                toOpt.DateRange.StartDate = m_startDate;
            }
            if (m_endDate.HasValue) {
                toOpt.DateRange.EndDate = m_endDate;
            }
        }

        public override bool CanAccess()
        {
            // Permission will be based on inventory journal viewing permission
            if (!Sage.Simply.Domain.Entities.User.Instance.CanReportInventoryJournals())
            {
                string errLocate = SimplyLanguage.Instance.GetString("Ledger", "NOOPLED");
                string invText = SimplyLanguage.Instance.GetString("Invact", "INVACTDETREP");
                // Inserts the inventory report name into the localized "no operation" format
                // string before the alert is shown.
                string noOpLed = string.Format(errLocate, invText);
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.GENERAL_ALERT, noOpLed, 8800));

                return false;
            }

            return true;
        }

        protected override bool DrillFromSummaryReport(ReportOptionsModel drillFrom)
        {
            // The source counts as a summary report only when it is itself an inventory
            // transactions report.
            return drillFrom is InvtTransactionsOptionsModel;
        }

        protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
        {
            // Ignores drillFrom and always returns new default options, which
            // InitializeDrillToWithDrillFrom then fills in.
            return new InvtTransactionsOptionsModel();
        }
    }
}
