namespace Simply.Domain.Reports.InventoryReports.SerialNumbers
{
    using Simply.Domain;
    using Simply.Framework.Domain.Reports;
    using Simply.Domain.Reports.Support;
    using Simply.Domain.LedgersUtil;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Support;
    using Simply.Domain.Utility;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;
    using Simply.Domain.Data;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;

    /// <summary>
    /// Model data for Serialized Numbers Report.
    /// </summary>
    public class InvSerialNumbersOptionsModel : ReportOptionsModel, IInvtSelectFrom
    {
        #region Fields

        /// <summary>
        /// The date range.
        /// </summary>
        private ReportDateRange m_dateRange;

        private InvtSelectFrom m_inventorySelect;

        private Simply.Framework.Domain.Reports.CommonLanguageDate m_commonLanguageDate;
        #endregion

        #region InvSerialNumbersOptionsModel constructor

        /// <summary>
        /// Initializes a new instance of the InvSerialNumbersOptionsModel class.
        /// </summary>
        public InvSerialNumbersOptionsModel()
            : base()
        {
            // The selector needs this model as its owner, so it is created in the constructor
            // rather than in a field initializer.
            m_inventorySelect = new InvtSelectFrom(this);
            // The selector is limited to serialized items. The filter below then keeps only items
            // whose IDs are in the serialized-ID list.
            m_inventorySelect.InventSelect.Serialized = true;
            // The filter reads IncludeInactive only once, here. The serialized-ID list it builds
            // does not follow later changes to that flag.
            m_inventorySelect.InventSelect.ListRecFilter =
                new SerializedInvFilter(m_inventorySelect.InventSelect.IncludeInactive);
        }

        #endregion

        #region Instance properties

        /// <summary>
        /// Used to determine the OK button should be open/disabled.
        /// </summary>
        public override bool EnableOKButton
        {
            get
            {
                // OK stays disabled until at least one item or category is picked. CreateRawData
                // checks this again before it builds any rows.
                return !(InventorySelect.ItemCategory.SelectedItemIdList.Count == 0);
            }
        }

        /// <summary>
        /// The date range for report.
        /// </summary>
        /// <returns>DateRange</returns>
        public ReportDateRange DateRange
        {
            get
            {
                // The range is created lazily, on first read. Later reads return the same
                // instance.
                if (m_dateRange == null)
                {
                    InitDateRange();
                }

                return m_dateRange;
            }
        }

        /// <summary>
        /// Property for item & category select from control
        /// </summary>
        public InvtSelectFrom InventorySelect
        {
            get
            {
                return m_inventorySelect;
            }
        }

        /// <summary>
        /// Obtain inventory id for "Inactive" check box
        /// </summary>
        public int IncludeInactiveChkId
        {
            // This is the fixed check-box ID that identifies the "include inactive" option to the
            // select controls.
            get { return 1; }
        }

        /// <summary>
        /// The selected inventory type radio button.
        /// </summary>
        public short InventoryTypeRdBtn
        {
            get
            {
                // The inventory type choice is stored in the shared first radio-button slot of the
                // report options.
                return ReportOptions.RadioBtn1;
            }

            set
            {
                ReportOptions.RadioBtn1 = value;
            }
        }

        /// <summary>
        /// Report Options title string
        /// </summary>
        public override string ReportOptionsTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_Reports", "RPT_INVSNUM");
            }
        }

        /// <summary>
        /// The common language type that chosen like current Period or This month. Depandes on a new date.
        /// </summary>
        public override Simply.Framework.Domain.Reports.CommonLanguageDate CommonLanguage
        {
            get
            {
                if (m_commonLanguageDate == null)
                {
                    // This is built on DateRange, so reading it also creates the date range if it
                    // does not exist yet.
                    m_commonLanguageDate = new Simply.Framework.Domain.Reports.CommonLanguageDate(DateRange);
                }

                return m_commonLanguageDate;
            }
        }

        #endregion

        #region Instance methods

        /// <summary>
        /// Initializes options as defined for the default report.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // The start and end dates must be set before the common-language range ID is applied
            // below.
            Simply.Domain.Reports.Support.ReportMiscUtil.ITRptInitializeStartEndDates(DateRange);
            m_inventorySelect.Initialize();
            // The default template shows the current period.
            CommonLanguage.DateRangeID = (int)Sage.Simply.DataTypes.DateRangeType.PERIOD;
        }

        #endregion

        #region Instance protected methods

        /// <summary>
        /// Creates a default report object without the report columns and criteria
        /// </summary>
        /// <returns>the newly created report object</returns>
        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new InvSerialNumbersReportInfo(this);
        }

        /// <summary>
        /// Returnss the ReportType ID for the Serialized Number Report
        /// </summary>
        /// <returns>report type id</returns>
        protected override int CreateReportTypeID()
        {
            // The report type ID must match CreateReportID in InvSerialNumbersReportInfo (441).
            return 441;
        }

        #endregion

        #region Instance private methods

        /// <summary>
        /// Init date range.
        /// </summary>
        private void InitDateRange()
        {
            m_dateRange = new ReportDateRange(this);
            Simply.Domain.Reports.Support.ReportMiscUtil.ITRptInitializeDateRange(m_dateRange);
        }

        #endregion
    }
}
