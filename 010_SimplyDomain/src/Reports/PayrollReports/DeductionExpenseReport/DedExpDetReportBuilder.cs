/*
 * Builds the detailed DedExp report. CreateRawData walks the converted item list and copies every
 * source row whose item id matches into a DedExpDetRptData row. When an item has no rows, it adds
 * a single header-only row so the item still appears in the report. The rows are then sorted by
 * cheque id. CreateColumnForID binds report columns to row properties, and CreateGroups defines
 * the item and date grouping levels. GetDrillDownInfoForArgs opens the employee detail report for
 * the clicked row's employee, choosing this year or last year by whether the report range fits in
 * the current calendar year.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Simply.Domain.Data;

namespace Simply.Domain.Reports.PayrollReports.DeductionExpenseReport
{
    public class DedExpDetReportBuilder : DedExpReportBuilder
    {
        #region ExceptionReportRptData
        /// <summary>
        /// One report row. The report framework reads its values by property name through
        /// GetPropertyValue, so each name used by a column, sort or grouping must resolve there.
        /// </summary>
        [Serializable]
        protected class DedExpDetRptData : IReportRow, IPropValLookup
        {
            /// <summary>
            /// Holds the tag returned by PayrollRemittanceUtil.GetPayLiabTypeTag, not the raw item
            /// id of the source row.
            /// </summary>
            private int m_lItemId;
            private double m_dAmt;
            private int m_lEmpRecId;
            private DateTime? m_dtDate;
            private int m_lChqId;
            private string m_sSource;
            private int m_lJobCatId;
            /// <summary>
            /// True only for the placeholder rows that CreateRawData adds for items with no data.
            /// </summary>
            private bool m_headerRow;

            /// <summary>
            /// Used for header-only placeholder rows. The date is new DateTime()
            /// (DateTime.MinValue), not null, so DateFormatString still receives a value.
            /// </summary>
            public DedExpDetRptData()
            {
                m_lItemId = 0;
                m_dAmt = 0;
                m_lEmpRecId = 0;
                m_dtDate = new DateTime();
                m_lChqId = 0;
                m_sSource = String.Empty;
                m_lJobCatId = 0;
                m_headerRow = false;
            }
            /// <summary>
            /// Converts the item id with GetPayLiabTypeTag. CreateRawData applies the same
            /// conversion to placeholder rows, so real rows and placeholder rows share one lItemId
            /// group key.
            /// </summary>
            public DedExpDetRptData(DedExpRptData obj)
            {
                m_lItemId = PayrollRemittanceUtil.GetPayLiabTypeTag(obj.lItemId);
                m_dAmt = obj.dAmt;
                m_lEmpRecId = obj.lEmpRecId;
                m_dtDate = obj.dtDate;
                m_lChqId = obj.lChqId;
                m_sSource = obj.sSource;
                m_lJobCatId = obj.lJobCatId;
                m_headerRow = false;
            }

            public int lItemId
            {
                get { return m_lItemId; }
                set { m_lItemId = value; }//indirect set
            }
            public double dAmt
            {
                get { return m_dAmt; }
            }
            public int lEmpRecId
            {
                get { return m_lEmpRecId; }
            }
            public DateTime? dtDate
            {
                get { return m_dtDate; }
            }
            public int lChqId
            {
                get { return m_lChqId; }
            }
            public string sSource
            {
                get { return m_sSource; }
            }
            public int lJobCatId
            {
                get { return m_lJobCatId; }
            }

            public bool IsGroupHeaderOnly
            {
                get { return m_headerRow; }
                set { m_headerRow = value; }
            }
            /// <summary>
            /// Always false for this row type, including on header-only rows.
            /// </summary>
            public bool IsGroupHeaderOnlyIncludeTotals { get { return false; } }

            public string ItemName
            {
                get
                {
                    return ReportPayrollUtil.GetDedExpItemName(m_lItemId);
                }
            }
            public string EmpName
            {
                get
                {
                    return ReportPayrollUtil.GetEmployeeName(m_lEmpRecId);
                }
            }
            public string JobCatName
            {
                get
                {
                    return ReportPayrollUtil.GetJobCatName(m_lJobCatId);
                }
            }
            /// <summary>
            /// Serves as the display field of the date grouping in CreateGroups.
            /// </summary>
            public string DateFormatString
            {
                get { return Simply.Domain.Reports.Support.ReportMiscUtil.GetReportDateFormat(m_dtDate); }
            }
            /// <summary>
            /// Known names return the matching property. Any other name is passed to
            /// PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert. A rename here must
            /// match the strings used in ConvertToTextColumn, PropertySort and
            /// TabularReportGrouping.
            /// </summary>
            public virtual object GetPropertyValue(string property)
            {
                switch (property)
                {
                    case "lItemId": return this.lItemId;
                    case "dAmt": return this.dAmt;
                    case "lEmpRecId": return this.lEmpRecId;
                    case "dtDate": return this.dtDate;
                    case "lChqId": return this.lChqId;
                    case "sSource": return this.sSource;
                    case "lJobCatId": return this.lJobCatId;
                    case "IsGroupHeaderOnly": return this.IsGroupHeaderOnly;
                    case "ItemName": return this.ItemName;
                    case "EmpName": return this.EmpName;
                    case "JobCatName": return this.JobCatName;
                    case "DateFormatString": return this.DateFormatString;
                    default:
                        return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
                }
            }
        }
        #endregion

        #region Variables and Properties
        /// <summary>
        /// Fixed indent of 20 for detail rows.
        /// </summary>
        protected override int DetailIndent
        {
            get
            {
                return 20;
            }
        }
        /// <summary>
        /// Set only when CreateColumnForID builds the matching column, and null until then.
        /// </summary>
        private DoubleColumn m_amountCol;
        private TextColumn m_empNameCol;
        private TotalColumn m_numEmployeeCol;

        #endregion

        #region Protected Methods
        /// <summary>
        /// Each item id scans all report rows, so the work grows with items times rows. RecCount is
        /// the item count, so progress advances once per item. Example: items [A, B] and two rows
        /// for A give two detail rows for A plus one header-only row for B. Rows whose item id is
        /// not in the list are dropped.
        /// </summary>
        protected override RawData CreateRawData()
        {
            IBasicList repData = GetReportData();
            List<object> res = new List<object>();

            IBasicList itemIDs = ConvertDedExpList();
            RecCount = itemIDs.Count;
            // The foreach casts each element to int. In the same way, the inner loop casts each
            // element to DedExpRptData.
            foreach (int lItemId in itemIDs)
            {
                CalculateAndUpdateProgress();
                bool bNoItem = true;
                foreach (DedExpRptData data in repData)
                {
                    // Compares raw item ids before the tag conversion done in the row constructor.
                    if (data.lItemId == lItemId)
                    {
                        bNoItem = false;
                        res.Add(new DedExpDetRptData(data));
                    }
                }
                if (bNoItem)
                {
                    DedExpDetRptData emptyData = new DedExpDetRptData();
                    emptyData.lItemId = PayrollRemittanceUtil.GetPayLiabTypeTag(lItemId);
                    emptyData.IsGroupHeaderOnly = true;
                    res.Add(emptyData);
                }
            }

            ListData udd = new ListData(res);
            // Sorts by cheque id within whatever grouping the viewer applies.
            udd.Sort.Add(new DataSort(new PropertySort("lChqId")));
            return udd;
        }
        /// <summary>
        /// Maps each DedExpDetReportColumns id to a row property. PeriodTotals and NumEmp become
        /// total columns with no property binding, and NumEmp shows 0 decimals because it is a
        /// count. Every column built here is marked non-sortable, so the order set in CreateRawData
        /// stands.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn res = null;
            switch (col.ID)
            {
                case DedExpDetReportColumns.ChequeNum: res = this.ConvertToTextColumn(col, "sSource"); break;
                case DedExpDetReportColumns.EmpName: res = m_empNameCol = this.ConvertToTextColumn(col, "EmpName"); break;
                case DedExpDetReportColumns.JobCat: res = this.ConvertToTextColumn(col, "JobCatName"); break;
                case DedExpDetReportColumns.Amount: res = m_amountCol = this.ConvertToDoubleColumn(col, "dAmt"); break;
                case DedExpDetReportColumns.PeriodTotals: res = this.ConvertToTotalColumn(col); break;
                case DedExpDetReportColumns.NumEmp: res = m_numEmployeeCol = this.ConvertToTotalColumn(col); m_numEmployeeCol.DecFormat.NumDecs = 0; break;
                default: break;
            }
            res.Sortable = false;
            return res;
        }
        /// <summary>
        /// Clicks in groups 0 and 1 go to the base handler only when they carry data. Other clicks
        /// with a row and data drill to the employee. lastYear is true when the report range is not
        /// wholly inside the current calendar year.
        /// </summary>
        protected override Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Group == 0 || e.Group == 1)
            {
                //We have to check if the data exists or not, since the footer and the bottom are in
                //the same group, which will cause a drilldown under some cases.
                if (e.Data != null)
                    return base.GetDrillDownInfoForArgs(e);
            }
            if (e.Row != -1 && e.Data != null)
            {
                // The as-cast yields null for data of any other type.
                DedExpDetRptData data = e.Data as DedExpDetRptData;
                bool lastYear = !RemittanceRptDrillDownUtil.DrillDownToThisYearEmployeeReport(Options.DateRange.StartDate, Options.DateRange.EndDate);
                return new DrillDownToEmployeeDetail(data.lEmpRecId, lastYear);
            }
            return base.GetDrillDownInfoForArgs(e);
        }
        /// <summary>
        /// Defines two levels. Level 0 groups on lItemId, shows ItemName, repeats horizontally and
        /// sorts descending. Level 1 groups on dtDate and shows DateFormatString.
        /// </summary>
        private List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> result = new List<DataGrouping>();
            TabularReportGrouping grp = new TabularReportGrouping("lItemId", "ItemName", 0);
            grp.Style = Options.CreateTextualStyle(RowType.LabelRow);
            grp.RepeatHorizontal = true;//We must repeat this, since it is the first grouping
            grp.Direction = DataSort.SORT_DIRECTION.DESCENDING;//Reverse the order of the records in each of the section.
                                                    result.Add(grp);
            grp = new TabularReportGrouping("dtDate", "DateFormatString", 10);

            grp.GroupColumns = new List<TableColumn>();
            // Date column with id -1, an empty title and width 200, shown on the date group row.
            grp.GroupColumns.Add(new Simply.Framework.Domain.Reports.CustomReportViewerColumns.DateColumn(-1, "", "dtDate", 200));
            grp.Style = Options.CreateTextualStyle(RowType.LabelRow);
            grp.RepeatHorizontal = true;
            result.Add(grp);
            return result;
        }
        #endregion

    }



}
