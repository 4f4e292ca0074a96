/*
 * Builds the detailed time slip allocation report on top of TimeSlipAllocReportBuilder.
 * CreateColumnForID binds each detail column to a TSAllocRptData member and keeps a reference to
 * the name column. CreateGroups then adds a second-category group that displays that name column
 * and carries a subtotal, followed by a date group. Clicks are routed by group level: first-group
 * and second-group headers open the employee or project record through the options, and a detail
 * row opens its time slip.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.Common;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Reports.TimeBilling.TimeSlipAlloc;
using ReportDataGrouping = Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportDataGrouping;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using ReportSummary = Sage.Simply.DataViewerFramework.Domain.DataSummary.ReportSummary;
using Simply.Domain.Utility;
using Simply.Domain.Reports.TimeBilling;
using Simply.Domain.Data;

namespace Simply.Domain.Reports.TimeBilling
{
	public class TimeSlipAllocDetReportBuilder : TimeSlipAllocReportBuilder
	{
        /// <summary>
        /// Set when CreateColumnForID handles the Name column and read by CreateGroups, so the
        /// columns must be created before the groups or the second group receives a null column.
        /// </summary>
        TextColumn m_nameCol;

        /// <summary>
        /// Group 0 is the first-category header, 1 the second-category header and -1 a detail row.
        /// Any other level, or null Data, falls back to the base handling.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Data != null)
            {
                TSAllocRptData data = e.Data as TSAllocRptData;
                TimeSlipAllocOptions options = OptionsModel as TimeSlipAllocOptions;

                if (e.Group == 0)
                {
                    return options.CreateFirstGroupDrillToBooks(data);
                }
                else if (e.Group == 1)
                {
                    return options.CreateSecondGroupDrillToBooks(data);
                }
                else if (e.Group == -1)
                {//rowdrilldown
                    // A row drill opens the time slip in the Time Billing book, using the row's ID
                    // and employee ID.
                    return new DrillDownToTimeSlip(
                        SIMPLY_BOOK_ID.TimeBilling,
                        data.ID, data.EmpId);
                }
            }

            return base.GetDrillDownInfoForArgs(e);
        }

        /// <summary>
        /// Appends to the groups the base returns rather than replacing them, so the
        /// second-category group follows whatever the base builds and the date group comes last.
        /// </summary>
        protected override List<DataGrouping> CreateGroups(List<ColSummary> colSummaries, TabularDescriptor descriptor)
        {
            List<DataGrouping> groups = base.CreateGroups(colSummaries, descriptor);

            TimeSlipAllocOptions baseOptions = OptionsModel as TimeSlipAllocOptions;

            //secondGroup
            TabularReportGrouping secondGroup
                = new TabularReportGrouping(baseOptions.SecondGroupProperty, 
                (int)ReportGroupCode.GroupByJobCategory);
            // The second group groups by SecondGroupProperty and shows its value in the stored
            // name column. It uses double spacing and adds a subtotal row over the given column
            // summaries, with a blank row before it.
            secondGroup.GroupColumns = new List<TableColumn>();
            secondGroup.GroupColumns.Add(m_nameCol);
            secondGroup.ReportSpacing = ReportSpacing.Double;

            ReportSummary secondGroupSummary = new ReportSummary(
                SimplyLanguage.Instance.GetString("TimeRep", "TBR_SUBTOT"),
                colSummaries);
            secondGroupSummary.BlankRowBefore = true;
            secondGroup.AddSummary(secondGroupSummary);

            groups.Add(secondGroup);

            //dategroup
            TabularReportGrouping dateGroup
                = new TabularReportGrouping("Date");
            // The date group displays its value in the Date column, which is looked up in the
            // descriptor by ColumnID.Date.
            List<TableColumn> dateCols = new List<TableColumn>();
            dateCols.Add(descriptor.GetColumnByID((int)TimeSlipAllocDetReportColumns.ColumnID.Date));
            dateGroup.GroupColumns = dateCols;

            groups.Add(dateGroup);

            return groups;
        }

        /// <summary>
        /// Maps each ColumnID to a data member. For example, Name binds to SecondGroupProperty, so
        /// with the employee first it shows ProjectName, and PayrollAmount binds to EstRate. Any
        /// other ID goes to the base.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TimeSlipAllocOptions options = OptionsModel as TimeSlipAllocOptions;
            switch (col.ID)
            {
                case (int)TimeSlipAllocDetReportColumns.ColumnID.Name:
                    m_nameCol = ConvertToTextColumn(col, options.SecondGroupProperty);
                    return m_nameCol;
                case (int)TimeSlipAllocDetReportColumns.ColumnID.Date:
                    return ConvertToDateColumn(col, "Date");
                case (int)TimeSlipAllocDetReportColumns.ColumnID.TSSource:
                    return ConvertToTextColumn(col, "Source");
                case (int)TimeSlipAllocDetReportColumns.ColumnID.ActualTime:
                    return ConvertToTimeColumn(col, "ActTime");
                case (int)TimeSlipAllocDetReportColumns.ColumnID.BillableTime:
                    return ConvertToTimeColumn(col, "BillTime");
                case (int)TimeSlipAllocDetReportColumns.ColumnID.BillableAmount:
                    return ConvertToDoubleColumn(col, "BillAmt");
                case (int)TimeSlipAllocDetReportColumns.ColumnID.PayrollTime:
                    return ConvertToTimeColumn(col, "PayTime");
                case (int)TimeSlipAllocDetReportColumns.ColumnID.PayrollAmount:
                    return ConvertToDoubleColumn(col, "EstRate");
                default:
                    return base.CreateColumnForID(col);
            }
        }
	}
}
