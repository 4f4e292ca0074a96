/*
 * A shared base for inventory sales transaction builders. Its helpers create groupings styled as
 * total rows that repeat horizontally, with an optional total summary. The summary list is created
 * once and then returned every time, so every group summary shares the same list of column totals.
 */
using System.Collections.Generic;
using System.Text;

using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Simply.Domain.Reports.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;

using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.InventoryReports
{
    public abstract class InvtSalesTransBuilderBase : ReportBuilderDrillToReport
    {
        private List<ColSummary> m_summaryList;

        /// <summary>
        /// Created on the first call and then returned each time, so additions made by subclasses
        /// appear in every group summary built afterwards.
        /// </summary>
        protected override List<ColSummary> GetSummaryList()
        {
            if (m_summaryList == null) {
                m_summaryList = new List<ColSummary>();
            }
            return m_summaryList;
        }

        /// <summary>
        /// The grouping is keyed on property and shows displayProperty; it adds a total row only
        /// when hasSummary is true.
        /// </summary>
        protected TabularReportGrouping CreateGroup(string property, string displayProperty, bool hasSummary) 
        {

            TabularReportGrouping group = new TabularReportGrouping(property, displayProperty , 0);
            group.Style = OptionsModel.CreateTextualStyle(RowType.TotalRow);

            group.RepeatHorizontal = true;
            if (hasSummary) {
                group.AddSummary(CreateGroupSummary());
            }
            
            return group;
        }

        protected TabularReportGrouping CreateGroup(string property, bool hasSummary) {
            // Uses the same property for grouping and for display.
            return CreateGroup(property, property, hasSummary);
        }

        protected TabularReportGrouping CreateGroup(string property) {
            // Defaults to a grouping that has a total row.
            return CreateGroup(property, true);
        }

        /// <summary>
        /// Builds a summary over the shared list, labelled with the localized total text and
        /// preceded by a blank row.
        /// </summary>
        protected virtual ReportSummary CreateGroupSummary()
        {
            return new ReportSummary(GetSummaryList())
            {
                SummaryText = SimplyLanguage.Instance.GetString("Misc", "MISCTOTAL2"),
                SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.TotalRow),
                BlankRowBefore = true
            };
        }
    }
}
