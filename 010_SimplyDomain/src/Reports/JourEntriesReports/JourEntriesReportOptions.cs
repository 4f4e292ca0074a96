/*
 * Holds the options for a journal entries report. Checkbox choices are stored by ID in
 * ReportOptions, the company in ComboBox1 and the fiscal year, encoded, in ComboBox2, while an
 * owned JourEntriesFiscalData handles the date or journal number range. Which columns and
 * checkboxes apply comes from a JourEntriesReportInfo subclass chosen by RptBookId and Unpaid.
 * Changing FiscalYear resets the company to the all-companies entry, rebuilds the company list and
 * refreshes columns. Changing CompanyId rebuilds the fiscal data's number lists and defaults.
 * Notifying setters act only when the value changes, and they fire PostPropertySet from a finally
 * block.
 */
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.Simply.Common;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.JourEntriesReports;

namespace Simply.Domain.Reports.JourEntriesReports
{
    public class JourEntriesReportOptions : JourEntriesReportOptionsBase
    {
        /// <summary>
        /// Created in every constructor through the virtual CreateJourEntriesFiscalOptions; its
        /// constructor already reads Unpaid and the fiscal year from this object.
        /// </summary>
        private JourEntriesFiscalData m_fiscalData;

        //New Option added Checkbox
        private const int SHOWCORRECTION_CHKID = 1;
        /// <summary>
        /// Each ID selects the stored checkbox flag for one Show* property below, so two properties
        /// given the same ID would overwrite each other's setting.
        /// </summary>
        private const int SHOWPROJALLOC_CHKID = 2;
        private const int SHOWFOREIGNAMT_CHKID = 3;
        private const int SHOWUSER_CHKID = 4;
        private const int SHOWINVPMNT_CHKID = 5;
        private const int SHOWOTHERPMNT_CHKID = 6;
        private const int SHOWCREDITCARDPMNT_CHKID = 7;
        private const int SHOWADDITINFO_CHKID = 8;
        private const int SHOWREMITPMNT_CHKID = 9;

        protected ListItemCollection m_companyList;
        /// <summary>
        /// Built on first use by CreateYearListCollection and null until then, which EnableOKButton
        /// treats as nothing to check.
        /// </summary>
        protected ListItemCollection m_yearList;

        public JourEntriesReportOptions()
        {
            m_fiscalData = CreateJourEntriesFiscalOptions();
            m_companyList = new ListItemCollection();
        }

        /// <summary>
        /// m_unpaid is set before the fiscal data is created, because JourEntriesFiscalData reads
        /// Unpaid in its constructor to decide whether to use cash history dates.
        /// </summary>
        public JourEntriesReportOptions(bool unpaid)
        {
            m_unpaid = unpaid;
            m_fiscalData = CreateJourEntriesFiscalOptions();
            m_companyList = new ListItemCollection();
        }

        /// <summary>
        /// Runs the parameterless constructor first, then creates the fiscal data again after
        /// RptBookId has been assigned, so this instance is constructed with the book id in place.
        /// </summary>
        public JourEntriesReportOptions(SIMPLY_BOOK_ID rptBookId): this()
        {
            this.RptBookId = rptBookId;
            m_fiscalData = CreateJourEntriesFiscalOptions();
        }

        public JourEntriesFiscalData FiscalData
        {
            get { return m_fiscalData; }
        }

        /// <summary>
        /// Module, JourType and IncludeAllModules come straight from the report info chosen for
        /// this book.
        /// </summary>
        public short Module
        {
            get { return JourEntriesInfo.Module;}
        }
        public short JourType
        {
            get { return JourEntriesInfo.JourType; }
        }
        public bool IncludeAllModules
        {
            get { return JourEntriesInfo.IncludeAllModules; }
        }
        public string JournalDispString
        {
            get { return TerminologyBridge.Create().JourEntriesReportJournalDisplayString; }
        }

        //CompanyID
        public int CompanyId
        {
            get { return ReportOptions.ComboBox1; }
            // Company 0 is the all-companies entry that InitCompanyList adds. Selecting a
            // different company rebuilds the fiscal data's journal number lists and resets start
            // and finish to their defaults.
            set
            {
                if (CompanyId != value)
                {
                    PrePropertySet("CompanyId", CompanyId, value);
                    try
                    {
                        ReportOptions.ComboBox1 = value;
                        FiscalData.InitDataListsForCompChange();
                    }
                    finally
                    {
                        PostPropertySet("CompanyId", value);
                    }
                }
            }
        }
        /// <summary>
        /// Refilled by InitCompanyList whenever FiscalYear changes.
        /// </summary>
        [DependsOn("FiscalYear")]
        public ListItemCollection CompanyList
        {
            get { return m_companyList; }
        }

        //Checkbox Options
        public bool DispUserChkBox
        {
            get { return JourEntriesInfo.DispUserChkBox; }

        }
        /// <summary>
        /// Shown only when the report info allows it and at least one project record exists.
        /// </summary>
        public virtual bool DispProjAllocChkBox
        {
            get { return JourEntriesInfo.DispProjAllocChkBox && ProjectListRecMgr.Instance.Count > 0; }
        }
        public bool DispAdditionalInfoChkBox
        {
            get { return JourEntriesInfo.DispAdditionalInfoChkBox; }
        }
        public bool DispShowForeignAmtChkBox
        {
            get { return JourEntriesInfo.DispShowForeignAmtChkBox; }
        }
        public bool DispInvPmntChkBox
        {
            get { return JourEntriesInfo.DispInvPmntChkBox; }
        }
        public bool DispCreditCardPmntChkBox
        {
            get { return JourEntriesInfo.DispCreditCardPmntChkBox; }
        }
        public bool DispOtherPmntChkBox
        {
            get { return JourEntriesInfo.DispOtherPmntChkBox; }
        }
        public bool DispRemitPmntChkBox
        {
            get { return JourEntriesInfo.DispRemitPmntChkBox; }
        }
        public bool DispCorrectChkBox
        {
            get { return JourEntriesInfo.DispCorrectChkBox; }
        }
        public bool DispOnlyAftYrEndChkBox
        {
            get { return JourEntriesInfo.DispOnlyAftYrEndChkBox; }
        }

        /// <summary>
        /// Returns false when Info is not a JourEntriesReportInfo.
        /// </summary>
        public bool DispAcctNumColumn
        {
            get { return JourEntriesInfo != null && JourEntriesInfo.DispAcctNumColumn; }
        }

        //Fiscal Year
        public int FiscalYear
        {
            // ComboBox2 index 0 maps to year 1000, index 1 to 1001, and any higher index n to n -
            // 1. For example, index 5 reads as 4, and the setter stores 4 back as 5.
            get 
            {
                if (ReportOptions.ComboBox2 == 0)
                    return 1000;
                else if (ReportOptions.ComboBox2 == 1)
                    return 1001;
                else
                    return ReportOptions.ComboBox2 - 1;
            }
            set 
            {
                if (FiscalYear != value)
                {
                    PrePropertySet("FiscalYear", FiscalYear, value);
                    try
                    {
                        if (value == 1000)
                        {
                            ReportOptions.ComboBox2 = 0;
                        }
                        else if (value == 1001)
                        {
                            ReportOptions.ComboBox2 = 1;
                        }
                        else
                        {
                            ReportOptions.ComboBox2 = value + 1;
                        }
                        // Company 0 is always present in the rebuilt list, so resetting to it
                        // keeps the selection valid for the new year. If the company actually
                        // changes, its setter rebuilds the fiscal data lists.
                        CompanyId = 0;
                        InitCompanyList();
                        ShowHideColumns();
                    }
                    finally
                    {
                        PostPropertySet("FiscalYear", value);
                    }
                }
            }
        }
        /// <summary>
        /// Project allocation can be enabled only for fiscal years 1000 and 1001.
        /// </summary>
        [DependsOn("FiscalYear")]
        public bool EnableProjAllocChkBox
        {
            get
            {
                bool b = FiscalData.FiscalYear == 1000 || FiscalData.FiscalYear == 1001;
                return b;
            }
        }

        //Check Box Setting
        public bool ShowCorrections
        {
            // JourEntriesFiscalData also writes this when the after-year-end filter changes,
            // saving and restoring the previous value.
            get { return ReportOptions.GetCheckBoxOption(SHOWCORRECTION_CHKID); }
            set 
            {
                if (ShowCorrections != value)
                {
                    PrePropertySet("ShowCorrections", ShowCorrections, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(SHOWCORRECTION_CHKID, value);
                    }
                    finally
                    {
                        PostPropertySet("ShowCorrections", value);
                    }
                }
            }
        }

        [DependsOn("FiscalYear")]
        public bool ShowProjectAlloc //SHOWPROJALLOC_CHKID
        {
            // Reading the flag while the checkbox is disabled clears the stored value, so a choice
            // saved under an allowed year does not carry over; the result is also ANDed with the
            // enable test.
            get 
            {
                if (!EnableProjAllocChkBox)
                {
                    ReportOptions.SetCheckBoxOption(SHOWPROJALLOC_CHKID,false);
                }
                return ReportOptions.GetCheckBoxOption(SHOWPROJALLOC_CHKID) && EnableProjAllocChkBox; 
            }
            set 
            {
                if (ShowProjectAlloc != value)
                {
                    PrePropertySet("ShowProjectAlloc", ShowProjectAlloc, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(SHOWPROJALLOC_CHKID, value);
                    }
                    finally
                    {
                        PostPropertySet("ShowProjectAlloc", value);
                        // Columns are refreshed after the notification, inside finally, so they
                        // follow the checkbox even if storing it throws.
                        ShowHideColumns();
                    }
                }
            }
        }

        public bool ShowForeignAmt //SHOWFOREIGNAMT_CHKID
        {
            get { return ReportOptions.GetCheckBoxOption(SHOWFOREIGNAMT_CHKID); }
            set 
            {
                if (ShowForeignAmt != value)
                {
                    PrePropertySet("ShowForeignAmt", ShowForeignAmt, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(SHOWFOREIGNAMT_CHKID, value);
                    }
                    finally
                    {
                        PostPropertySet("ShowForeignAmt", value);
                        ShowHideColumns();
                    }
                }
            }
        }

        public bool ShowUser//SHOWUSER_CHKID
        {
            get 
            {
                return ReportOptions.GetCheckBoxOption(SHOWUSER_CHKID);
            }
            set
            {
                if (ShowUser != value)
                {
                    PrePropertySet("ShowUser", ShowUser, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(SHOWUSER_CHKID, value);
                    }
                    finally
                    {
                        PostPropertySet("ShowUser", value);
                    }
                }
            }
        }

        public bool ShowInvPmnt//SHOWINVPMNT_CHKID
        {
            get { return ReportOptions.GetCheckBoxOption(SHOWINVPMNT_CHKID); }
            set 
            {
                if (ShowInvPmnt != value)
                {
                    PrePropertySet("ShowInvPmnt", ShowInvPmnt, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(SHOWINVPMNT_CHKID, value);
                    }
                    finally
                    {
                        PostPropertySet("ShowInvPmnt", value);
                    }
                }
            }
        }

        public bool ShowAdditionalInfo//SHOWADDITINFO_CHKID
        {
            get { return ReportOptions.GetCheckBoxOption(SHOWADDITINFO_CHKID); }
            set 
            {
                if (ShowAdditionalInfo != value)
                {
                    PrePropertySet("ShowAdditionalInfo", ShowAdditionalInfo, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(SHOWADDITINFO_CHKID, value);
                    }
                    finally
                    {
                        PostPropertySet("ShowAdditionalInfo", value);
                    }
                }
            }
        }

        public bool ShowCreditCardPmnt//SHOWCREDITCARDPMNT_CHKID
        {
            get { return ReportOptions.GetCheckBoxOption(SHOWCREDITCARDPMNT_CHKID); }
            set 
            {
                if (ShowCreditCardPmnt != value)
                {
                    PrePropertySet("ShowCreditCardPmnt", ShowCreditCardPmnt, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(SHOWCREDITCARDPMNT_CHKID, value);
                    }
                    finally
                    {
                        PostPropertySet("ShowCreditCardPmnt", value);
                    }
                }
            }
        }

        public bool ShowOtherPmnt//SHOWOTHERPMNT_CHKID
        {
            get { return ReportOptions.GetCheckBoxOption(SHOWOTHERPMNT_CHKID); }
            set 
            {
                if (ShowOtherPmnt != value)
                {
                    PrePropertySet("ShowOtherPmnt", ShowOtherPmnt, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(SHOWOTHERPMNT_CHKID, value);
                    }
                    finally
                    {
                        PostPropertySet("ShowOtherPmnt", value);
                    }
                }
            }
        }

        public bool ShowRemittancePmnt//SHOWREMITPMNT_CHKID
        {
            get { return ReportOptions.GetCheckBoxOption(SHOWREMITPMNT_CHKID); }
            set 
            {
                if (ShowRemittancePmnt != value)
                {
                    PrePropertySet("ShowRemittancePmnt", ShowRemittancePmnt, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(SHOWREMITPMNT_CHKID, value);
                    }
                    finally
                    {
                        PostPropertySet("ShowRemittancePmnt", value);
                    }
                }
            }
        }

        public bool HasOnlyOneYearOfData
        {
            // True when CompOther.Instance.HaveLYFiscal is false; EnableOKButton then skips the
            // year check.
            get { return !CompOther.Instance.HaveLYFiscal; }
        }

        /// <summary>
        /// Passed to FiscYearModel.GetSelectionList when the year list is built; subclasses may
        /// override it.
        /// </summary>
        protected virtual bool HasHistory
        {
            get { return true; }
        }

        /// <summary>
        /// Null when Info is null or is of another type.
        /// </summary>
        private JourEntriesReportInfo JourEntriesInfo
        {
            get { return Info as JourEntriesReportInfo; }
        }

        #region Implementation
        public override void InitAsDefaultTemplate()
        {
            // Company 0 selects all companies, and the display checkboxes start off.
            base.InitAsDefaultTemplate();
            //default value if have no history
            CompanyId = 0;

            //Check Box
            ShowCorrections = false;
            ShowProjectAlloc = false;
            ShowForeignAmt = false;
            ShowUser = false;
            ShowAdditionalInfo = false;

            //check true if it's a payments journal
            ShowInvPmnt = (m_rptBookId == SIMPLY_BOOK_ID.ReportJourEntriesPayments);
            ShowOtherPmnt = (m_rptBookId == SIMPLY_BOOK_ID.ReportJourEntriesPayments);
            ShowCreditCardPmnt = (m_rptBookId == SIMPLY_BOOK_ID.ReportJourEntriesPayments);
            ShowRemittancePmnt = (m_rptBookId == SIMPLY_BOOK_ID.ReportJourEntriesPayments);

            //Fiscal Data
            FiscalData.ShowOnlyAftYrEndEntry = false;
            // The fiscal defaults run after the after-year-end filter has been cleared, and they
            // switch the range back to journal date mode.
            FiscalData.InitAsDefaultTemplate();
        }

        /// <summary>
        /// The list is built once and cached in m_yearList; later calls return the same instance.
        /// </summary>
        public virtual ListItemCollection CreateYearListCollection()
        {
            if (m_yearList == null)
            {
                m_yearList = FiscYearModel.GetSelectionList(HasHistory);
            }
            return m_yearList;
        }

        /// <summary>
        /// Picks the report info subclass from the book id, choosing between the two unpaid types
        /// only when Unpaid is set. ReportJourEntriesProjMgr, ReportJourEntriesWhseMgr and any id
        /// not listed leave info null.
        /// </summary>
        protected override ReportInfo CreateDefaultReportInfo()
        {
            JourEntriesReportInfo info = null;
            if (!Unpaid)
            {
                switch (m_rptBookId)
                {
                    case SIMPLY_BOOK_ID.ReportJourEntriesAll:
                        info = new JourEntriesAllReportInfo(this);
                        break;
                    case SIMPLY_BOOK_ID.ReportJourEntriesGeneral:
                        info = new JourEntriesGeneralReportInfo(this);
                        break;
                    case SIMPLY_BOOK_ID.ReportJourEntriesPurchases:
                        info = new JourEntriesPurchasesReportInfo(this);
                        break;
                    case SIMPLY_BOOK_ID.ReportJourEntriesSales:
                        info = new JourEntriesSalesReportInfo(this);
                        break;
                    case SIMPLY_BOOK_ID.ReportJourEntriesPayroll:
                        info = new JourEntriesPayrollReportInfo(this);
                        break;
                    case SIMPLY_BOOK_ID.ReportJourEntriesInventAssembly:
                        info = new JourEntriesItemAssemblyReportInfo(this);
                        break;
                    case SIMPLY_BOOK_ID.ReportJourEntriesAcctRec:
                        info = new JourEntriesAcctRecReportInfo(this);
                        break;
                    case SIMPLY_BOOK_ID.ReportJourEntriesPayments:
                        info = new JourEntriesPaymentsReportInfo(this);
                        break;
                    case SIMPLY_BOOK_ID.ReportJourEntriesReceipts:
                        info = new JourEntriesReceiptsReportInfo(this);
                        break;
                    case SIMPLY_BOOK_ID.ReportJourEntriesProjMgr:
                    case SIMPLY_BOOK_ID.ReportJourEntriesWhseMgr:
                        break;
                    case SIMPLY_BOOK_ID.ReportJourEntriesInventAdj:
                        info = new JourEntriesInventAdjReportInfo(this);
                        break;
                    case SIMPLY_BOOK_ID.ReportJourEntriesDepositSlips:
                        info = new JourEntriesDepositSlipReportInfo(this);
                        break;
                }
            }
            else 
            {
                switch (m_rptBookId)
                {
                    case SIMPLY_BOOK_ID.UnpaidEntriesPurchases:
                        info = new UnpaidEntriesPurchasesReportInfo(this);
                        break;

                    case SIMPLY_BOOK_ID.UnpaidEntriesSales:
                        info = new UnpaidEntriesSalesReportInfo(this);
                        break;
                }
            }
            return info;
        }

        protected override int CreateReportTypeID()
        {
            // Delegates to the chosen report info.
            return JourEntriesInfo.CreateReportTypeID();
        }

        /// <summary>
        /// A virtual factory, so a subclass can supply its own JourEntriesFiscalData. It is called
        /// from the constructors, which means it runs before any subclass constructor body.
        /// </summary>
        protected virtual JourEntriesFiscalData CreateJourEntriesFiscalOptions()
        {
            return new JourEntriesFiscalData(this);
        }

        protected void InitCompanyList()
        {
            // Loads per-company journal number data for the year. The list then starts with the
            // all-companies entry, id 0, followed by each company whose Id matches a CompId in
            // that data; companies without matching rows are left out.
            MaxMinJEntNumOfCompRptDataList lstJourEntries = new MaxMinJEntNumOfCompRptDataList();
            lstJourEntries.Load(m_fiscalData.FiscalYear);

            m_companyList.ListCollection.Clear();
            CompanyList allCompany = new CompanyList();
            allCompany.LoadAll();

            m_companyList.AddOneDataLine(SimplyLanguage.Instance.GetString("Curjent", "COMPANY_ALL"), 0);
            foreach (Company comp in allCompany)
            {
                foreach (MaxMinJEntNumOfCompRptData data in lstJourEntries)
                {
                    if (data.CompId == comp.Id)
                    {
                        m_companyList.AddOneDataLine(comp.CompName, comp.Id);
                    }
                }
            }
        }

        public override bool EnableOKButton
        {
            get 
            {
                // With a single year of data, or no year list built yet, OK is always allowed;
                // otherwise the fiscal data's year must be one of the listed years.
                if (this.HasOnlyOneYearOfData || m_yearList == null)
                {
                    return true;
                }
                else
                {
                    return m_yearList.FindById(FiscalData.FiscalYear) != null;
                }
            }
        }
        #endregion
    }
}
