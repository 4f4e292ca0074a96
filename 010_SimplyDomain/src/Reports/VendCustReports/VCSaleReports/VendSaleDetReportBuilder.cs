/*
 * Builds the vendor sale detail report, and it is the base that the customer builder overrides
 * through virtual hooks. Raw rows are sorted by ITRecID, DetSalesCategory and LineNum. Each row is
 * processed so that non-inventory lines show their source in the item number column. Rows are then
 * grouped by vendor or customer name, and optionally by location. Clicks on the group or detail
 * cells are turned into drill-downs to aged detail, the sales journal or journal entries.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.DataViewers;
using Simply.Domain.Reports.InventoryReports.Sales;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.JourEntriesReports;

namespace Simply.Domain.Reports.VendCustReports.VCSaleReports
{
    /// <summary>
    /// Base-class that builds the vendor and customer sale detail reports
    /// </summary>
    public class VendSaleDetReportBuilder : InvtSalesDetailBuilderBase
    {
        protected override int ColumnGap
        {
            get { return 0; }
        }

        /// <summary>
        /// Must return the same property that CreateGroups uses for the first group. Both pick the
        /// currency-qualified name when foreign amounts are shown.
        /// </summary>
        protected override string GetItemGroupPropertyName()
        {
            VCSaleReportOptions option = OptionsModel as VCSaleReportOptions;
            if (option.ShowForeignAmt == true)
                return "VCNameWithCurrency";
            else
                return "VCName";
        }

        protected override Object ProcessInvtSalesRptData(Sage.Simply.Domain.Entities.InvtSalesRawData data)
        {
            InvtSalesReportData rpt = base.ProcessInvtSalesRptData(data) as InvtSalesReportData;
            // For a row with InventID zero or below, the raw data is read as VCSalesRawData and
            // its Source is shown as the item number.
            if(data.InventID <= 0)
                rpt.ItemNo = (data as VCSalesRawData).Source;
            return rpt;
        }

        protected override List<DataGrouping> CreateGroups()
        {
            // The name group is always first, at index 0. GetDrillDownInfoForArgs relies on that
            // to recognize a click on a vendor or customer row.
            List<DataGrouping> list = new List<DataGrouping>(1);
            VCSaleReportOptions option = OptionsModel as VCSaleReportOptions;
            if (option.ShowForeignAmt == true)
                list.Add(CreateGroup("VCNameWithCurrency"));
            else
                list.Add(CreateGroup("VCName"));
            (list[0] as TabularReportGrouping).Summaries[0].DoubleLineAfter = true;

            //If group by locations needed
            if (InvtWithLocUnit.GroupByLocation == true)
            {
                TabularReportGrouping grp = CreateGroup("Location");
                grp.ReportSpacing = ReportSpacing.None;

                list.Add(grp);
                (list[0] as TabularReportGrouping).Summaries[0].SuppressForSingleItem = true;
            }

            //Do not show headers
           foreach (TabularReportGrouping grp in list)
            {
                if (grp.Summaries.Count > 0)
                    grp.Summaries[0].SummaryText = "";
            }

            return list;
        }

        /// <summary>
        /// A click with Row -1 or null Data falls through to the base. A click on group 0 opens the
        /// aged detail for VendCustID; clicks on any other group also go to the base. A detail
        /// click opens the sales journal for ITRecID on the source column. Any other column opens
        /// the journal entries report for the book mapped from JournalType, along with the journal
        /// number and date, with foreign amounts shown when the row's currency is not the home
        /// currency.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Row != -1 && e.Data != null)
            {
                InvtSalesReportData data = e.Data as InvtSalesReportData;

                // Cliked on group info
                if (e.Group != -1)
                {
                    // Drill are is vendor code
                    if (e.Group == 0)
                        return CreateDrillDownToAged(data.VendCustID);
                }
                //clicked on report detail
                else if (e.Column != -1)
                {
                    if (IsSourceColumn(e.Column) == true)
                        return new DrillDownToSalesJournal(data.ITRecID);
                    else
                    {
                        DrillDownToJourEntriesReports drillDownToJournal = new DrillDownToJourEntriesReports((SIMPLY_BOOK_ID)ITMiscDll.GetJourFromIT(data.JournalType), data.JourNumInteger, data.Date);
                        drillDownToJournal.ShowForeign = data.CurrencyID != CompOther.Instance.HomeCurrencyID;
                        return drillDownToJournal;
                    }
                }
            }

            return base.GetDrillDownInfoForArgs(e);
        }

        /// <summary>
        /// Overridden by the customer builder because its source column ID is checked there.
        /// </summary>
        protected virtual bool IsSourceColumn(int columnID)
        {
            return columnID == VCSaleDetReportColumns.Source;
        }

        /// <summary>
        /// The vendor version, replaced in the customer builder by a customer aged detail
        /// drill-down.
        /// </summary>
        protected virtual DrillDownInfo CreateDrillDownToAged(int VCID)
        {
            return new DrillDownVendorAgedDetail(VCID);
        }

        protected override ListData ProcessRawListData(List<object> rawDatas)
        {
            // The sort keys apply in the order added: by ITRecID, then DetSalesCategory, then
            // LineNum, so lines of one record stay together in line order.
            ListData list = new ListData(rawDatas);

            InvtSalesReportData rpt = new InvtSalesReportData();
            list.Sort.Add(new DataSort(new PropertySort("ITRecID")));
            list.Sort.Add(new DataSort(new PropertySort("DetSalesCategory")));
            list.Sort.Add(new DataSort(new PropertySort("LineNum")));

            return list;
        }

        /// <summary>
        /// Supplies the SimplyTabularReportViewer that displays this report.
        /// </summary>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            return new SimplyTabularReportViewer(data, descriptor);
        }
    }
}
