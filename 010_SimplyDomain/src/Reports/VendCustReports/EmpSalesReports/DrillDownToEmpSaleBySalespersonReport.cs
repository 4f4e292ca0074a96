/*
 * Drills to the detail form of the sales-by-salesperson report for one employee, over a date range
 * fixed at construction. Each drill creates new options, switches them to detail mode and narrows
 * them to the stored employee. Grouping and category flags follow the parent report when it is the
 * same report type. Otherwise they come from the constructor and a default that includes all
 * categories.
 */
#region Using Directives
using System;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
#endregion

namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
    /// <summary>
    /// DrillDownToEmpSaleBySalespersonReport
    /// </summary>
    [Serializable]
    public class DrillDownToEmpSaleBySalespersonReport : DrillDownToDetail
    {
        #region Private Members
        private int m_empId;
        /// <summary>
        /// Only the three-argument constructor sets this; the two-argument one leaves it false.
        /// </summary>
        private bool m_groupBySalesItem;
        /// <summary>
        /// Used for the detail's dates in both branches below; a null range makes the final
        /// assignments throw.
        /// </summary>
        private ReportDateRange m_range;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="empId"></param>
        /// <param name="dateRange"></param>
        /// <param name="groupBySalesItem"></param>        
        public DrillDownToEmpSaleBySalespersonReport(int empId,
            ReportDateRange dateRange,
            bool groupBySalesItem) : this(empId, dateRange)
        {
            m_groupBySalesItem = groupBySalesItem;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="empId"></param>
        /// <param name="dateRange"></param>
        public DrillDownToEmpSaleBySalespersonReport(int empId,
            ReportDateRange dateRange)
        {
            m_empId = empId;
            m_range = dateRange;
        }
        #endregion

        #region Register drilldown report option
        /// <summary>
        /// Overridden
        /// </summary>
        /// <param name="drillTo"></param>
        /// <param name="drillFrom"></param>
        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo,
            ReportOptionsModel drillFrom)
        {
            // The as-cast assumes drillTo is this report's options type; otherwise the next line
            // throws.
            EmpSalesBySalespersonReportOptions subReportOption = drillTo as EmpSalesBySalespersonReportOptions;
            subReportOption.IsSummary = false;

            subReportOption.SelectSalespersonCategory.SelectedItemIdList.Clear();
            subReportOption.SelectSalespersonCategory.SelectedItemIdList.Add(m_empId);

            // Example: drilling from another report with true given to the three-argument
            // constructor yields a detail grouped by sales item that includes freight, inventory
            // and other categories.
            if (drillFrom is EmpSalesBySalespersonReportOptions)
            {
                EmpSalesBySalespersonReportOptions mainReportOption =
                    drillFrom as EmpSalesBySalespersonReportOptions;

                subReportOption.GroupBySalesItem = mainReportOption.GroupBySalesItem;
                subReportOption.IncludeCatFreight = mainReportOption.IncludeCatFreight;
                subReportOption.IncludeCatInventory = mainReportOption.IncludeCatInventory;
                subReportOption.IncludeCatOther = mainReportOption.IncludeCatOther;
            }
            else
            {
                subReportOption.GroupBySalesItem = m_groupBySalesItem;
                subReportOption.IncludeCatFreight = true;
                subReportOption.IncludeCatInventory = true;
                subReportOption.IncludeCatOther = true;
            }

            // The dates come from the stored range, not from the parent options, even when the
            // parent is the same report type.
            subReportOption.DateRange.StartDate = m_range.StartDate;
            subReportOption.DateRange.EndDate = m_range.EndDate;
        }
        /// <summary>
        /// Overridden
        /// </summary>
        /// <param name="drillFrom"></param>
        /// <returns></returns>
        protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
        {
            return new EmpSalesBySalespersonReportOptions();
        }
        #endregion
    }
}
