using System;

using Simply.Domain.Reports.Support;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using OptionModel = Simply.Framework.Domain.Reports.ReportOptionsModel;
 	
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
 	/// <summary>
 	/// Shared date range and permission logic for the financial statement option models.
 	/// </summary>
 	public abstract class FinancialStateReportOptionsModelBase : OptionModel
    {
        #region Constructor
		public FinancialStateReportOptionsModelBase()
            : base()
		{
		}

        #endregion
        #region Read-only Logic Properties
        
        /// <summary>
        /// indicating if the company has data for last year
        /// </summary>
        protected virtual bool HasLastYear
        {
            get { return CompOther.Instance.HaveLYFiscal; }
        }

        /// <summary>
        /// Indicate if the company has data for earlier years
        /// </summary>
        protected virtual bool HasHistory
        {
            get { return true; }
        }

        protected virtual bool CanUseFiscalEndAsMaxDate
        {
            get { return true; }
        }

        protected virtual bool CanUseFiscalStartAsMinDate
        {
            get { return false; }
        }

        #endregion

        #region Obsolete Methods

        /// <summary>
        /// Judges the permissions to visit the UI.
        /// </summary>
        /// <returns></returns>
        public override bool CanDisplayReportOptions()
        {
            // Report permission is checked through the version-specific validation util on every
            // call.
            if (!VersionFactoryDomain.Instance.CreateReportValidationUtil().CanDisplayFinancialStatements())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the options, which are inputted by the end user.
        /// </summary>
        /// <returns></returns>
        public override bool ValidateOptions()
        {
            // Permission is checked again at validation, before the base checks run.
            if (!VersionFactoryDomain.Instance.CreateReportValidationUtil().CanDisplayFinancialStatements())
            {
                return false;
            }

            return base.ValidateOptions();
        }

        #endregion

        /// <summary>
        /// This method determines the eligible start dates and places them in a list
        /// </summary>
        /// <param name="dates">output parameter containing the list</param>
        /// <param name="startDate">Indicate which parameter to use start of data or yearstart dates</param>
        protected virtual void FillDateList(BasicList<DateTime?> dates, bool startDate)
        {
            // The list is rebuilt from scratch on each call.
            dates.Clear();

            dates.Add(Company.Instance.FiscalStart);
            dates.Add(CompShared.Instance.SessionDate);

            // The latest transaction date is added only when it differs from the session date, to
            // avoid a duplicate.
            if (!SimplyBaseDate.IsEqualTo(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate))
            {
                dates.Add(CompShared.Instance.DateLatestTrans);
            }

            if (!HasLastYear)
            {
                // With no last-year data, the earliest date is the fiscal start or the conversion
                // date.
                dates.Add(CanUseFiscalStartAsMinDate ? Company.Instance.FiscalStart : Company.Instance.ConversionDate);
            }
            else
            {
                var yearsList = new HistFiscalYearList();
                yearsList.Load();

                //if it does not have history data.
                if ((yearsList.Count == 0) || (!HasHistory))
                {
                    dates.Add(CanUseFiscalStartAsMinDate ? Company.Instance.FiscalStartLY : Company.Instance.CDateLY);
                }
                else if (HasHistory)
                {
                    FiscYearDatesRptDataList fiscalList = new FiscYearDatesRptDataList();
                    // This loads as many fiscal years as the history list holds; entry 0 gives the
                    // earliest date.
                    fiscalList.Load(yearsList.Count);

                    // If no fiscal year dates come back, no earliest date is added.
                    if (fiscalList.Count != 0)
                    {
                        dates.Add(CanUseFiscalStartAsMinDate ? fiscalList[0].SDate : fiscalList[0].CDate);
                    }
                }
            }
        }

        /// <summary>
        /// gets the dates for the current DateRange options processing.
        /// This is only applicable when not showing departments - otherwise uses the department enabled dates.
        /// </summary>
        /// <param name="maxDate"></param>
        /// <param name="minDate"></param>
        protected virtual void GetMaxMinDates(ref DateTime? maxDate, ref DateTime? minDate)
        {
            // The fiscal end is the maximum only in shared mode; otherwise the later of the latest
            // transaction and the session date is used.
            if (CanUseFiscalEndAsMaxDate && SimplySystem.Instance.SharedMode)
            {
                maxDate = Company.Instance.FiscalEnd;
            }
            else
            {
                maxDate = CompShared.Instance.GetLatestOfTransOrSession();
            }

            if (!HasLastYear)
            {
                minDate = CanUseFiscalStartAsMinDate ? Company.Instance.FiscalStart : Company.Instance.ConversionDate;
            }
            else
            {
                var yearsList = new HistFiscalYearList();
                yearsList.Load();

                //if it does not have history data.
                if ((yearsList.Count == 0) || (!HasHistory))
                {
                    minDate = CanUseFiscalStartAsMinDate ? Company.Instance.FiscalStartLY : Company.Instance.CDateLY;
                }
                else if (HasHistory)
                {
                    FiscYearDatesRptDataList fiscalList = new FiscYearDatesRptDataList();
                    fiscalList.Load(yearsList.Count);

                    // If the fiscal list is empty, minDate keeps the value the caller passed in.
                    if (fiscalList.Count != 0)
                    {
                        minDate = CanUseFiscalStartAsMinDate ? fiscalList[0].SDate : fiscalList[0].CDate;
                    }
                }
            }
        }
    }
}
