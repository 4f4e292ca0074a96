/*
 * Picks where a click on a general ledger report cell drills down to. A detail row (no group, a
 * real row, with data) whose entry has a module goes to that module's aged detail report from the
 * source column, or else to the journal entries report. Every other click falls back to the base
 * builder.
 */
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
  public class GeneralLedgerReportBuilderLite : GeneralLedgerReportBuilder
  {
    protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
    {
      if (e.Group == -1 && e.Row != -1 && e.Data != null)
      {
        GeneralLedgerRptData data = e.Data as GeneralLedgerRptData;
        // Entries with no module use the normal drill-down. Entries with a module get the aged
        // or journal drill-downs below.
        if (data.Module == MODULES.MYBUS)
          return base.GetDrillDownInfoForArgs(e);

        if (e.Column == (int)GeneralLedgerReportColumns.ColumnID.SourceNum)
        {
          // The aged drill-down is tried only for the source number column. If the module offers
          // none (null), control falls through to the journal drill-down.
          DrillDownInfo agedDrillInfo = ModuleDrillDown.Create(data.Module).GetAgedDetailReportDrillDown();
          if (agedDrillInfo != null)
          {
            // The aged drill-down targets the entry's record id and is told the click came from
            // the source column.
            agedDrillInfo.DrillToID = data.JourEntRecId;
            agedDrillInfo.ColumnIDs.Add((int)GeneralLedgerReportColumns.ColumnID.SourceNum);
            return agedDrillInfo;
          }
        }

        // The same entry id is passed as both ends of the range, so the journal report covers just
        // this entry, in the fiscal year now set in the GL options.
        return new DrillDownToJourEntriesReports(data.Module, data.JournalType,
          data.JourEntId, data.JourEntId, (base.OptionsModel as GeneralLedgerOptionsModel).DateRange.FiscalYear);
      }
      else
        return base.GetDrillDownInfoForArgs(e);
    }
  }
}
