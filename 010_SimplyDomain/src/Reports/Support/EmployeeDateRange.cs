/*
 * Date range for employee reports. Its limits and pick lists come from the company fiscal start,
 * conversion date, session date and current calendar year. The constructor calls the virtual
 * InitializeDateRange, so an override runs before the subclass constructor body. Options not yet
 * saved (ReportOptionsID <= 0) default to fiscal start through session date.
 */
using System;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.Support
{
    public class EmployeeDateRange : ReportDateRange
    {
        #region Constructors
        public EmployeeDateRange(ReportOptionsModel option)
            : base(option)
        {
            InitializeDateRange();
        }

        #endregion Constructors

        #region Protected Methods
        protected virtual void InitializeDateRange()
        {
            // Goes back 2 years from fiscal start when ACEmpDet > 1 and a last-year fiscal exists,
            // and 1 year otherwise.
            MinDate = SimplyBaseDate.DecreaseYears(Company.Instance.FiscalStart, 
                ((CompOther.Instance.ACEmpDet > 1) && CompOther.Instance.HaveLYFiscal) ? 2 : 1);
            MaxDate = new DateTime(CompOther.Instance.CurrentCalendarYear, 12, 31);
            FillStartDates();
            FillEndDates();
            if (OptionsModel.ReportOptions.ReportOptionsID <= 0)
            {
                StartDate = Company.Instance.FiscalStart;
                EndDate = CompShared.Instance.SessionDate;
            }
        }
        protected void FillStartDates()
        {
            StartDatesList.Clear();
            StartDatesList.Add(MinDate);
            StartDatesList.Add(Company.Instance.FiscalStart);
            // The conversion date is added only when it differs from fiscal start, which avoids a
            // duplicate entry.
            if (!Company.Instance.FiscalStart.Equals(Company.Instance.ConversionDate))
            {
                StartDatesList.Add(Company.Instance.ConversionDate);
            }
            StartDatesList.Add(CompShared.Instance.SessionDate);
        }
        /// <summary>
        /// Unlike the start list, this list is not checked for duplicate dates.
        /// </summary>
        protected void FillEndDates()
        {
            EndDatesList.Clear();
            EndDatesList.Add(MinDate);
            EndDatesList.Add(Company.Instance.ConversionDate);
            EndDatesList.Add(CompShared.Instance.SessionDate);
            EndDatesList.Add(MaxDate);
        }
        #endregion Protected Methods
    }
}
