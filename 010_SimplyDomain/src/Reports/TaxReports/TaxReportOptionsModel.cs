/*
 * Holds the settings for the tax report: the date range, the chosen tax authorities, and six
 * check-box flags. The flags have no fields of their own; they are read and written in
 * ReportOptions under numbers taken from a private enum. The constructor has to build and
 * initialise the date range before wrapping it in the common-language date, and it passes itself
 * to the tax authority category. The summary or detail choice decides which report info object is
 * created. The OK button is enabled only when the selections can produce a report.
 */
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using System;

namespace Simply.Domain.Reports.TaxReports
{
    public class TaxReportOptionsModel : OptionsModelSummaryDetail
    {
        #region Check Boxes

        /// <summary>
        /// Each value is the check-box number passed to GetCheckBoxOption and SetCheckBoxOption.
        /// Purchase through non-taxable take 1 to 5 in sequence, the tax code breakdown is pinned
        /// to 7, and 6 is not assigned here.
        /// </summary>
        private enum TaxReportChkboxNum
        {
            RT_TAX_PURCHASE = 1,
            RT_TAX_SALE,
            RT_TAX_TAXABLE,
            RT_TAX_EXEMPT,
            RT_TAX_NONTAXABLE,
            RT_TAX_TAXCODE = 7,
        }

        #endregion Check Boxes

        #region Private Member Variables

        private ReportDateRange m_dateRange;
        private CommonLanguageDate m_commonLangDate;
        private TaxCategory m_taxCat;

        #endregion Private Member Variables 

        #region Constructors

        /// <summary>
        /// Order matters: m_dateRange is set up by InitTaxDateRange before CommonLanguageDate
        /// receives it, so the wrapper sees the initialised range.
        /// </summary>
        public TaxReportOptionsModel()
        {
            m_dateRange = new ReportDateRange(this);
            InitTaxDateRange(m_dateRange);
            m_commonLangDate = new CommonLanguageDate(m_dateRange);
            m_taxCat = new TaxCategory(this);
        }

        #endregion Constructors  

        #region Properties

        public ReportDateRange DateRange
        {
            get { return m_dateRange; }
            set { m_dateRange = value; }
        }

        public override CommonLanguageDate CommonLanguage
        {
            get { return m_commonLangDate; }
        }

        public TaxCategory TaxCat
        {
            get { return m_taxCat; }
            set { m_taxCat = value; } 
        }

        public override string ReportOptionsTitle
        {
            get
            { 
                return SimplyLanguage.Instance.GetString("Intl", "INTEXPNAME"); 
            }
        }

        #region Checkbox Properties

        /// <summary>
        /// Like the other flags below, this stores nothing locally; the value lives in
        /// ReportOptions under RT_TAX_SALE, which is 2.
        /// </summary>
        public bool ShowSales
        {
            get
            {
                return ReportOptions.GetCheckBoxOption((int)TaxReportChkboxNum.RT_TAX_SALE); 
            }
            set
            {
                ReportOptions.SetCheckBoxOption((int)TaxReportChkboxNum.RT_TAX_SALE, value);
            }
        }

        public bool ShowPurchase
        {
            get
            {
                return ReportOptions.GetCheckBoxOption((int)TaxReportChkboxNum.RT_TAX_PURCHASE); 
            }
            set
            {
                ReportOptions.SetCheckBoxOption((int)TaxReportChkboxNum.RT_TAX_PURCHASE, value);
            }
        }

        public bool ShowTaxable
        {
            get
            {
                return ReportOptions.GetCheckBoxOption((int)TaxReportChkboxNum.RT_TAX_TAXABLE);
            }
            set
            {
                ReportOptions.SetCheckBoxOption((int)TaxReportChkboxNum.RT_TAX_TAXABLE, value);
            }
        }

        public bool ShowExempt
        {
            get
            {
                return ReportOptions.GetCheckBoxOption((int)TaxReportChkboxNum.RT_TAX_EXEMPT);
            }
            set
            {
                ReportOptions.SetCheckBoxOption((int)TaxReportChkboxNum.RT_TAX_EXEMPT, value);
            }
        }

        public bool ShowNontaxable
        {
            get
            {
                return ReportOptions.GetCheckBoxOption((int)TaxReportChkboxNum.RT_TAX_NONTAXABLE);
            }
            set
            {
                ReportOptions.SetCheckBoxOption((int)TaxReportChkboxNum.RT_TAX_NONTAXABLE, value);
            }
        }

        /// <summary>
        /// The summary builder reads this flag to pick the rate column label, to add a grouping by
        /// rate and to raise the detail indent.
        /// </summary>
        public bool ShowBreakdownsByTaxCode
        {
            get
            {
                return ReportOptions.GetCheckBoxOption((int)TaxReportChkboxNum.RT_TAX_TAXCODE);
            }
            set
            {
                ReportOptions.SetCheckBoxOption((int)TaxReportChkboxNum.RT_TAX_TAXCODE, value);
            }
        }

        #endregion Checkbox Properties

        #endregion Properties

        #region Methods

        #region Simple Methods

        protected override ReportInfo CreateSummaryReportInfo()
        {
            return new TaxSummaryReportInfo(this);
        }

        protected override ReportInfo CreateDetailReportInfo()
        {
            return new TaxDetailReportInfo(this);
        }

        /// <summary>
        /// Returns a fixed report type ID, the same for every instance.
        /// </summary>
        protected override int CreateReportTypeID()
        {
            return 257;
        }  

        #endregion Simple Methods

        #region Shared Methods

        /// <summary>
        /// The base defaults are applied first, so the values set below take precedence. The result
        /// is every authority selected, sales, purchases, taxable, exempt and non-taxable all on,
        /// the tax code breakdown off, and landscape layout.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            TaxCat.SelectAll(); // Sets the Text on the datachooser button
            
            ShowSales = true;
            ShowPurchase = true;
            ShowTaxable = true;
            ShowExempt = true;
            ShowNontaxable = true;
            ShowBreakdownsByTaxCode = false;

            CommonLanguage.DateRangeID = 7;

            SetLandScapeAsDefault();
        }

        /// <summary>
        /// Returns true only when all three conditions hold. Example: one authority selected, only
        /// sales checked, only exempt checked gives true. With no authority selected it gives false
        /// whatever the flags are.
        /// </summary>
        public override bool EnableOKButton
        {
            get 
            {
                if(TaxCat.SelectedItemIdList.Count > 0)
                {
                    if(ShowSales || ShowPurchase)
                    {
                        return (ShowTaxable || ShowExempt || ShowNontaxable);
                    }
                }

                return false;
            }
        }
        #endregion Shared Methods

        #region Private Methods

        /// <summary>
        /// Sets the allowed date bounds and the preset start and end dates for the report. In
        /// shared mode the maximum is the fiscal end. Otherwise it is whichever is later, the
        /// latest transaction date or the session date.
        /// </summary>
        private void InitTaxDateRange(ReportDateRange dateRange)
        {
            dateRange.MinDate = SimplyBaseDate.NEWBDATE;
            // Set the max date depending on if it's a client versus FMO.
            dateRange.MaxDate = SimplySystem.Instance.SharedMode ? Company.Instance.FiscalEnd :
                SimplyBaseDate.MaxOf(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate);

            dateRange.StartDatesList.Add(SimplyBaseDate.NEWBDATE);
            dateRange.EndDatesList.Add(SimplyBaseDate.NEWBDATE);

            // The Contains checks keep coinciding dates from being listed twice. Example: if the
            // conversion date equals the session date, it is added to each list only once.
            if(!dateRange.StartDatesList.Contains(Company.Instance.ConversionDate))
                dateRange.StartDatesList.Add(Company.Instance.ConversionDate);
            if(!dateRange.EndDatesList.Contains(Company.Instance.ConversionDate))
                dateRange.EndDatesList.Add(Company.Instance.ConversionDate);
            if(!dateRange.StartDatesList.Contains(CompShared.Instance.SessionDate))
                dateRange.StartDatesList.Add(CompShared.Instance.SessionDate);
            if(!dateRange.EndDatesList.Contains(CompShared.Instance.SessionDate))
                dateRange.EndDatesList.Add(CompShared.Instance.SessionDate);
            if (!dateRange.StartDatesList.Contains(CompShared.Instance.DateLatestTrans))
                dateRange.StartDatesList.Add(CompShared.Instance.DateLatestTrans);
            if (!dateRange.EndDatesList.Contains(CompShared.Instance.DateLatestTrans))
                dateRange.EndDatesList.Add(CompShared.Instance.DateLatestTrans);

            // The lists are sorted after seeding, so the presets come out in ascending date order
            // whatever order they were added in.
            dateRange.StartDatesList.Sort();
            dateRange.EndDatesList.Sort();

            // The default range is a single day: the current session date.
            dateRange.StartDate = CompShared.Instance.SessionDate;
            dateRange.EndDate = CompShared.Instance.SessionDate;

            dateRange.ClearDatePickerString();
        }

        #endregion Private Methods

        #endregion Methods
    }
}
