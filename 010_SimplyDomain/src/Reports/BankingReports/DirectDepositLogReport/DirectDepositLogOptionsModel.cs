/*
 * Holds the direct deposit log options, mainly a report date range, and serves as the base for the
 * cheque log options. The range is built lazily on the first read of DateRange, with its choice
 * lists and bounds taken from the company and session dates. InitAsDefaultTemplate then sets the
 * current fiscal year as the default range, clamps it to those bounds and selects landscape.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using System;

namespace Simply.Domain.Reports.BankingReports.DirectDepositLogReport
{
  public class DirectDepositLogOptionsModel : ReportOptionsModel
  {
    private ReportDateRange m_dateRange;

    public ReportDateRange DateRange
    {
      get
      {
        // m_dateRange stays null until DateRange is read for the first time.
        if (this.m_dateRange == null)
          this.InitDateRange();
        return this.m_dateRange;
      }
    }

    public override string ReportOptionsTitle
    {
      get => SimplyLanguage.Instance.GetString("ElecTran", "EFT_DIRECT_DEPOSIT_LOG_RES");
    }

    protected override int CreateReportTypeID() => 346;

    public override void InitAsDefaultTemplate()
    {
      base.InitAsDefaultTemplate();
      ThisFiscCalYearRange fiscCalYearRange = new ThisFiscCalYearRange();
      // The DateRange receiver on the left is evaluated before the right side, which creates
      // m_dateRange before the field is read directly. Example: a fiscal year starting before the
      // conversion date starts at the conversion date instead, and one ending after the latest
      // transaction or session date ends at that date.
      this.DateRange.StartDate = !SimplyBaseDate.IsLesserThan(fiscCalYearRange.StartDate, this.m_dateRange.MinDate) ? fiscCalYearRange.StartDate : this.m_dateRange.MinDate;
      this.DateRange.EndDate = !SimplyBaseDate.IsGreaterThan(fiscCalYearRange.EndDate, this.m_dateRange.MaxDate) ? fiscCalYearRange.EndDate : this.m_dateRange.MaxDate;
      this.SetLandScapeAsDefault();
    }

    protected override ReportInfo CreateDefaultReportInfo()
    {
      return new DirectDepositLogReportInfo(this);
    }

    private void InitDateRange()
    {
      this.m_dateRange = new ReportDateRange(this);
      this.FillDatesList(this.m_dateRange.StartDatesList);
      this.FillDatesList(this.m_dateRange.EndDatesList);
      // The bounds run from the company conversion date to the later of the latest transaction and
      // session dates.
      this.m_dateRange.MinDate = Company.Instance.ConversionDate;
      this.m_dateRange.MaxDate = CompShared.Instance.GetLatestOfTransOrSession();
    }

    private void FillDatesList(BasicList<DateTime?> dateList)
    {
      dateList.Clear();
      dateList.Add(Company.Instance.ConversionDate);
      dateList.Add(CompShared.Instance.SessionDate);
      // The latest transaction date is added only when it is later than the session date, so the
      // list holds two or three entries.
      if (!SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate))
        return;
      dateList.Add(CompShared.Instance.DateLatestTrans);
    }
  }
}
