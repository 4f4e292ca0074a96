/*
 * Holds the options behind both the customer and the product analysis reports. The
 * CustProdAnalysisDiff passed to the constructor picks the variant, and titles, labels, report
 * type and report-info creation are delegated to it. Most settings live in the underlying
 * ReportOptions record rather than in fields: ranking and top/bottom sit in radio buttons, the
 * percent in Text1, and the flags in checkboxes. Several setters cascade: they re-run column
 * visibility and, in the customer variant, keep one-time items and location info apart. The
 * selected ids are assembled from the picker, a one-time id of 0 and single-item drill-down lists.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class CustProdAnalysisReportOptions :
        OptionsModelSummaryDetail,
        INonInventTransFooterOptions,
        ICloneable
    {
        //Const
        private const int INACTIVE_CHKBOX_ID = 4;

        //Private fields
        private CustProdAnalysisDiff m_custProdDiff;
        /// <summary>
        /// Holds an inventory picker for customer analysis and a customer picker for product
        /// analysis, as created by the diff.
        /// </summary>
        private LedgerSelectCategory m_custProdMultiSelect;
        private ReportDateRange m_dateRange;
        private LocationCategory m_locationSelect;
        /// <summary>
        /// Both drill-down lists stay null until SetDrillToCust or SetDrillToInvent fills them with
        /// a single id.
        /// </summary>
        private IBasicList m_selectedDrillToCustList;
        private IBasicList m_selectedDrilltoInvenList;
        
        public enum RptRankBy
        {
            /// <summary>
            /// Numbering starts at 1 because the value is stored directly in RadioBtn2.
            /// </summary>
            Revenue = 1,
            Quantity,
            Profit,
            ROI,
        }

        public CustProdAnalysisReportOptions(CustProdAnalysisDiff custProdDiff)
        {
            // The diff must be stored first, because CreateSelectCategory receives this options
            // object while it is still being built.
            this.m_custProdDiff = custProdDiff;
            m_custProdMultiSelect = custProdDiff.CreateSelectCategory(this, INACTIVE_CHKBOX_ID);
            m_dateRange = new ReportDateRange(this);
            m_locationSelect = new LocationCategory(this);
            ReportMiscUtil.ITRptInitializeDateRange(this.m_dateRange);
        }

        #region Public
        //title
        public override string ReportOptionsTitle
        {
            get { return m_custProdDiff.GetReportOptionsTitle(); }
        }

        public LedgerSelectCategory CustProdMultiSelect
        {
            get { return m_custProdMultiSelect; }
            set { m_custProdMultiSelect = value; }
        }

        //customer list to use for selection
        public IBasicList SelectedCustList
        {
            get
            {
                // For customer analysis the customer comes from the drill-down and the items come
                // from the picker. For product analysis the roles swap, as SelectedInventList
                // shows.
                if (m_custProdDiff is CustAnalysisDiff)
                    return SelectedDrillToCustList;
                else
                    return SelectedCustProdList;
            }
        }

        //invent list to use for selection
        public IBasicList SelectedInventList
        {
            get
            {
                if (m_custProdDiff is CustAnalysisDiff)
                    return SelectedCustProdList;
                else
                    return SelectedDrillToInventList;
            }
        }

        protected IBasicList SelectedDrillToCustList
        {
            get { return m_selectedDrillToCustList; }
        }

        public IBasicList SelectedDrillToInventList
        {
            get { return m_selectedDrilltoInvenList; }
        }

        public CustProdAnalysisDiff CustProdDiff
        {
            get { return m_custProdDiff; }
        }

        //date range of selection
        public ReportDateRange DateRange
        {
            get { return m_dateRange; }
            set { m_dateRange = value; }
        }

        //ranking options by qty, revenue...
        public RptRankBy RankBy
        {
            get
            {
                // The stored short is cast directly, so a stored value outside 1 to 4 yields an
                // unnamed enum value.
                return (RptRankBy)ReportOptions.RadioBtn2;
            }
            set
            {
                ReportOptions.RadioBtn2 = (short)value;
            }
        }

        //optional radio button, 'highest priority' and 'lowest priority'
        //set to true if it's 'highest priority'
        public bool ShowTop
        {
            get
            {
                // A stored 1 means top and 2 means bottom; any other stored value reads as bottom.
                return (ReportOptions.RadioBtn3 == 1);
            }
            set
            {
                ReportOptions.RadioBtn3 = (short)(value ? 1 : 2);
            }
        }

        //top x%
        public int ByPercent
        {
            get
            {
                int percent = 0;
                // Empty or non-numeric Text1 yields 0, which ValidateOptions rejects.
                if (int.TryParse(ReportOptions.Text1, out percent))
                    return percent;
                return 0;
            }
            set
            {
                ReportOptions.Text1 = value.ToString();
            }
        }

        //include no transaction Customer/Product
        public bool IncludeNoTrans
        {
            get { return ReportOptions.GetCheckBoxOption(1); }
            set { ReportOptions.SetCheckBoxOption(1, value); }
        }

        //include onledger list
        public bool IncludeOnLedgerList
        {
            get { return ReportOptions.GetCheckBoxOption(2); }
            set
            {
                // The change is bracketed by PrePropertySet and PostPropertySet, and the finally
                // block runs PostPropertySet even if the column refresh throws.
                PrePropertySet("IncludeOnLedgerList", IncludeOnLedgerList, value);
                try
                {
                    ReportOptions.SetCheckBoxOption(2, value);
                    // Column visibility depends on this flag, so it is recomputed after every
                    // change.
                    ShowHideColumns();
                }
                finally
                {
                    PostPropertySet("IncludeOnLedgerList", value);
                }
            }
        }

        //include one time
        public bool IncludeOneTime
        {
            get { return ReportOptions.GetCheckBoxOption(3); }
            set
            {
                PrePropertySet("IncludeOneTime", IncludeOneTime, value);
                try
                {
                    ReportOptions.SetCheckBoxOption(3, value);
                    // Only the customer variant forces exclusivity: turning one-time items on
                    // clears location info. The nested ShowLocationInfo setter receives false, so
                    // it does not call back into this setter.
                    if (m_custProdDiff.CanDisableInventRelatedControl())
                    {
                        if (value && ShowLocationInfo)
                            ShowLocationInfo = false;
                    }
                }
                finally
                {
                    PostPropertySet("IncludeOneTime", value);
                }
            }
        }

        //group by location
        public bool GroupByLocation
        {
            // A RadioBtn4 value of 2 means grouped, but grouping reads false whenever location
            // info is off, even if the radio still holds 2.
            get { return ReportOptions.RadioBtn4 == 2 && ShowLocationInfo; }
            set
            {
                ReportOptions.RadioBtn4 = (short)(value ? 2 : 1);
                ShowHideColumns();
            }
        }

        //show location info
        public bool ShowLocationInfo
        {
            // The checkbox counts only when the company uses inventory locations.
            get { return ReportOptions.GetCheckBoxOption(5) && CompOther.Instance.UseInvLocations; }
            set
            {
                PrePropertySet("ShowLocationInfo", ShowLocationInfo, value);
                try
                {
                    ReportOptions.SetCheckBoxOption(5, value);
                    ShowHideColumns();
                    // This mirrors the IncludeOneTime setter: in the customer variant, turning
                    // location info on clears one-time items.
                    if (m_custProdDiff.CanDisableInventRelatedControl())
                    {
                        if (value && IncludeOneTime)
                            IncludeOneTime = false;
                    }
                    // Turning location info on with no locations chosen selects all of them, so
                    // the report does not start with an empty location set.
                    if (value && this.SelectedLocationList.Count == 0)
                        this.LocationSelect.SelectAll();
                }
                finally
                {
                    PostPropertySet("ShowLocationInfo", value);
                }
            }
        }

        //location select
        public LocationCategory LocationSelect
        {
            get { return m_locationSelect; }
            set { m_locationSelect = value; }
        }

        //selected location list
        public IBasicList SelectedLocationList
        {
            get
            {
                // Returns null rather than an empty list when location info is off, so callers
                // must check for null.
                if (ShowLocationInfo && CompOther.Instance.UseInvLocations)
                    return LocationSelect.SelectedItemIdList;
                return null;
            }
        }

        public override bool EnableOKButton
        {
            get
            {
                // Example: with on-ledger on, one-time off and nothing picked, the result is
                // false. Turning one-time on gives true even with no picks, since id 0 is then
                // included.
                if (!IncludeOnLedgerList && !IncludeOneTime)
                    return false;
                else if (IncludeOnLedgerList && !IncludeOneTime && CustProdMultiSelect.SelectedItemIdList.Count <= 0)
                    return false;
                return true;
            }
        }

        //captions for labels
        public string CustROIOptionLabel
        {
            get { return m_custProdDiff.GetRankByROILabel(); }
        }

        public string CustItemLabel
        {
            get { return m_custProdDiff.GetCustItemLabel(); }
        }

        public string SelectTypeLabel
        {
            get { return m_custProdDiff.GetSelectTypeLabel(); }
        }

        public string OnLedgerListLabel
        {
            get { return m_custProdDiff.GetOnLedgerListLabel(); }
        }

        public string OneTimeLabel
        {
            get { return m_custProdDiff.GetOneTimeLabel(); }
        }

        //UI related 
        [DependsOn("IncludeOnLedgerList")]
        public bool EnableROIControl
        {
            get {
                // Product analysis always enables ROI; customer analysis enables it only while
                // on-ledger items are included.
                if (!m_custProdDiff.CanDisableInventRelatedControl())
                    return true;
                return this.IncludeOnLedgerList;
            }
        }

        //show multi select control
        [DependsOn("IncludeOnLedgerList")]
        public bool ShowMultiSelectControl
        {
            get { return IncludeOnLedgerList; }
        }

        public bool ShowLocationControls
        {
            get { return CompOther.Instance.UseInvLocations; }
        }

        public bool ShowNonInventTransFooter
        {
            get
            {
                // Drives the footer shown for non-inventory transactions, which appears only while
                // location info is shown.
                return CompOther.Instance.UseInvLocations && ShowLocationInfo;
            }
        }

        public bool ShowCheckBoxMsgInFooter
        {
            get { return true; }
        }
        
        #endregion

        //use to return calc selection canidates
        //one time item id = 0
        private IBasicList SelectedCustProdList
        {

            // Example: picks {5, 9} with both flags on give {5, 9, 0}. One-time alone gives {0},
            // and both flags off give an empty list.
            get
            {
                IBasicList custList = null;
                if (IncludeOnLedgerList)
                    custList = m_custProdMultiSelect.SelectedItemIdList.Clone() as IBasicList;
                else
                    custList = new BasicList<int>();
                if (IncludeOneTime)
                    custList.Add(0);
                return custList;
            }
        }

        /// <summary>
        /// Defaults are revenue ranking, top 100 percent, both item sources and no location info.
        /// In the customer variant, setting IncludeOneTime may already clear location info.
        /// ShowLocationInfo is then cleared explicitly for both variants, before GroupByLocation is
        /// reset.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            ReportMiscUtil.ITRptInitializeStartEndDates(DateRange);
            RankBy = RptRankBy.Revenue;
            ShowTop = true;
            ByPercent = 100;
            IncludeNoTrans = false;
            IncludeOnLedgerList = true;
            IncludeOneTime = true;
            ShowLocationInfo = false;
            GroupByLocation = false;
            CustProdMultiSelect.Initialize();
            LocationSelect.SetDefaultLocationOptions();
            SetLandScapeAsDefault();
        }

        /// <summary>
        /// The four vertical presets share the common setup and differ only in percent, ranking and
        /// top/bottom. For example, this one gives top 20 percent by profit.
        /// </summary>
        public void InitForTop20ProfitsVerticalReport()
        {
            InitCommonsForVeriticalReports();
            ByPercent = 20;
            RankBy = RptRankBy.Profit;
            ShowTop = true;
        }

        public void InitForTop20RevenueVerticalReport()
        {
            InitCommonsForVeriticalReports();
            ByPercent = 20;
            RankBy = RptRankBy.Revenue;
            ShowTop = true;
        }

        public void InitForBottom30ProfitsVerticalReport()
        {
            InitCommonsForVeriticalReports();
            ByPercent = 30;
            RankBy = RptRankBy.Profit;
            ShowTop = false;
        }

        public void InitForBottom30RevenueVerticalReport()
        {
            InitCommonsForVeriticalReports();
            ByPercent = 30;
            RankBy = RptRankBy.Revenue;
            ShowTop = false;
        }

        /// <summary>
        /// Replaces any previous drill-down with a new list holding only this id.
        /// </summary>
        public void SetDrillToCust(int custId)
        {
            m_selectedDrillToCustList = new BasicList<int>();
            m_selectedDrillToCustList.Add(custId);
        }

        public void SetDrillToInvent(int inventId)
        {
            m_selectedDrilltoInvenList = new BasicList<int>();
            m_selectedDrilltoInvenList.Add(inventId);
        }

        #region Base class
        /// <summary>
        /// Report info construction is delegated to the diff, so each variant builds its own
        /// summary and detail classes.
        /// </summary>
        protected override ReportInfo CreateSummaryReportInfo()
        {
            return CustProdDiff.CreateSummaryReportInfo(this);
        }

        protected override ReportInfo CreateDetailReportInfo()
        {
            return CustProdDiff.CreateDetailReportInfo(this);
        }

        protected override int CreateReportTypeID()
        {
            return CustProdDiff.GetReportTypeID();
        }

        /// <summary>
        /// The percent must be within 1 to 100 inclusive. A value of 0 (also what unparseable text
        /// gives) or 101 raises a stop alert and returns false before base validation runs.
        /// </summary>
        public override bool ValidateOptions()
        {
            if (ByPercent < 1 || ByPercent > 100)
            {
                SimplyMessage alert = new SimplyMessage(SimplyMessageId.Alert, "Alert", "ALRT_INVALIDPERCENT2");
                SimplySystem.Instance.AlertInstance.StopAlert(alert);
                return false;
            }
            return base.ValidateOptions();
        }
        #endregion

        private void InitCommonsForVeriticalReports()
        {
            // Vertical presets always use the summary layout. CreateAndSetReportInfo is called
            // only when switching from detail, so an existing summary setup is not recreated.
            if (!IsSummaryToSave)
            {
                IsSummaryToSave = true;
                CreateAndSetReportInfo();
            }
            ReportMiscUtil.ITRptInitializeStartEndDates(DateRange);
            IncludeNoTrans = false;
            IncludeOnLedgerList = true;
            IncludeOneTime = true;
            ShowLocationInfo = false;
            GroupByLocation = false;
            CustProdMultiSelect.Initialize();
            LocationSelect.SetDefaultLocationOptions();
            this.SetLandScapeAsDefault();
        }

    }
}
