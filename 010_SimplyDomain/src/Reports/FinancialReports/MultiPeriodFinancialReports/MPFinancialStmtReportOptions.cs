/*
 * Base options model for multi-period financial statements. Period length, period order, report-on
 * and comparison type live in ComboBox2 to ComboBox5 of ReportOptions, and show-departments is
 * check box 1. Each of these setters notifies through PrePropertySet and PostPropertySet only when
 * the value changes. A MonthYearRangeModel, bounded by GetMaxMinDates, holds the range. StartDate
 * and EndDate even out a reversed range, and subclasses turn them into the period list through
 * FillDatesList.
 */
using System;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.WebService;
using Simply.Domain.Data;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using ReportDate = Sage.Simply.Domain.Entities.Support.SimplyDate;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
  public abstract class MPFinancialStmtReportOptions : FinancialStateReportOptionsModelBase
  {
    #region parameter types 
    public enum PeriodOrderEnum { EarliestToLatest = 0, LatestToEarliest }
    /// <summary>
    /// Department has the same value 0 as FirstVsSubsequent, so once stored the two names cannot be
    /// told apart.
    /// </summary>
    public enum CompareTypeEnum { FirstVsSubsequent = 0, EachVsSubsequent = 1,
      // The columns' name for the first choice: every period set against the first (column 1000).
      Department = FirstVsSubsequent }

    /// <summary>
    /// Check boxes of the multi-period options.
    /// </summary>
    public enum MP_OPTS { SHOW_DEPT = 1 }
    #endregion

    #region public methods 
    public MPFinancialStmtReportOptions()
    {
      // The departments category is created before the dates. InitializeDates hands this model to
      // the new MonthYearRangeModel.
      this.m_selectDepts = new DepartmentsCategory(this);
      this.InitializeDates();
    }

    /// <summary>
    /// Kept in a field rather than in ReportOptions, and its setter sends no property
    /// notifications.
    /// </summary>
    public bool IncludeLastPeriod
    {
      get
      {
        return this.m_includeLastPeriod;
      }

      set
      {
        this.m_includeLastPeriod = value;
      }
    }

    public int ReportPeriod
    {
      get
      {
        return this.ReportOptions.ComboBox2;
      }
      set
      {
        // An unchanged value sends no notifications. The finally block makes PostPropertySet run
        // even if the write throws; the other combo-backed setters follow the same pattern.
        if (this.ReportPeriod != value)
        {
          this.PrePropertySet("ReportPeriod", this.ReportPeriod, value);
          try
          {
            this.ReportOptions.ComboBox2 = value;
          }
          finally
          {
            this.PostPropertySet("ReportPeriod", value);
          }
        }
      }
    }

    public PeriodOrderEnum PeriodOrder
    {
      get
      {
        // No range check is made: any int stored in ComboBox3 is cast to the enum as it is.
        return ((PeriodOrderEnum)this.PeriodOrderValue);
      }

      set
      {
        this.PeriodOrderValue = ((int)value);
      }
    }

    public int PeriodOrderValue
    {
      get
      {
        return this.ReportOptions.ComboBox3;
      }
      set
      {
        if (this.PeriodOrderValue != value)
        {
          this.PrePropertySet("PeriodOrderValue", this.PeriodOrderValue, value);
          try
          {
            this.ReportOptions.ComboBox3 = value;
          }
          finally
          {
            this.PostPropertySet("PeriodOrderValue", value);
          }
        }
      }
    }

    public Simply.Domain.Reports.FinancialReports.FinancialStatements.FinancialStateReportOptionsModel.ReportOnEnum ReportOn
    {
      get
      {
        return ((Simply.Domain.Reports.FinancialReports.FinancialStatements.FinancialStateReportOptionsModel.ReportOnEnum)this.ReportOnValue);
      }

      set
      {
        this.ReportOnValue = ((int)value);
      }
    }

    public int ReportOnValue
    {
      get
      {
        return this.ReportOptions.ComboBox4;
      }
      set
      {
        if (this.ReportOnValue != value)
        {
          this.PrePropertySet("ReportOnValue", this.ReportOnValue, value);
          try
          {
            this.ReportOptions.ComboBox4 = value;
          }
          finally
          {
            this.PostPropertySet("ReportOnValue", value);
          }
        }
      }
    }

    public CompareTypeEnum CompareType
    {
      get
      {
        return ((CompareTypeEnum)this.CompareTypeValue);
      }
      set
      {
        this.CompareTypeValue = (int)value;
      }
    }

    public int CompareTypeValue
    {
      get
      {
        return this.ReportOptions.ComboBox5;
      }
      set
      {
        if (this.CompareTypeValue != value)
        {
          this.PrePropertySet("CompareTypeValue", this.CompareTypeValue, value);
          try
          {
            this.ReportOptions.ComboBox5 = value;
          }
          finally
          {
            this.PostPropertySet("CompareTypeValue", value);
          }
        }
      }
    }

    public DepartmentsCategory SelectDepts { get { return this.m_selectDepts; } }

    public virtual bool CanShowDepartments
    {
      get
      {
        return CompOther.Instance.UseDepartments;
      }
    }

    public bool ShowDepartments
    {
      // True only when the box is set and the company uses departments. With departments off, the
      // getter reads false even if true is stored.
      get { return (this.ReportOptions.GetCheckBoxOption((int)MP_OPTS.SHOW_DEPT) && CompOther.Instance.UseDepartments); }
      set
      {
        if (this.ShowDepartments != value)
        {
          this.PrePropertySet("ShowDepartments", this.ShowDepartments, value);
          try
          {
            this.ReportOptions.SetCheckBoxOption((int)MP_OPTS.SHOW_DEPT, value);

            // Defaults are applied only when the effective value is true after storing, that is,
            // when turning on while departments are in use. Either way, ShowHideColumns re-runs.
            if (this.ShowDepartments)
              this.SelectDepts.SetDefaultDeptOptions();

            ShowHideColumns();
          }
          finally
          {
            this.PostPropertySet("ShowDepartments", value);
          }
        }
      }
    }

    /// <summary>
    /// max/min limit for report
    /// </summary>
    public MonthYearRangeModel DateRange
    {
      get
      {
        return this.m_dateRange;
      }
    }

    public DateTime? StartDate
    {
      get
      {
        // A reversed range is allowed. When start is later than end, the report starts on day 1 of
        // the end month, and EndDate below ends at the end of the start month. For example, start
        // in month 5 and end in month 2 of one year gives month 2 day 1 through the end of month
        // 5.
        if (SimplyBaseDate.IsLesserEqualTo(DateRange.StartDate, DateRange.EndDate))
          return DateRange.StartDate;
        else
          return ((SimplyBaseDate.SetDay(DateRange.EndDate, 1)));
      }
    }

    public DateTime? EndDate
    {
      get
      {
        if (SimplyBaseDate.IsGreaterEqualTo(DateRange.EndDate, DateRange.StartDate))
          return DateRange.EndDate;
        else
          return ((SimplyBaseDate.SetEndOfMonth(DateRange.StartDate)));
      }
    }

    public BasicList<DateTime?> PeriodsToReport
    {
      get
      {
        // A new list is built on each read. The subclass's FillDatesList decides the periods and
        // their order.
        BasicList<DateTime?> dates = new BasicList<DateTime?>();
        this.FillDatesList(dates, StartDate, EndDate);
        return dates;
      }
    }
    #endregion

    #region protected properties 
    protected override bool HasHistory
    {
      get
      {
        // Consolidated companies report no history. All others do.
        if (VersionFactoryDomain.Instance.IsConsolidatedCompany)
          return false;

        return true;
      }
    }
    protected override bool CanUseFiscalEndAsMaxDate
    {
      get
      {
        return false;
      }
    }
    #endregion

    #region abstract methods 
    public abstract bool AreDatesInReportDateRange();
    protected abstract void FillDatesList(BasicList<DateTime?> dates, DateTime? startDate, DateTime? endDate);
    #endregion

    #region override methods 
    public override void InitAsDefaultTemplate()
    {
      base.InitAsDefaultTemplate();

      this.ReportPeriod = 0;  //to print monthly
      this.PeriodOrder = PeriodOrderEnum.EarliestToLatest;
      this.ReportOn = Simply.Domain.Reports.FinancialReports.FinancialStatements.FinancialStateReportOptionsModel.ReportOnEnum.AmountsOnly;
      this.CompareType = CompareTypeEnum.FirstVsSubsequent;
      this.ShowDepartments = false;

      // The earliest history date is taken from the helper built for year 1000.
      ReportHistoryUtil reportsHistoryUtil = ReportHistoryUtil.CreateInstance(1000);
      // End is set first because the default start is derived from it.
      DateRange.EndDate = SimplyBaseDate.SetEndOfMonth(CompShared.Instance.SessionDate);
      // Example: a session date in month 6 gives an end at the end of month 6 and a start on day 1
      // of month 3. If history begins in month 4, the start moves up to day 1 of month 4.
      DateTime? minToReport = SimplyBaseDate.SetDay(SimplyBaseDate.DecreaseMonths(DateRange.EndDate, 3), 1);
      DateTime? maxOfHistory = SimplyBaseDate.SetDay(reportsHistoryUtil.GetMinDate(), 1);
      minToReport = (SimplyBaseDate.IsLesserThan(minToReport, maxOfHistory)) ? (maxOfHistory) : (minToReport);
      DateRange.StartDate = minToReport;

    }
    #endregion

    #region protected virtual methods 
    public virtual ListItemCollection CreateReportPeriodCollection()
    {
      ListItemCollection coll = new ListItemCollection();
      // Items show "1" to "12" and store 0 to 11, so the stored ReportPeriod is one less than the
      // number shown. The default 0 shows as "1".
      for (int i = 1; i <= 12; i++)
      {
        coll.AddOneDataLine(i.ToString(), i - 1);
      }
      return coll;
    }

    public virtual ListItemCollection CreatePeriodOrderCollection()
    {
      ListItemCollection coll = new ListItemCollection();
      coll.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "MPFROMTYPE1"), (int)PeriodOrderEnum.EarliestToLatest);
      coll.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "MPFROMTYPE2"), (int)PeriodOrderEnum.LatestToEarliest);
      return coll;
    }

    public virtual ListItemCollection CreateCompareTypeCollection()
    {
      ListItemCollection coll = new ListItemCollection();
      coll.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "MPCOMPTYPE1"), (int)CompareTypeEnum.FirstVsSubsequent);
      coll.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "MPCOMPTYPE2"), (int)CompareTypeEnum.EachVsSubsequent);
      return coll;
    }

    public virtual ListItemCollection CreateReportOnCollection()
    {
      ListItemCollection coll = new ListItemCollection();
      coll.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "MPSHOWTYPE1"), (int)Simply.Domain.Reports.FinancialReports.FinancialStatements.FinancialStateReportOptionsModel.ReportOnEnum.AmountsOnly);
      coll.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "MPSHOWTYPE2"), (int)Simply.Domain.Reports.FinancialReports.FinancialStatements.FinancialStateReportOptionsModel.ReportOnEnum.Budgets);
      coll.AddOneDataLine(SimplyLanguage.Instance.GetString("Trial", "MPSHOWTYPE3"), (int)Simply.Domain.Reports.FinancialReports.FinancialStatements.FinancialStateReportOptionsModel.ReportOnEnum.amtsNbdgts);
      return coll;
    }
    #endregion

    #region Helper methods 
    protected void InitializeDates()
    {
      this.m_dateRange = new MonthYearRangeModel(this);
      this.BuildReportTitleDelegate = null;   //so that the report title will not include the dates
      
        DateTime? maxdate = default(DateTime?);
        DateTime? mindate = default(DateTime?);
        // GetMaxMinDates fills both limits by ref. The range's setters then move the minimum to
        // day 1 and the maximum to the end of its month.
        this.GetMaxMinDates(ref maxdate, ref mindate);
       
       //maximal & minimal limit of report
        this.m_dateRange.MinDate = mindate;
        this.m_dateRange.MaxDate = maxdate;
    }
    #endregion

    #region private fields 
    private DepartmentsCategory m_selectDepts; //for report
    private MonthYearRangeModel m_dateRange;
    private bool m_includeLastPeriod;
    #endregion
  }
}
