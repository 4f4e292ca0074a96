/*
 * A SimplyBaseDate variant that formats dates through DateFormatNewCompany and reports errors
 * through the new-company alert instance. GetDate parses DateString with ValidDate, checks that
 * the result lies between earliest and latest, and only then assigns Date. A failure at either
 * step raises a stop alert and returns false, leaving Date unchanged.
 */
using Simply.Domain;
using Simply.Domain.Utility;
using System;

namespace Sage.Simply.Domain.Entities.Support
{
    public class SimplyNewCompanyDate : SimplyBaseDate
    {
        #region Constructors

        public SimplyNewCompanyDate(DateTime? date, DateTime? start, DateTime? end) : 
            base(date, start, end)
        {
        }

        public SimplyNewCompanyDate()
        {
        }

        public SimplyNewCompanyDate(DateTime? date) : base(date)
        {
        }

        #endregion

        #region Clone
        public override object Clone()
        {
            // Clone builds an empty instance and lets CopyTo fill it, so the copy keeps this
            // subclass type.
            SimplyNewCompanyDate SimplyNewCompanyDate = new SimplyNewCompanyDate();
            CopyTo(SimplyNewCompanyDate);

            return SimplyNewCompanyDate;
        }
        #endregion

        #region UpdateDate
        public override string GetDateString(DateTime? date)
        {
            return new DateFormatNewCompany().FormatDate(date);
        }

        public override bool GetDate(string dateType, DateTime? earliest, DateTime? latest)
        {
            // result starts as MinValue, and ValidDate replaces it with the parsed value.
            DateTime? result = new DateTime?(DateTime.MinValue);
            if (!ValidDate(DateString, dateType, ref result))
                return false;

            // When parsing yields no value, the range check is skipped and Date is set to null.
            if (result.HasValue &&
               (!IsGreaterEqualTo(result, earliest) ||
               !IsLesserEqualTo(result, latest)))
            {
                DateFormatNewCompany df = new DateFormatNewCompany();
                string message = SimplyLanguage.Instance.GetString("Alert",  "ALRTWRDATE");
                // The alert text receives dateType and both bounds, formatted in the same style.
                message = string.Format(message, dateType, df.FormatDate(earliest), df.FormatDate(latest));
                SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.WrongFentryDlgText, message));
                return false;
            }
            // we've passed all the tests, so set our internal date members
            Date = result;
            return true;
        }
        #endregion

        private bool ValidDate(string dateString, string dateType, ref DateTime? date)
        {
            bool valid = false;
            date = DateFormatNewCompany.IsValidDate(dateString, ref valid);

            // Empty text passes; only non-empty text that fails to parse or yields no value is
            // rejected.
            if ((0 != dateString.Length) && (!valid || !date.HasValue))
            {
                string message = SimplyLanguage.Instance.GetString("Alert",  "ALRTBADDATE");
                message = string.Format(message, dateType);
                SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.WrongFentryDlgText, message, (int)FormHelp.BadWarningDate));
                return false;
            }
            return true;
        }
    }
}
