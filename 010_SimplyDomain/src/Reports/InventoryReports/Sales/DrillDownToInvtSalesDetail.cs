/*
 * Describes a drill-down into the inventory sales detail report for one inventory record,
 * optionally at one location. Callers may set StartDate and EndDate before use.
 * InitializeDrillToWithDrillFrom lets the base copy settings from the source report, then
 * overwrites whichever date range ends were set here. CanAccess gates the drill on the user's
 * permission to report inventory journals.
 */
using System;
using System.Data;
using System.Text;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.InventoryReports.Sales
{
   public class DrillDownToInvtSalesDetail : DrillDownToInvtDetail
   {
      #region Var
      /// <summary>
      /// Null means the target keeps whatever date the base initialization gave it.
      /// </summary>
      private DateTime? m_startDate = null;
      private DateTime? m_endDate = null;
      #endregion Var

      public DrillDownToInvtSalesDetail(int recordID) : base(recordID)
      {

      }

      public DrillDownToInvtSalesDetail(int recordID, int locationID) : base(recordID, locationID)
      {

      }

      public DateTime? StartDate
      {
         get { return m_startDate; }
         set { m_startDate = value; }
      }

      public DateTime? EndDate
      {
         get { return m_endDate; }
         set { m_endDate = value; }
      }

      /// <summary>
      /// The base runs first, so the dates applied below take precedence over anything it copied.
      /// </summary>
      public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
      {
         base.InitializeDrillToWithDrillFrom(drillTo, drillFrom);

         InventorySalesOptionModel opt = drillTo as InventorySalesOptionModel;

         if (m_startDate.HasValue)
         {
            opt.DateRange.StartDate = m_startDate;
         }

         if (m_endDate.HasValue)
         {
            opt.DateRange.EndDate = m_endDate;
         }
      }

      public override bool CanAccess()
      {
         bool b = Sage.Simply.Domain.Entities.User.Instance.CanReportInventoryJournals();

         if (!b)
         {
            string message = SimplyLanguage.Instance.GetString("Ledger", "NOOPLED");
            string str = string.Format(message, SimplyLanguage.Instance.GetString("Invsale", "ISSALDETREP"));

            // Before the drill is refused, the user sees a stop alert whose message names the
            // sales detail report.
            SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NoLedgerAccess, str, 8800));
            return false;
         }

         return true;
      }

      /// <summary>
      /// True when the source report already uses inventory sales options.
      /// </summary>
      protected override bool DrillFromSummaryReport(ReportOptionsModel drillFrom)
      {
         return (drillFrom is InventorySalesOptionModel);
      }

      protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
      {
         return new InventorySalesOptionModel();
      }
   }
}
