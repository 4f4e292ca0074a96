/*
 * Builds the fiscal date range for remittance reports, limited to the current calendar year or the
 * one before it. The chosen year is stored in the option data's RadioBtn2 field as 1 (this year)
 * or 0 (last year), and IsThisYear maps a bool onto those two values. InitAsDefaultTemplate
 * selects this year, fills the start and end date lists from MinDate and MaxDate, and then sets
 * StartDate and EndDate. In shared mode the shared company record is loaded before any dates are
 * read, so the session and latest-transaction dates used below come from that load.
 */
using System;

using Simply.Framework.Domain.Reports;

using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Simply;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
    public class RemittanceReportFiscalDateRange : Support.FiscalDateRange
    {
        public RemittanceReportFiscalDateRange(ReportOptionsModel option) : base(option)
        {
        }

        /// <summary>
        /// Reading compares the stored year with 1; setting false stores 0, which selects last
        /// year.
        /// </summary>
        public bool IsThisYear
        {
            get { return FiscalYear == ThisFiscalYear; }
            set 
            { 
                FiscalYear = value ? ThisFiscalYear : LastFiscalYear; 
            }
        }

        public override void InitAsDefaultTemplate()
        {
            FiscalYearInReportData = ThisFiscalYear;
            InitDateListsForFiscalYear();
            InitDatesForFiscalYear(); 
        }

        /// <summary>
        /// These are the values kept in the option data, not calendar years: 1 means the current
        /// year and 0 the previous one.
        /// </summary>
        protected override int ThisFiscalYear 
        {
            get { return 1; }
        }

        protected override int LastFiscalYear 
        {
            get { return 0; }
        }

        protected override int FiscalYearInReportData
        {
            get { return OptionData.RadioBtn2; }
            set { OptionData.RadioBtn2 = (Int16)value; }
        }

        protected override void InitDateListsForFiscalYear()
        {
            if (SimplySystem.Instance.SharedMode)
                Sage.Simply.Domain.Entities.CompShared.Instance.Load();

            MinDate = GetMinDate();
            MaxDate = GetMaxDate();

            FillStartDates(StartDatesList);
            FillEndDates(EndDatesList);
        }

        protected override void InitDatesForFiscalYear()
        {
            // For the current year the range runs from 1 January to the session date. For the
            // previous year it covers the whole calendar year: with CurrentCalendarYear Y it runs
            // from Y-1 January 1 to Y-1 December 31.
            StartDate = (IsCurrentYear ? 
                new DateTime(Sage.Simply.Domain.Entities.CompOther.Instance.CurrentCalendarYear, 1, 1) :
                new DateTime(Sage.Simply.Domain.Entities.CompOther.Instance.CurrentCalendarYear - 1, 1, 1));
            EndDate = (IsCurrentYear ? 
                Sage.Simply.Domain.Entities.CompShared.Instance.SessionDate : 
                new DateTime(Sage.Simply.Domain.Entities.CompOther.Instance.CurrentCalendarYear - 1, 12, 31));
            
            SetCLAsCUSTOM();
        }

        protected virtual DateTime? GetMinDate()
        {
            if (IsCurrentYear)
            {
                return new DateTime(Sage.Simply.Domain.Entities.CompOther.Instance.CurrentCalendarYear, 1, 1);
            }
            else
            {
                return new DateTime(Sage.Simply.Domain.Entities.CompOther.Instance.CurrentCalendarYear - 1, 1, 1);
            }
        }

        /// <summary>
        /// For last year the result is always 31 December of the previous year. For this year it is
        /// the earlier of 31 December and a cutoff. In shared mode the cutoff is the company's
        /// fiscal end; otherwise it is the later of the latest transaction date and the session
        /// date.
        /// </summary>
        protected virtual DateTime? GetMaxDate()
        {
            int year = Sage.Simply.Domain.Entities.CompOther.Instance.CurrentCalendarYear;
            if (IsCurrentYear)
            {
                DateTime? fiscEndOrLatestTrans = new DateTime();
                if (SimplySystem.Instance.SharedMode)
                    fiscEndOrLatestTrans = Sage.Simply.Domain.Entities.Company.Instance.FiscalEnd;
                else
                    fiscEndOrLatestTrans = SimplyBaseDate.MaxOf(
                        Sage.Simply.Domain.Entities.CompShared.Instance.DateLatestTrans,
                        Sage.Simply.Domain.Entities.CompShared.Instance.SessionDate);

                // Caps the cutoff at year end. For example, if the latest transaction falls in
                // January of year Y+1, MaxDate is still 31 December of year Y.
                return SimplyBaseDate.MinOf(new DateTime(year, 12, 31), fiscEndOrLatestTrans);
            }
            else
            {
                return new DateTime(year - 1, 12, 31);
            }
        }

        /// <summary>
        /// Starts with MinDate, then adds the session date (current year only) and MaxDate, each
        /// only if it is not already present. If the session date equals MaxDate, the list has two
        /// entries instead of three.
        /// </summary>
        protected virtual void FillStartDates(Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<DateTime?> dates)
        {
            dates.Clear();
            dates.Add(MinDate);
            if (IsCurrentYear && !dates.Contains(Sage.Simply.Domain.Entities.CompShared.Instance.SessionDate))
            {
                dates.Add(Sage.Simply.Domain.Entities.CompShared.Instance.SessionDate);
            }
            if (!dates.Contains(MaxDate))
            {
                dates.Add(MaxDate);
            }
        }

        /// <summary>
        /// Builds the same entries as FillStartDates, so the start and end pickers offer identical
        /// choices.
        /// </summary>
        protected virtual void FillEndDates(Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<DateTime?> dates)
        {
            dates.Clear();
            dates.Add(MinDate);
            if (IsCurrentYear && !dates.Contains(Sage.Simply.Domain.Entities.CompShared.Instance.SessionDate))
            {
                dates.Add(Sage.Simply.Domain.Entities.CompShared.Instance.SessionDate);
            }
            if (!dates.Contains(MaxDate))
            {
                dates.Add(MaxDate);
            }
        }
    }
}
