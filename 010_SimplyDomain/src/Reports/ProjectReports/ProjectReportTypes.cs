namespace Simply.Domain.Reports.ProjectReports
{
    /// <summary>Check box IDs of the project income options: the include-inactive boxes of their lists.</summary>
    public enum ProjReports
    {
        ProjectCategory = 1,
        AccountCategory = 2
    }

    /// <summary>
    /// Check box IDs of the project income options' report choices, after the list boxes
    /// (ProjReports); the departments category keeps 100 and up.
    /// </summary>
    public enum DrillDowns
    {
        BalanceForward = 3,
        IncludeCorrections = 4,
        ShowDepartments = 5
    }

    /// <summary>Values the project reports share.</summary>
    public static class Constants
    {
        /// <summary>Progress runs from 0 to this (tenths of a percent), as ReportBuilder counts it.</summary>
        public const int ONE_THOUSAND = 1000;
    }

    /// <summary>The company's project budget frequency (periods a year) when projects are not budgeted.</summary>
    public static class BudgetMonthStart
    {
        public const short Never = 0;
    }

    /// <summary>
    /// Payment classes of the journal lines that have no journal type of their own (payments). The
    /// numbers are not knowable from the code: numbered from 1 in the order the code names them,
    /// so the default 0 of a line without a class matches none.
    /// </summary>
    public enum PAYMENT_CLASSES
    {
        VendorCheck = 1,
        CustomerCheck = 2
    }

    /// <summary>
    /// Transaction type passed to the payables journal drill-down. Not knowable from the code:
    /// numbered in the order the code names them.
    /// </summary>
    public enum APReportType
    {
        PaidBill
    }

    /// <summary>
    /// Transaction type passed to the receivables journal drill-down. Not knowable from the code:
    /// numbered in the order the code names them.
    /// </summary>
    public enum ARReportType
    {
        ARPayment
    }

    /// <summary>Columns of the project income detail report, under the names its builder uses.</summary>
    public class ProjectIncomeDetReportColumns : ProjectIncomeDetReportColumnsBase
    {
        public const int ReferenceNumber = Source;
        public const int JournalNumber = JournalNum;
    }
}

namespace Simply.Domain.Reports.ProjectReports.ProjectAllocationReport
{
    /// <summary>
    /// Column IDs (those of ProjectAllocationSumReportColumns) and group indents of the project
    /// allocation summary report. The group values are not knowable from the code: they follow the
    /// columns in the order the code names them.
    /// </summary>
    public enum RPTProjAllocTypes
    {
        ANum = ProjectIncomeSumReportColumnsBase.AcctNumber,
        AName = ProjectIncomeSumReportColumnsBase.AcctName,
        DName = ProjectIncomeSumReportColumnsBase.DeptName,
        Amount = ProjectAllocationSumReportColumns.Amount,
        Proj_Prip,
        PrDAcct
    }
}

namespace Simply.Domain.Reports.ProjectReports.ProjectHoursByEmployeeReport
{
    /// <summary>Group indents of the project hours detail report; not knowable from the code, numbered in the order the code names them.</summary>
    public enum DetailReportOption
    {
        ProjectName,
        EmployeeName
    }
}
