/*
 * Holds the options for the pending-orders-by-inventory-item report. It serves both the sales and
 * the purchase side by handing side-specific work to the VCDiff given at construction. The
 * constructor sets up the as-at date, its bounds and its date choices, then the inventory
 * selector, which is given this object. Check box and radio choices live in ReportOptions, and the
 * ShowForeign and GroupByLocationRdBtn setters refresh column visibility after storing. Report
 * infos, the title and the report type id all come from the VCDiff.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.ResourcePool;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Domain.SalesTax;
using Simply.Domain.Reports.InventoryReports;

using ITLSelectCondition = Simply.Domain.Reports.InventoryReports.InvtSelectFromWithLocation.ItemLocCategoryConditionClass.ItemLocCategoryCondition;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports
{
    [Serializable]
    // Differential dependency - PendOrdersByInvItemReportVCDiff
    public class PendOrdersByInvItemReportOptions : OptionsModelSummaryDetail, IInvtSelectFromWithLocation
    {
        #region Constructor
        public PendOrdersByInvItemReportOptions(PendOrdersByInvItemReportVCDiff vcDiff)
        {            
            // Only the constructor assigns this field, and it is excluded from serialization.
            m_vcDiff = vcDiff;

            InitializeDate();

            // The selector receives this object as its IInvtSelectFromWithLocation source. Like
            // the VCDiff, it is not serialized.
            m_invtSelectFromWithLocation = new InvtSelectFromWithLocation(this);            
        }
        #endregion

        #region Fields (private, protected, internal)

        [NonSerialized]
        private readonly PendOrdersByInvItemReportVCDiff m_vcDiff;

        /// <summary>
        /// These are check box indices into ReportOptions. The inactive and location indices are
        /// handed out through IncludeInactiveChkId and ShowLocationCheckBoxIndx.
        /// </summary>
        private const int RT_PO_SHOWFOR = 1;
        private const int RT_PO_INACTIVE = 2;
        private const int RT_PO_SHOWINVLOC = 4;

        private ReportAsAtDate m_date;
        private CommonLanguageDate m_commonLangauge = null;

        [NonSerialized]
        private InvtSelectFromWithLocation m_invtSelectFromWithLocation;        

        #endregion

        #region Properties (public)

        public override bool EnableOKButton 
        {
            // OK stays disabled until at least one inventory item is selected.
            get { return InvtSelectWithLocation.InventoryList.Count > 0; }
        }

        public ReportAsAtDate ReportDate { get { return m_date; } }

        public PendOrdersByInvItemReportVCDiff VCDiff { get { return m_vcDiff; } }
        
        public bool ShowForeign
        {
            get { return ReportOptions.GetCheckBoxOption(RT_PO_SHOWFOR); }
            set 
            {
                ReportOptions.SetCheckBoxOption(RT_PO_SHOWFOR, value);
                // The flag is stored before the refresh, so the column refresh sees the new value.
                ShowHideColumns();
            }
        }

        public bool HasForeign
        {
            get
            {
                return CompOther.Instance.UseMultiCurr;
            }
        }

        public short GroupByLocationRdBtn
        {
            get
            {
                return ReportOptions.RadioBtn3;
            }
            set
            {
                ReportOptions.RadioBtn3 = value;
                ShowHideColumns();
            }
        }

        public override string ReportOptionsTitle { get { return VCDiff.ReportOptionsTitle; } }

        public override CommonLanguageDate CommonLanguage { get { return m_commonLangauge; } }
        #endregion

        #region Methods (public)

        public override void InitForVerticalReport(string name)
        {
            base.InitForVerticalReport(name);
            // This writes ReportOptions directly, so unlike the ShowForeign and
            // GroupByLocationRdBtn setters, no column refresh runs here.
            ReportOptions.RadioBtn1 = Sort.BY_NUM;
            ReportOptions.RadioBtn2 = InventoryClassValues.ACTIVE;
            ReportOptions.RadioBtn3 = GroupByLocRdBtn.NOGROUPING;
            ReportOptions.SetCheckBoxOption(RT_PO_SHOWFOR, false);
            ReportOptions.SetCheckBoxOption(RT_PO_INACTIVE, false);
            ReportOptions.SetCheckBoxOption(3, false);

            // This relies on the base call leaving an IBasicList under this key; otherwise the
            // as-cast gives null and Add throws. The list is seeded with the all-locations marker.
            IBasicList iLocList = IDLists[BTN.INVENTORY_LOCS] as IBasicList;
            iLocList.Add((int)SPECLOCS.ALLLOCS);
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            // InventorySelect and InvtSelectWithLocation return the same object, so all of these
            // calls configure one selector.
            InvtSelectWithLocation.Initialize();
            InventorySelect.InventoryType = InventoryClassValues.ACTIVE;
            InventorySelect.ItemCategory.SelectAll();
            InvtSelectWithLocation.ShowLocationInfo = false;
            SetLandScapeAsDefault();

            // set sesssion date as the default date
            ReportDate.AsAtDate = CompShared.Instance.SessionDate;
            // This goes through the setter, so column visibility is refreshed once the template
            // reset is done.
            ShowForeign = false;
        }
        #endregion

        #region Methods (protected)

        protected override ReportInfo CreateSummaryReportInfo()
        {
            return VCDiff.CreateSummaryReportInfo(this);
        }

        protected override ReportInfo CreateDetailReportInfo()
        {            
            return VCDiff.CreateDetailReportInfo(this);
        }

        protected override int CreateReportTypeID()
        {
            return VCDiff.GetReportTypeID();
        }

        #endregion

        #region Methods (private)

        private void InitializeDate()
        {
            m_date = new ReportAsAtDate(this);

            // The date starts at the later of the latest transaction date and the session date.
            // For example, a transaction on the 15th and a session on the 10th give the 15th.
            m_date.AsAtDate = SimplyBaseDate.MaxOf(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate);
            m_date.MinDate = Company.Instance.ITLstClr;
            // In shared mode the upper bound is fiscal end; otherwise it is the latest of the
            // transaction and session dates.
            if (SimplySystem.Instance.SharedMode)
                m_date.MaxDate = Company.Instance.FiscalEnd;
            else
                m_date.MaxDate = CompShared.Instance.GetLatestOfTransOrSession();

            // This must come after MinDate and MaxDate are set, since the list is built from them
            // through ReportDate.
            FillDatesList(m_date.AsAtDatesList);

            m_commonLangauge = new CommonLanguageDate(m_date);
            ReportDate.DateType = SimplyLanguage.Instance.GetString("Vencenag", "VENCENASAT");
        }

        private void FillDatesList(BasicList<DateTime?> dates)
        {
            dates.Clear();
            dates.Add(ReportDate.MinDate);
            // The min and session dates always go in, and max is added only when it differs from
            // session. That gives two entries when they match and three otherwise; min is not
            // compared with session.
            dates.Add(CompShared.Instance.SessionDate);
            if (ReportDate.MaxDate != CompShared.Instance.SessionDate)
                dates.Add(ReportDate.MaxDate);
        }
        #endregion

        #region Public Miscellaneous
        #region IInvtSelectFromWitLocation Members

        public int ShowLocationCheckBoxIndx
        {
            get { return RT_PO_SHOWINVLOC; }
        }

        public short InventoryTypeRdBtn
        {
            get 
            {
                // Any stored value outside the four listed classes reads back as Active.
                switch (ReportOptions.RadioBtn2)
                {
                    case InventoryClassValues.ACTIVE:
                        return InventoryItemType.Active;
                    case InventoryClassValues.STOCK:
                        return InventoryItemType.Stock;
                    case InventoryClassValues.INACTIVE:
                        return InventoryItemType.Inactive;
                    case InventoryClassValues.ALL:
                        return InventoryItemType.All;
                }
                return InventoryItemType.Active;
            }
            
            set 
            {
                switch (value)
                {
                    case InventoryItemType.Stock:
                        ReportOptions.RadioBtn2 = InventoryClassValues.STOCK;
                        break;
                    case InventoryItemType.Inactive:
                        ReportOptions.RadioBtn2 = InventoryClassValues.INACTIVE;
                        break;
                    case InventoryItemType.All:
                        ReportOptions.RadioBtn2 = InventoryClassValues.ALL;
                        break;
                    // Both and any unknown value are stored as ACTIVE, so setting Both reads back
                    // as Active.
                    case InventoryItemType.Active:
                    case InventoryItemType.Both:
                    default:
                        ReportOptions.RadioBtn2 = InventoryClassValues.ACTIVE;
                        break;
                }
            }
        }


        public int IncludeInactiveChkId
        {
            get { return RT_PO_INACTIVE; }
        }

        public InvtSelectFrom InventorySelect
        {
            get { return m_invtSelectFromWithLocation; }
        }

        public InvtSelectFromWithLocation  InvtSelectWithLocation
        {
            get { return m_invtSelectFromWithLocation; }
        }
	
        #endregion
        #endregion
    }
}
