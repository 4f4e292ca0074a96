/*
 * Drives balance sheet report options the way the options dialog would, by reading and writing a
 * balance sheet options model that the constructor creates and the base class stores. Every
 * accessor goes through the BalanceSheetReportOptions cast, so the stored model must be a
 * BalanceSheetReportOptionsModel, and the exchange rate wrapper also needs the Pro model. The
 * boolean setters write only when the model's matching permission flag allows it. Index-based
 * selectors take 1-based positions and convert them to the model's 0-based values. Date controls
 * change by assigning the result of ChangeDate or ChangeDateString back to AsAtDateUI.
 */
using System;
using Simply.Domain.Reports;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain;
using Simply.Domain.Reports.FinancialReports;
using Simply.Domain.Reports.Support;
using SimplySDK.Reports.Support;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;

namespace SimplySDK.Reports.Financial.BalanceSheet
{
    public class BalanceSheetReportOptionsSDK : ReportOptionsSDK
    {

        public BalanceSheetReportOptionsSDK()
        {
            // The base class keeps this model as ReportOptions, and every member below reads it
            // back through a cast, so nothing here works before this call.
            SetReportOptionsModel(VersionFactoryDomain.Instance.CreateBalanceSheetReportOptionsModel());
        }

        /// <summary>
        /// The "as" cast yields null if the stored model is not a balance sheet model, and any
        /// member that then dereferences it throws.
        /// </summary>
        protected BalanceSheetReportOptionsModel BalanceSheetReportOptions
        {
            get
            {
                return ReportOptions as BalanceSheetReportOptionsModel;
            }
        }

        public FinancialCurrencyExchRateSDK ExchangeRates
        {
            get
            {
                // Only the Pro model carries exchange rates, so other models yield null. Each call
                // builds a new wrapper around the same ExchangeRatesModel.
                BalanceSheetReportOptionsModelPro balSheet = ReportOptions as BalanceSheetReportOptionsModelPro;
                if (balSheet != null)
                {
                    return new FinancialCurrencyExchRateSDK(balSheet.ExchangeRatesModel);
                }

                return null;
            }
        }

        public bool ShowNotes
        {
            get
            {
                return this.BalanceSheetReportOptions.ShowNotes;
            }
            // When CanShowNotes is false the assignment is dropped without an error, so callers
            // should read the property back to see what took effect. The next three setters follow
            // the same pattern, each with its own flag.
            set
            {
                if (this.BalanceSheetReportOptions.CanShowNotes)
                {
                    this.BalanceSheetReportOptions.ShowNotes = value;
                }
            }
        }
        public bool ShowDepartments
        {
            get
            {
                return this.BalanceSheetReportOptions.ShowDepartments;
            }
            set
            {
                if (this.BalanceSheetReportOptions.CanShowDepartments)
                {
                    this.BalanceSheetReportOptions.ShowDepartments = value;
                }
            }
        }
        public bool Comparative
        {
            get
            {
                return this.BalanceSheetReportOptions.Comparative;
            }
            set
            {
                if (this.BalanceSheetReportOptions.UseComparativeCheckbox)
                {
                    this.BalanceSheetReportOptions.Comparative = value;
                }
            }
        }

        public bool RevalueForeignAccts
        {
            get
            {
                return this.BalanceSheetReportOptions.RevalueCurrencies;
            }
            set
            {
                if (this.BalanceSheetReportOptions.CanRevalueCurrencies)
                {
                    this.BalanceSheetReportOptions.RevalueCurrencies = value;
                }
            }
        }

        public bool hasFooterCutomization
        {
            get
            {
                return this.BalanceSheetReportOptions.HasFooterCustomization;
            }
        }


        /// <summary>
        /// Takes a 1-based position: index 2 stores ReportTypeValue 1, while 0 or a negative index
        /// leaves the type unchanged.
        /// </summary>
        public void SelectReportTypeByNdx(int index)
        {
            if (index > 0)
            {
                this.BalanceSheetReportOptions.ReportTypeValue = index- 1;
            }
        }

        public void SelectReportTypeByName(string rptType)
        {
         
                // Lowercasing makes the match case-insensitive, so "Comparative Balance Sheet"
                // selects 1. Any other text leaves the type as it was, and a null name throws
                // here.
                string typeLower = rptType.ToLower();
                switch (typeLower)
                {
                    case "balance sheet":
                        this.BalanceSheetReportOptions.ReportTypeValue = 0;
                        break;
                    case "comparative balance sheet":
                        this.BalanceSheetReportOptions.ReportTypeValue = 1;
                        break;

                }
        }

        public bool IsNormal()
        {
            return this.BalanceSheetReportOptions.IsNormal;
        }
        public bool IsComparative()
        {
            return this.BalanceSheetReportOptions.Comparative;
        }

        public bool IsReportTypeSelected(int index)
        {
         
            // Uses the same 1-based mapping as SelectReportTypeByNdx, so an index of 0 or less is
            // never reported as selected.
            if (index > 0 && this.BalanceSheetReportOptions.ReportTypeValue == index - 1)
            {
                return true;
            }

            return false;
        }

        public bool IsOKEnabled()
        {
            return this.BalanceSheetReportOptions.EnableOKButton;
        }


        public SelectDepartmentsSDK ClickSelectDepartments()
        {
            // Returns null while departments are hidden; otherwise it returns a fresh wrapper over
            // the model's department category.
            if (this.ShowDepartments)
            {
                return new SelectDepartmentsSDK(this.BalanceSheetReportOptions.SelectDepts);
            }
            else
                return null;
        }

        public bool SelectCurrentYear()
        {
            // A fixed code is written into the fiscal year option, and the result comes from the
            // model's own IsCurrentYear, so it shows whether the model counts the selection as
            // current.
            this.BalanceSheetReportOptions.FiscalYearOptions.FiscalYear = 1000;

            return this.IsCurrentFiscalYear();
        }
        public bool SelectPreviousYear()
        {
            // With only one year of data the option is left alone and false is returned.
            if (!this.BalanceSheetReportOptions.HasOnlyOneYearOfData)
            {
                this.BalanceSheetReportOptions.FiscalYearOptions.FiscalYear = 1001;
                return this.IsPreviousFiscalYear();
            }
            else
            {
                return false;
            }
        }
        public bool IsCurrentFiscalYear()
        {
            return this.BalanceSheetReportOptions.FiscalYearOptions.IsCurrentYear;
        }
        public bool IsPreviousFiscalYear()
        {
            // Previous means only "not current"; there is no separate flag for it.
            return !this.BalanceSheetReportOptions.FiscalYearOptions.IsCurrentYear;
        }

        public void SelectCommonLanguageDateByName(string name)
        {
            // The list is rebuilt on every call. A name must match a display string exactly, case
            // included, and the first match wins. An unmatched name leaves DateRangeID unchanged.
            ListItemCollection commonLanguage = this.BalanceSheetReportOptions.CommonLanguage.CreateCommonLanguageList();
            IBasicList list = commonLanguage.ListCollection;
            foreach (IListItem number in list)
            {
                if (number.DisplayString == name)
                {
                    this.BalanceSheetReportOptions.CommonLanguage.DateRangeID = number.ID;
                    break;
                }
            }
        }

        public void SelectAsAtDateAtNdx(int index)
        {
            BasicList<Nullable<DateTime>> archiveDateList = this.BalanceSheetReportOptions.FiscalAsAtDate.AsAtDatesList;
            // Index is 1-based, so index 1 picks element 0 of AsAtDatesList. The two comparative
            // date selectors below use the same mapping on their own lists.
            this.BalanceSheetReportOptions.FiscalAsAtDate.AsAtDateUI = this.BalanceSheetReportOptions.FiscalAsAtDate.AsAtDateUI.ChangeDate(archiveDateList[index - 1]);
        }

        public void SetAsAtDate(string asAtDate)
        {
            // The date text goes to ChangeDateString, and whatever that returns replaces the
            // current as-at date value.
            this.BalanceSheetReportOptions.FiscalAsAtDate.AsAtDateUI = this.BalanceSheetReportOptions.FiscalAsAtDate.AsAtDateUI.ChangeDateString(asAtDate);
        }

        public string GetCommonLanguageDate()
        {
            // Works in reverse of SelectCommonLanguageDateByName: it finds the display string for
            // the stored ID, or returns an empty string when no list item has that ID.
            int dateRangeID = this.BalanceSheetReportOptions.CommonLanguage.DateRangeID;
            ListItemCollection commonLanguage = this.BalanceSheetReportOptions.CommonLanguage.CreateCommonLanguageList();

            IBasicList list = commonLanguage.ListCollection;
            foreach (IListItem ndx in list)
            {
                if (ndx.ID == dateRangeID)
                {
                    return ndx.DisplayString;
                }
            }

            return "";
        }

        public string GetAsAtDate()
        {
            return this.BalanceSheetReportOptions.FiscalAsAtDate.AsAtDateUI.DateString;
        }
        public String[] GetAsAtDates()
        {
            // Each archived date is formatted by Helpers.GetDates, so every entry must hold a
            // value.
            return Helpers.GetDates(this.BalanceSheetReportOptions.FiscalAsAtDate.AsAtDatesList.ToArray());
        }

        public void SelectFirstComparativeDateAtNdx(int index)
        {
            BasicList<Nullable<DateTime>> archiveDateList = this.BalanceSheetReportOptions.FirstComparativeDate.AsAtDatesList;
            this.BalanceSheetReportOptions.FirstComparativeDate.AsAtDateUI = this.BalanceSheetReportOptions.FirstComparativeDate.AsAtDateUI.ChangeDate(archiveDateList[index - 1]);
        }

        public void SelectSecondComparativeDateAtNdx(int index)
        {
            BasicList<Nullable<DateTime>> archiveDateList = this.BalanceSheetReportOptions.SecondComparativeDate.AsAtDatesList;
            this.BalanceSheetReportOptions.SecondComparativeDate.AsAtDateUI = this.BalanceSheetReportOptions.SecondComparativeDate.AsAtDateUI.ChangeDate(archiveDateList[index - 1]);
        }

        public void SetFirstComparativeDate(String newDate)
        {
            this.BalanceSheetReportOptions.FirstComparativeDate.AsAtDateUI = this.BalanceSheetReportOptions.FirstComparativeDate.AsAtDateUI.ChangeDateString(newDate);
        }
        public void SetSecondComparativeDate(String newDate)
        {
            this.BalanceSheetReportOptions.SecondComparativeDate.AsAtDateUI = this.BalanceSheetReportOptions.SecondComparativeDate.AsAtDateUI.ChangeDateString(newDate);
        }
        public String GetFirstComparativeDate()
        {
            return this.BalanceSheetReportOptions.FirstComparativeDate.AsAtDateUI.DateString;
        }
        public String GetSecondComparativeDate()
        {
            return this.BalanceSheetReportOptions.SecondComparativeDate.AsAtDateUI.DateString;
        }
    }
}
