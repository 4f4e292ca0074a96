/*
 * Exposes the direct deposit log report's date range to callers as strings and 1-based list
 * positions, over a DirectDepositLogOptionsModel that the constructor installs. Members reach the
 * model through the DirDepLogReportOptions cast, and setters swap StartDateUI or EndDateUI for
 * what ChangeDateString or ChangeDate returns. IsOKEnabled reads the model's EnableOKButton flag.
 * Unlike the cheque log options, it has no account selection.
 */
using System;
using Simply.Domain.Reports.BankingReports.ChequeLogReport;
using Simply.Domain.Reports.BankingReports.DirectDepositLogReport;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using SimplySDK.Reports.Support;
using Simply.Framework.Domain.Reports;
namespace SimplySDK.Reports.Banking.DirectDepositLog
{
    public class DirDepLogReportOptionsSDK : ReportOptionsSDK
    {
        public DirDepLogReportOptionsSDK()
        {
            SetReportOptionsModel(new DirectDepositLogOptionsModel());
        }

        // ********************************************************************
        //                    Framework internal
        // ********************************************************************

        protected DirectDepositLogOptionsModel DirDepLogReportOptions
        {
            get
            {
                // Returns null if ReportOptions is not a DirectDepositLogOptionsModel, and every
                // member below then fails on access.
                return ReportOptions as DirectDepositLogOptionsModel;
            }
        }

        // ********************************************************************
        //                    start and finish date
        // ********************************************************************


        public string GetStartDate()
        {
            return DirDepLogReportOptions.DateRange.StartDateUI.DateString;
        }

        public string GetFinishDate()
        {
            return DirDepLogReportOptions.DateRange.EndDateUI.DateString;
        }

        public string[] GetStartDates()
        {
            // Helpers.GetDates turns the nullable date list into strings, and element 0
            // corresponds to SelectStartDateAtNdx(1).
            return Helpers.GetDates(DirDepLogReportOptions.DateRange.StartDatesList.ToArray());
        }

        public string[] GetFinishDates()
        {
            return Helpers.GetDates(DirDepLogReportOptions.DateRange.EndDatesList.ToArray());
        }

        public void SetStartDate(string startDate)
        {
            DirDepLogReportOptions.DateRange.StartDateUI = DirDepLogReportOptions.DateRange.StartDateUI.ChangeDateString(startDate);
        }

        /// <summary>
        /// Despite the startDate parameter name, the value updates EndDateUI.
        /// </summary>
        public void SetFinishDate(string startDate)
        {
            DirDepLogReportOptions.DateRange.EndDateUI = DirDepLogReportOptions.DateRange.EndDateUI.ChangeDateString(startDate);
        }

        public void SelectStartDateAtNdx(int index)
        {
            BasicList<DateTime?> list = DirDepLogReportOptions.DateRange.StartDatesList;
            // The index is 1-based, so index 3 selects list[2]; because the list holds DateTime?
            // values, ChangeDate may receive null.
            DirDepLogReportOptions.DateRange.StartDateUI = DirDepLogReportOptions.DateRange.StartDateUI.ChangeDate(list[index - 1]);
        }

        public void SelectFinishDateAtNdx(int index)
        {
            BasicList<DateTime?> list = DirDepLogReportOptions.DateRange.EndDatesList;
            // Same 1-based rule for the end-date list, whose chosen entry replaces EndDateUI.
            DirDepLogReportOptions.DateRange.EndDateUI = DirDepLogReportOptions.DateRange.EndDateUI.ChangeDate(list[index - 1]);

        }

        // ********************************************************************
        //                    OK button status
        // ********************************************************************

        public bool IsOKEnabled()
        {
            return DirDepLogReportOptions.EnableOKButton;
        }
    }
}
