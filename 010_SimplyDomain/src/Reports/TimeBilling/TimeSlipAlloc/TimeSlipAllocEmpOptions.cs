/*
 * Configures the time slip allocation report to group by employee first and project second. The
 * grouping methods build each row's grouping key from the employee's or project's name and ID,
 * tagged with the Payroll or Projects book. The two factory methods give the summary and detail
 * reports their resource keys, report IDs and the Payroll book.
 */
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Simply.Domain.Reports.TimeBilling;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Framework.Domain.Reports; 
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.TimeBilling.TimeSlipAlloc
{
    public class TimeSlipAllocEmpOptions : TimeSlipAllocOptions
	{
        #region Derived from TimeSlipAllocOptions

        /// <summary>
        /// Returning true makes the base class's FirstGroupProperty return EmpName, and makes its
        /// first-group drill helper open employees.
        /// </summary>
        public override bool IsFirstGroupEmployee
        {
            get
            {
                return true;
            }
        }

        public override string ReportOptionsTitle
        {
        	get { return SimplyLanguage.Instance.GetString("TimeRep", "TBR_ALLOBYEMP"); }
        }

        /// <summary>
        /// Builds the first-level grouping key from the row's employee. Its GroupingID is the value
        /// the summary builder passes into DrillDownToTSAllocReport.
        /// </summary>
        public override GroupedDataObjects GetFirstGroupFromDataRow(TSAllocRptData data)
        {
            GroupedDataObjects gp = new GroupedDataObjects(data.EmpName,
                data.EmpId, SIMPLY_BOOK_ID.Payroll);
            return gp;
        }

        public override GroupedDataObjects GetSecondGroupFromDataRow(TSAllocRptData data)
        {
            GroupedDataObjects gp = new GroupedDataObjects(data.ProjectName,
                data.ProjId, SIMPLY_BOOK_ID.Projects);
            return gp;
        }

        public override SelectCategory FirstCategory()
        {
            return EmpCategory;
        }

        public override SelectCategory SecondCategory()
        {
            return ProjCategory;
        }

        /// <summary>
        /// The summary info uses report ID 384 and its own export and title keys. The detail
        /// variant below differs only in its keys and in ID 385.
        /// </summary>
        protected override ReportInfo CreateSummaryReportInfo()
        {
            string titleFileExpFileRoot = "Expfiles";
            string titleIDExpFileRoot = "TSALLOEMPSUM_FILE";
            
            string titleFileRptRoot = "TimeRep";
            string titleIDRptRoot = "TBR_ALLOBYEMPSUM";// is TimeSlip Alloc
            int reportID = 384;
            SIMPLY_BOOK_ID bookID = SIMPLY_BOOK_ID.Payroll;
            return new TimeSlipAllocSumReportInfo(this, titleFileExpFileRoot, titleIDExpFileRoot, 
                titleFileRptRoot, titleIDRptRoot, 
                reportID, bookID);
        }

        protected override ReportInfo CreateDetailReportInfo()
        {
            string titleFileExpFileRoot = "Expfiles";
            string titleIDExpFileRoot = "TSALLOEMPDET_FILE";

            string titleFileRptRoot = "TimeRep";
            string titleIDRptRoot = "TBR_ALLOBYEMPDET";// is TimeSlip Alloc
            int reportID = 385;
            SIMPLY_BOOK_ID bookID = SIMPLY_BOOK_ID.Payroll;
            return new TimeSlipAllocDetReportInfo(this,
                titleFileExpFileRoot, titleIDExpFileRoot, 
                titleFileRptRoot, titleIDRptRoot, 
                reportID, bookID);
        }

        /// <summary>
        /// Returns the same number as the summary report ID.
        /// </summary>
        protected override int CreateReportTypeID()
        {
            return 384;
        }

        #endregion
    }
}
