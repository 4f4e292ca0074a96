namespace Simply.Domain.Reports.TimeBilling
{
    /// <summary>Group indexes a time report's drill-down sees (ReportItemEventArgs.Group).</summary>
    public static class RawReportData
    {
        /// <summary>A detail line: no group.</summary>
        public const int GroupDetailLine = -1;
        /// <summary>The first (outermost) group: the employee.</summary>
        public const int GroupFirstAfterDetail = 0;
    }

    /// <summary>Property names of the time sheet records the time sheet builders group and sort by.</summary>
    public static class TimeSheetHelper
    {
        public const string PROP_EMPNAME = "EmpName";
        public const string PROP_WEEK = "Week";
        public const string PROP_WEEKSTR = "WeekStr";
        public const string PROP_DATE = "Date";
        public const string PROP_SOURCE = "Source";
    }

    /// <summary>Report type IDs of the time sheet reports (the report centre's numbers).</summary>
    public static class RptBuilderInfo
    {
        public static class TimesheetRptBuilderInfo
        {
            public const int ReportTypeID = Simply.Domain.Reports.ReportTypeIDs.TimeSheetReport;
        }

        public static class TimesheetDetailedRptBuilderInfo
        {
            public const int ReportTypeID = 341;
        }
    }

    /// <summary>
    /// Group indents of the time slip allocation detail report; not knowable from the code,
    /// numbered in the order the code names them.
    /// </summary>
    public enum ReportGroupCode
    {
        GroupByJobCategory
    }
}

namespace Simply.Domain.Reports.TimeBilling.TimeSlipAlloc
{
    /// <summary>Report type IDs of the time slip allocation by project reports (the report centre's numbers).</summary>
    public enum ReportType
    {
        TIME_SLIP_ALLOC_PRJ = Simply.Domain.Reports.ReportTypeIDs.TimeSlipAllocByPrj,
        TIME_SLIP_ALLOC_PRJ_DET = 387
    }
}

namespace Simply.Domain.Reports.TimeBilling.TBReports
{
    /// <summary>
    /// Check box IDs of the time billing by employee options: the include-inactive boxes the
    /// groupings read, as TBOptions numbers them (11 employees, 15 customers, 17 activities as
    /// second groups).
    /// </summary>
    public static class CRPTEMPL
    {
        public const short EMPTBR_INACT = 11;
        public const short TBR_EMPGRP = EMPTBR_INACT;
        public const short TBR_CUST = 15;
        public const short TBR_ACT = 17;
    }

    /// <summary>The ID that stands for "all projects" in an ID list (SelectCategory's -1).</summary>
    public enum SPECIALPROJID
    {
        ALLPROJECTS = -1
    }

    /// <summary>The ID that stands for "all customers" in an ID list (SelectCategory's -1).</summary>
    public enum SPECIALCUSTOMERID
    {
        ALLCUSTOMER = -1
    }

    /// <summary>The ID that stands for "all" in an activity/account ID list (SelectCategory's -1).</summary>
    public enum SPECIALACCOUNTID
    {
        ALLACCOUNT = -1
    }
}

namespace Simply.Domain.Reports
{
    /// <summary>
    /// The ID lists (IDLists keys, the ReportOptionsIDType of each category) that report options
    /// preset, by the selection buttons of their categories.
    /// </summary>
    public static class BTN
    {
        public const short FIRST_PROJ = (short)Sage.Simply.DataTypes.ReportOptionsIDType.ProjectTransListOptions;
        public const short FIRST_CUST = (short)Sage.Simply.DataTypes.ReportOptionsIDType.Customer;
        /// <summary>Activities: the list of ActivityCategory, an inventory category.</summary>
        public const short FIRST_ACT = (short)Sage.Simply.DataTypes.ReportOptionsIDType.Inventory;
        public const short INVENTORY_LOCS = (short)Sage.Simply.DataTypes.ReportOptionsIDType.Locations;
    }
}
