using System;
using System.Text;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Reports.InventoryReports.Transactions;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.InventoryReports.Synopsis
{
    /// <summary>
    /// Represents the Options Model used in the Inventory Synopsis
    /// </summary>
    public abstract class InvtSynopStatRptOptions : OptionsModelSummaryDetail, IInvtSelectFromWithLocUnit
    {
        #region Constructor
        
        /// <summary>
        /// Constructor
        /// </summary>
        public InvtSynopStatRptOptions()
        {
            // The selection is built with this subclass's CanSelectServices, so that abstract
            // property must not depend on state set up later in the subclass constructor.
            m_invtSelectFromWithLocUnit = new InvtSelectFromWithLocUnit(this, CanSelectServices);
            m_reportOnAsAt = new ReportOnAsAt(this);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Index of the show location check box.
        /// </summary>
        public abstract int ShowLocationCheckBoxIndx
        {
            get;
        }

        /// <summary>
        /// Value to set the inventory type radiobtn group to.
        /// </summary>
        public abstract short InventoryTypeRdBtn
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether services can be selected.
        /// </summary>
        protected abstract bool CanSelectServices
        {
            get;
        }

        /// <summary>
        /// CommonLanguage is null if the DateRange isn't an option, otherwise it
        /// holds the CommonLanguage that should be displayed.
        /// </summary>
        public override CommonLanguageDate CommonLanguage
        {
            get
            {
                // A date-range caption is supplied only for the "as at date" mode; otherwise null
                // means no date option is offered.
                if(RptOnAsAt.AsAtSelection == (int)AsAtSelectionType.DateAsAt) {
                    return RptOnAsAt.CommonLanguageDate;
                }
                return null;
            }
        }


        /// <summary>
        /// Returns an object that contains values for adjusting units of measure on an inventory item
        /// </summary>
        public ReportOnAsAt RptOnAsAt
        {
            get { return m_reportOnAsAt; }
        }

        /// <summary>
        /// Value to set the By radiobtn group to.
        /// </summary>
        public virtual short AsAtRadtioBtn
        {
            get { return ReportOptions.RadioBtn3; }
            set { ReportOptions.RadioBtn3 = value; }
        }

        /// <summary>
        /// Gets the include inactive chk id.
        /// </summary>
        /// <value>The include inactive chk id.</value>
        public virtual int IncludeInactiveChkId
        {
            get { return 1; }
        }

        /// <summary>
        /// Value to set the By radiobtn group to.
        /// </summary>
        public virtual short GroupByLocationRdBtn
        {
            get { return ReportOptions.RadioBtn4; }
            set
            {
                ReportOptions.RadioBtn4 = value;
                // Grouping by location changes the row layout, so the columns are re-evaluated.
                ShowHideColumns();
            }
        }

        /// <summary>
        /// Gets or sets the inv unit rd btn.
        /// </summary>
        /// <value>The inv unit rd btn.</value>
        public virtual short ReportQuantitiesInUnit
        {
            get { return InventoryHelper.InvtRadioBtnToInvUnit(ReportOptions.RadioBtn2); }
            set { ReportOptions.RadioBtn2 = InventoryHelper.InvtUnitToInvtRadioBtn(value); }
        }

        public override bool EnableOKButton
        {
            get
            {
                // An invalid inventory selection blocks OK before the base checks run; the builder
                // also relies on this to return empty data.
                if(!InventoryHelper.EnableOk(InvtSelectWithLocUnit)) {
                    return false;
                }
                return base.EnableOKButton;
            }
        }

        /// <summary>
        /// InvtSelectFrom options
        /// </summary>
        public InvtSelectFromWithLocUnit InvtSelectWithLocUnit
        {
            get { return m_invtSelectFromWithLocUnit; }
        }

        /// <summary>
        /// InvtSelectFrom options
        /// </summary>
        public InvtSelectFrom InventorySelect
        {
            get { return m_invtSelectFromWithLocUnit; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is summary to save.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is summary to save; otherwise, <c>false</c>.
        /// </value>
        protected override bool IsSummaryToSave
        {
            get
            {
                // "Summary to save" is stored as the as-at mode: true means DateAsAt and false
                // means Today.
                return m_reportOnAsAt.AsAtSelection == (int)AsAtSelectionType.DateAsAt;
            }
            set
            {
                if(value) {
                    m_reportOnAsAt.AsAtSelection = (int)AsAtSelectionType.DateAsAt;
                } else {
                    m_reportOnAsAt.AsAtSelection = (int)AsAtSelectionType.Today;
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Initialize the options model based on Default Settings.
        /// @LPS:INV_SYNOP_TEMPLATE
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            
            InvtSelectWithLocUnit.Initialize();
            // The default selection is every stock item in every category, with location info off
            // and quantities reported in unit 1.
            InventorySelect.InventoryType = (short)InventSelectRdBtnOptions.Stock;
            InventorySelect.ItemCategory.SelectAll();
            InvtSelectWithLocUnit.ShowLocationInfo = false;
            InvtSelectWithLocUnit.ReportQuantitiesInUnit = 1;

            RptOnAsAt.AsAtSelection = (int)AsAtSelectionType.DateAsAt;
            RptOnAsAt.CommonLanguageDate.DateRangeID = (int)CommonLanguageDate.DateRange.Today;
            // The default as-at date is the session date.
            RptOnAsAt.ReportAsAtDate.AsAtDate = CompShared.Instance.SessionDate;
        }

        /// <summary>
        /// Builds the name of the report title.
        /// </summary>
        /// <param name="titleID">The title ID.</param>
        /// <returns></returns>
        public string BuildSynopStatReportTitle(string titleID)
        {
            string baseWord = SimplyLanguage.Instance.GetString("Invrep", titleID);
            if(RptOnAsAt.AsAtSelection == (int)AsAtSelectionType.Today) {
                DateFormatReport date = new DateFormatReport();
                // In Today mode the title shows the later of the latest transaction date and the
                // session date, not the stored as-at date.
                return baseWord + " " + date.FormatDate(CompShared.Instance.GetLatestOfTransOrSession());
            } else {
                string onAsAtWord = SimplyLanguage.Instance.GetString("Vencenag", "VENCENASAT");
                return baseWord + " " + onAsAtWord + " " + RptOnAsAt.ReportAsAtDate.AsAtDateUI.DateString;
            }
        }

        /// <summary>
        /// Creates the default report info.
        /// @LPS:INV_SYNOP
        /// </summary>
        /// <returns></returns>
        protected override ReportInfo CreateDefaultReportInfo()
        {
            if(RptOnAsAt.AsAtSelection == (int)AsAtSelectionType.DateAsAt) {
                return CreateDetailReportInfo();
            }
            // Today mode pins the as-at date to the latest transaction date, which the drill-down
            // later uses as its end date.
            m_reportOnAsAt.ReportAsAtDate.AsAtDate = CompShared.Instance.DateLatestTrans;
            return CreateSummaryReportInfo();
        }


        #endregion

        #region Data members

        private ReportOnAsAt m_reportOnAsAt;
        private InvtSelectFromWithLocUnit m_invtSelectFromWithLocUnit;
        #endregion
    }
}
