/*
 * Builds the date range choices for project reports. The constructor reloads shared company data
 * in shared mode, sets MinDate and MaxDate, and then fills the start and end date lists; that
 * order matters because both lists begin with MinDate. Each list gathers company dates such as
 * conversion dates, the last fiscal year end, the session date and the latest transaction date,
 * skipping nulls and duplicates. The default template then spans the fiscal start to the session
 * date.
 */
using System;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataAccess.Custom;

namespace Simply.Domain.Reports.Support
{
    public class ProjectDateRange : ReportDateRange
    {
        /// <summary>
        /// The virtual InitializeDateRange is called from the constructor, so a subclass override
        /// runs before the subclass's own constructor body.
        /// </summary>
        public ProjectDateRange(ReportOptionsModel option) : base(option)
        {
            InitializeDateRange();
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            // The default range runs from the fiscal start to the current session date.
            this.StartDate = Company.Instance.FiscalStart;
            this.EndDate = CompShared.Instance.SessionDate;
        }

        protected virtual void InitializeDateRange()
        {
            // CompShared is refreshed first so the dates read from it below are current.
            if (SimplySystem.Instance.SharedMode)
            {
                CompShared.Instance.Load();
            }
            // MinDate has to be set before the lists are filled, because both lists start with it.
            MinDate = GetMinDate();
            MaxDate = GetMaxDate();
            FillStartDates();
            FillEndDates();
        }

        protected virtual DateTime? GetMinDate()
        {
            // With a last-year fiscal record, the earliest date is the earliest project date when
            // the project detail feature is shown and such a date exists, otherwise CDateLY.
            // Without a last-year record, it is ConversionDate.
            if (CompOther.Instance.HaveLYFiscal)
            {
                if (VersionFactoryDomain.Instance.ShowProjectDetailFeature())
                {
                    DateTime? earliestProjDate = ProjectRptDataService.GetEarliestProjDate();
                    return (earliestProjDate == null) ? Company.Instance.CDateLY : earliestProjDate;
                }
                else
                {
                    return Company.Instance.CDateLY;
                }
            }
            return Company.Instance.ConversionDate;
        }

        protected virtual DateTime? GetMaxDate()
        {
            // In shared mode the latest date is the fiscal year end. Otherwise it is the later of
            // the latest transaction date and the session date, so a transaction dated three days
            // after the session date wins.
            if (SimplySystem.Instance.SharedMode)
            {
                return Company.Instance.FiscalEnd;
            }
            return SimplyBaseDate.MaxOf(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate);
        }

        protected virtual void FillStartDates()
        {
            // The list is cleared first so repeated calls rebuild it instead of appending to it.
            StartDatesList.Clear();

            // MinDate is added without a null or duplicate check. Every later date is checked with
            // Contains, so each one appears only once.
            StartDatesList.Add(MinDate);

            //conversion date (last year, if have)
            if (Company.Instance.CDateLY != null)
                if (!StartDatesList.Contains(Company.Instance.CDateLY))
                    StartDatesList.Add(Company.Instance.CDateLY);

            if (CompShared.Instance.UDateLY != null)
                if (!StartDatesList.Contains(CompShared.Instance.UDateLY))
                    StartDatesList.Add(CompShared.Instance.UDateLY);

            // Last year's fiscal end is offered only when both dates exist and it falls after
            // UDateLY.
            if (Company.Instance.FiscalEndLY != null && CompShared.Instance.UDateLY != null)
                if (Company.Instance.FiscalEndLY > CompShared.Instance.UDateLY)
                    if (!StartDatesList.Contains(Company.Instance.FiscalEndLY))
                        StartDatesList.Add(Company.Instance.FiscalEndLY);

            if (!StartDatesList.Contains(Company.Instance.ConversionDate))
                StartDatesList.Add(Company.Instance.ConversionDate);

            if (!StartDatesList.Contains(CompShared.Instance.SessionDate))
                StartDatesList.Add(CompShared.Instance.SessionDate);

            // The latest transaction date is offered only when it lies after the session date.
            if (CompShared.Instance.DateLatestTrans > CompShared.Instance.SessionDate)
                if (!StartDatesList.Contains(CompShared.Instance.DateLatestTrans))
                    StartDatesList.Add(CompShared.Instance.DateLatestTrans);

            // The fiscal end is offered only in shared mode, which matches MaxDate in that mode.
            if (SimplySystem.Instance.SharedMode)
                if (!StartDatesList.Contains(Company.Instance.FiscalEnd))
                    StartDatesList.Add(Company.Instance.FiscalEnd);
        }

        protected virtual void FillEndDates()
        {
            // This builds the same candidate dates, in the same order, as FillStartDates. Keep the
            // two methods in step when changing either one.
            EndDatesList.Clear();

            EndDatesList.Add(MinDate);

            //conversion date (last year, if have)
            if (Company.Instance.CDateLY != null)
                if (!EndDatesList.Contains(Company.Instance.CDateLY))
                    EndDatesList.Add(Company.Instance.CDateLY);

            if (CompShared.Instance.UDateLY != null)
                if (!EndDatesList.Contains(CompShared.Instance.UDateLY))
                    EndDatesList.Add(CompShared.Instance.UDateLY);

            if (Company.Instance.FiscalEndLY != null && CompShared.Instance.UDateLY != null)
                if (Company.Instance.FiscalEndLY > CompShared.Instance.UDateLY)
                    if (!EndDatesList.Contains(Company.Instance.FiscalEndLY))
                        EndDatesList.Add(Company.Instance.FiscalEndLY);

            if (!EndDatesList.Contains(Company.Instance.ConversionDate))
                EndDatesList.Add(Company.Instance.ConversionDate);

            if (!EndDatesList.Contains(CompShared.Instance.SessionDate))
                EndDatesList.Add(CompShared.Instance.SessionDate);

            if (CompShared.Instance.DateLatestTrans > CompShared.Instance.SessionDate)
                if (!EndDatesList.Contains(CompShared.Instance.DateLatestTrans))
                    EndDatesList.Add(CompShared.Instance.DateLatestTrans);

            if (SimplySystem.Instance.SharedMode)
                if (!EndDatesList.Contains(Company.Instance.FiscalEnd))
                    EndDatesList.Add(Company.Instance.FiscalEnd);
        }
    }
}
