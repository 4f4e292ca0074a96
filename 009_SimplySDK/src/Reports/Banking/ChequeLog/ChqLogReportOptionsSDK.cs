/*
 * Wraps a ChequeLogOptionsModel so callers can read and change the cheque log report's date range
 * and bank account using display strings and 1-based positions. The constructor installs the
 * model, and the other members reach it through the ChqLogReportOptions cast of the inherited
 * ReportOptions. Date setters replace DateRange's StartDateUI or EndDateUI with the value that
 * ChangeDateString or ChangeDate returns. The chosen account is stored as an item ID in
 * AccountInternalID and is turned back into text by scanning ListModel.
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
namespace SimplySDK.Reports.Banking.ChequeLog
{
    public class ChqLogReportOptionsSDK : ReportOptionsSDK
    {
        public ChqLogReportOptionsSDK()
        {
            // Installs the model that every other member reads, so the typed property below can
            // cast it.
            SetReportOptionsModel(new ChequeLogOptionsModel());
        }

        // ********************************************************************
        //                    Framework internal
        // ********************************************************************

        protected ChequeLogOptionsModel ChqLogReportOptions
        {
            get
            {
                // The as cast yields null if ReportOptions holds any other type, so the members
                // below would then fail on their first member access.
                return ReportOptions as ChequeLogOptionsModel;
            }
        }


        // ********************************************************************
        //                    start and finish date
        // ********************************************************************


        public string GetStartDate()
        {
            return ChqLogReportOptions.DateRange.StartDateUI.DateString;
        }

        public string GetFinishDate()
        {
            return ChqLogReportOptions.DateRange.EndDateUI.DateString;
        }

        public string[] GetStartDates()
        {
            // Helpers.GetDates turns the nullable date list into strings, and element 0 of the
            // result corresponds to SelectStartDateAtNdx(1).
            return Helpers.GetDates(ChqLogReportOptions.DateRange.StartDatesList.ToArray());
        }

        public string[] GetFinishDates()
        {
            return Helpers.GetDates(ChqLogReportOptions.DateRange.EndDatesList.ToArray());
        }

        public void SetStartDate(string startDate)
        {
            ChqLogReportOptions.DateRange.StartDateUI = ChqLogReportOptions.DateRange.StartDateUI.ChangeDateString(startDate);
        }

        /// <summary>
        /// The parameter is named startDate, but its value goes into EndDateUI.
        /// </summary>
        public void SetFinishDate(string startDate)
        {
            ChqLogReportOptions.DateRange.EndDateUI = ChqLogReportOptions.DateRange.EndDateUI.ChangeDateString(startDate);
        }

        public void SelectStartDateAtNdx(int index)
        {
            BasicList<DateTime?> list = ChqLogReportOptions.DateRange.StartDatesList;
            // Positions are 1-based, so index 1 picks list[0]; the list holds DateTime? values, so
            // ChangeDate may receive null.
            ChqLogReportOptions.DateRange.StartDateUI = ChqLogReportOptions.DateRange.StartDateUI.ChangeDate(list[index - 1]);
        }

        public void SelectFinishDateAtNdx(int index)
        {
            BasicList<DateTime?> list = ChqLogReportOptions.DateRange.EndDatesList;
            ChqLogReportOptions.DateRange.EndDateUI = ChqLogReportOptions.DateRange.EndDateUI.ChangeDate(list[index - 1]);
 
        }

        // ********************************************************************
        //                    Account
        // ********************************************************************

        public int GetNumberOfBankAccountsAvailable()
        {
            return ChqLogReportOptions.ListModel.ListCollection.Count;
        }

        public string SetBankAccount(string account)
        {
            IListItem accountItem = ChqLogReportOptions.ListModel.FindItemByDisplayString(account);
            // A display string with no match leaves AccountInternalID as it was, and the returned
            // text then shows the unchanged account, or an empty string if none is set.
            if (accountItem != null)
            {
                ChqLogReportOptions.AccountInternalID = accountItem.ID;
            }
            return GetBankAccount();
        }

        public string GetBankAccount()
        {
            // Linear scan that matches AccountInternalID against each item's ID and falls back to
            // an empty string when no item carries that ID.
            foreach (IListItem accountItem in ChqLogReportOptions.ListModel.ListCollection)
            {
                if (accountItem.ID == ChqLogReportOptions.AccountInternalID)
                {
                    return accountItem.DisplayString;
                }
            }
            return "";
        }

        public string GetBankAccountAtNdx(int index)
        {
            foreach (IListItem accountItem in ChqLogReportOptions.ListModel.ListCollection)
            {
                // Returns the first item whose position, as FindNdxByDisplayString reports it,
                // equals index - 1, so index 1 asks for position 0; when no reported position
                // matches, the result is an empty string.
                if (ChqLogReportOptions.ListModel.FindNdxByDisplayString(accountItem) == index-1)
                {
                    return accountItem.DisplayString;
                }
            }
            return "";
        }

        // ********************************************************************
        //                    OK button status
        // ********************************************************************

        public bool IsOKEnabled()
        {
            return ChqLogReportOptions.EnableOKButton;
        }
    }
}
