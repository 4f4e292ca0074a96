using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using Simply.Domain.Utility;
using Simply.Framework.Domain;
using Simply.Domain.General;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Framework.Domain.Reports.CustomizeOptions;

namespace Simply.Framework.Domain.Reports
{
    /// <summary>Builds the title of a report from the options (set by the date options).</summary>
    public delegate string BuildReportTitleHandler();

    /// <summary>
    /// Base of every report options model. It holds the saved options record of the report
    /// (ReportOptions), the ID lists (the selected accounts, vendors, ... by ReportOptionsIDType),
    /// the report info that knows the report's columns, sort, filter and builder, and the models
    /// of the customize tabs (columns, sort, filter, print settings, fonts, footer).
    /// </summary>
    public abstract class ReportOptionsModel : GenericDialogModel
    {
        private ReportOptionsData m_reportOptions;
        private ReportInfo m_info;
        private Hashtable m_idLists = new Hashtable();
        private Hashtable m_idListsBackUp = new Hashtable();
        private IBasicList m_exchRates = new BasicList<ReportOptionsExchRate>();
        private ReportDisplayOptions m_customizedDisplayOptions;
        private Dictionary<RowType, TextualStyle> m_textualStyles = new Dictionary<RowType, TextualStyle>();
        private ReportColumnsModel m_columnsModel;
        private ReportSortModel m_sortModel;
        private ReportFilterModel m_filterModel;
        private ReportPrintSettingsModel m_printSettingsModel;
        private ReportFontSettingsModel m_fontModel;
        private ReportFooterModel m_footerModel;
        private ListItemCollection m_templates;
        private int m_selectedTemplateID = ReportOptionsData.RPTOPTID_DEFAULT;

        public event EventHandler TemplateChanged;
        public event EventHandler TemplateLoaded;
        public event EventHandler TemplateSaved;
        public event CancelEventHandler ValidatingEvent;

        public BuildReportTitleHandler BuildReportTitleDelegate;

        protected ReportOptionsModel()
        {
            m_reportOptions = new ReportOptionsData();
            foreach (ReportOptionsIDType idType in Enum.GetValues(typeof(ReportOptionsIDType)))
            {
                m_idLists[(short)idType] = new BasicList<int>();
            }
        }

        #region what each report gives
        public abstract string ReportOptionsTitle { get; }

        protected abstract ReportInfo CreateDefaultReportInfo();

        protected abstract int CreateReportTypeID();
        #endregion

        #region options record and report info
        /// <summary>The saved options record (template) of the report.</summary>
        public ReportOptionsData ReportOptions
        {
            get { return m_reportOptions; }
            set { m_reportOptions = value; }
        }

        /// <summary>
        /// A report's options open ready to run: OK is enabled unless the report's own options narrow
        /// it (a selection that must not be empty, a valid year or date).
        /// </summary>
        public override bool EnableOKButton
        {
            get { return true; }
        }

        /// <summary>The report info, made on first use from CreateDefaultReportInfo.</summary>
        public ReportInfo Info
        {
            get
            {
                if (m_info == null)
                {
                    m_info = CreateDefaultReportInfo();
                    m_info.Initialize();
                }
                return m_info;
            }
            protected set { m_info = value; }
        }

        /// <summary>The title of the options dialog, with the template's name when one is loaded.</summary>
        public virtual string ReportOptionsModifiedTitle
        {
            get
            {
                string name = ReportOptions.Name;
                return string.IsNullOrEmpty(name) ? ReportOptionsTitle : ReportOptionsTitle + " - " + name;
            }
        }

        public virtual string ReportTitle { get { return Info.ReportTitle; } }

        public virtual string ExportFileName { get { return Info.ExportFileName; } }

        public virtual string ReportCaption { get { return Info.ReportCaption; } }

        public virtual SIMPLY_BOOK_ID BookID { get { return Info.BookID; } }

        /// <summary>The common-language dates of the report; reports with dates override it.</summary>
        public virtual CommonLanguageDate CommonLanguage { get { return null; } }

        public IBasicList ReportColumnsColl { get { return Info.ReportColumnsColl; } }

        public ReportSortFilter ReportSortFilter { get { return Info.ReportSortFilter; } }

        public CollapseGroupsModel CollapseGroupsModel { get { return Info.CollapseGroupsModel; } }

        public virtual int CreateReportID()
        {
            return Info.CreateReportID();
        }

        public virtual ReportBuilder CreateReportBuilder()
        {
            return Info.CreateReportBuilder();
        }

        public virtual void ShowHideColumns()
        {
            Info.ShowHideColumns();
        }

        public void PrepareColumns()
        {
            foreach (ReportColumns columns in ReportColumnsColl)
            {
                columns.PrepareColumnsToDisplay();
            }
        }

        /// <summary>Renames the header of one column of the report (first column set).</summary>
        public void ChangeColumnHeaderName(int columnID, string orgName, string newName)
        {
            foreach (ReportColumns columns in ReportColumnsColl)
            {
                foreach (Simply.Domain.Data.SimplyReportColumn column in columns.AllColumns)
                {
                    if (column.ID == columnID && (orgName == null || column.Header == orgName))
                    {
                        column.Header = newName;
                    }
                }
            }
        }
        #endregion

        #region ID lists and exchange rates
        /// <summary>The selected IDs, one list (of int) per ReportOptionsIDType, keyed by the type as short.</summary>
        public Hashtable IDLists
        {
            get { return m_idLists; }
        }

        /// <summary>Keeps a copy of every ID list, taken after a save.</summary>
        public void BackUpIDLists()
        {
            foreach (object key in new ArrayList(m_idLists.Keys))
            {
                BackUpIDLists((short)key);
            }
        }

        public void BackUpIDLists(short idType)
        {
            IBasicList list = m_idLists[idType] as IBasicList;
            m_idListsBackUp[idType] = list == null ? null : ((ICloneable)list).Clone();
        }

        /// <summary>The exchange rates (ReportOptionsExchRate) the report uses.</summary>
        public IBasicList ExchRates
        {
            get { return m_exchRates; }
        }

        public ReportOptionsExchRate FindReportOptionsExchRate(IBasicList exchRates, int currID)
        {
            foreach (ReportOptionsExchRate rate in exchRates)
            {
                if (rate.CurrId == currID)
                {
                    return rate;
                }
            }
            return null;
        }

        /// <summary>Adds, for each foreign currency without a rate in the list, its closest rate on the date.</summary>
        public void AddMissingExchRates(IBasicList exchRates, DateTime? forDate)
        {
            foreach (CurrencyInfo currInfo in Currencies.Instance.Settings)
            {
                if (!currInfo.IsHome && FindReportOptionsExchRate(exchRates, currInfo.ID) == null)
                {
                    ReportOptionsExchRate rate = new ReportOptionsExchRate(ReportOptions.ReportOptionsID, currInfo.ID);
                    rate.ExchRate = Currencies.GetClosestExchRate(currInfo.ID, forDate);
                    exchRates.Add(rate);
                }
            }
        }

        /// <summary>The report's rate for the currency, else its latest rate.</summary>
        public double GetCurrencyRateById(int currID)
        {
            ReportOptionsExchRate rate = FindReportOptionsExchRate(m_exchRates, currID);
            if (rate != null)
            {
                return rate.ExchRate;
            }
            return Currencies.GetClosestExchRate(currID, CompShared.Instance.SessionDate);
        }
        #endregion

        #region display options and text styles
        /// <summary>The display options saved for this report, else a copy of the company's.</summary>
        public ReportDisplayOptions CustomizedDisplayOptions
        {
            get
            {
                if (m_customizedDisplayOptions == null)
                {
                    int compId = CompShared.Instance.CompId;
                    if (ReportDisplayOptions.DoesExist(compId, ReportOptions.ReportOptionsID, ReportOptions.ReportID))
                    {
                        m_customizedDisplayOptions = new ReportDisplayOptions(compId,
                            ReportOptions.ReportOptionsID, ReportOptions.ReportID);
                        m_customizedDisplayOptions.Load();
                    }
                    else
                    {
                        // a copy of the company's for this report, taken field by field (its global
                        // settings refuse to be cloned); a report's own change, e.g. landscape by
                        // default, must not edit the company's setting outside a transaction
                        m_customizedDisplayOptions = new ReportDisplayOptions(compId,
                            ReportOptions.ReportOptionsID, ReportOptions.ReportID);
                        m_customizedDisplayOptions.Merge(ReportDisplayOptions.Instance, false);
                        m_customizedDisplayOptions.ReportOptionsID = ReportOptions.ReportOptionsID;
                        m_customizedDisplayOptions.ReportID = ReportOptions.ReportID;
                    }
                }
                return m_customizedDisplayOptions;
            }
        }

        public ReportDisplayOptions DisplayOptions
        {
            get { return CustomizedDisplayOptions; }
        }

        public virtual TextualStyle CreateTextualStyle(RowType rowType)
        {
            TextualStyle style;
            if (!m_textualStyles.TryGetValue(rowType, out style))
            {
                ITextStyle textStyle = DisplayOptions[rowType];
                style = textStyle == null
                    ? new TextualStyle()
                    : new TextualStyle(ColorTranslator.FromWin32(textStyle.Color), textStyle.FontFace,
                        textStyle.FontSize, Sage.Simply.DataViewerFramework.Domain.HAlign.Left,
                        textStyle.IsBold, textStyle.IsItalic);
                m_textualStyles[rowType] = style;
            }
            return style.Clone();
        }

        public void ResetTextualStyleCache()
        {
            m_textualStyles.Clear();
        }

        public Sage.Simply.DataViewerFramework.Domain.HAlign ConvertHAlign(Sage.Simply.DataTypes.HAlign align)
        {
            switch (align)
            {
                case Sage.Simply.DataTypes.HAlign.Center:
                    return Sage.Simply.DataViewerFramework.Domain.HAlign.Center;
                case Sage.Simply.DataTypes.HAlign.Right:
                    return Sage.Simply.DataViewerFramework.Domain.HAlign.Right;
                default:
                    return Sage.Simply.DataViewerFramework.Domain.HAlign.Left;
            }
        }

        public void SetLandScapeAsDefault()
        {
            CustomizedDisplayOptions.PrintOrientation = (short)PAGE_ORIENTATION.PNT_LANDSCAPE;
        }

        public virtual bool HasFooterCustomization { get { return true; } }

        public virtual bool HasCollapseGroupsCustomization { get { return false; } }
        #endregion

        #region customize tabs
        public virtual bool ShowColumnTab { get { return ReportColumnsColl.Count > 0; } }

        public virtual bool ShowSortTab { get { return ReportSortFilter.AvailableFields.Count > 1; } }

        public virtual bool ShowFilterTab { get { return ReportSortFilter.AvailableFields.Count > 0; } }

        public virtual bool ShowDateRangeToolBar { get { return CommonLanguage != null; } }

        public virtual bool IsInMemoryReport { get { return false; } }

        public ReportColumnsModel ColumnsModel
        {
            get { return m_columnsModel ?? (m_columnsModel = new ReportColumnsModel(this)); }
        }

        public ReportSortModel SortModel
        {
            get { return m_sortModel ?? (m_sortModel = new ReportSortModel(this)); }
        }

        public ReportFilterModel FilterModel
        {
            get { return m_filterModel ?? (m_filterModel = new ReportFilterModel(this)); }
        }

        public ReportPrintSettingsModel PrintSettingsModel
        {
            get { return m_printSettingsModel ?? (m_printSettingsModel = new ReportPrintSettingsModel(this)); }
        }

        public ReportFontSettingsModel FontModel
        {
            get { return m_fontModel ?? (m_fontModel = new ReportFontSettingsModel(this)); }
        }

        public ReportFooterModel FooterModel
        {
            get { return m_footerModel ?? (m_footerModel = new ReportFooterModel(this)); }
        }
        #endregion

        #region templates
        /// <summary>The templates saved for this report type that the user may load.</summary>
        public ListItemCollection Templates
        {
            get
            {
                if (m_templates == null)
                {
                    m_templates = new ListItemCollection();
                    ReportOptionsDataList list = new ReportOptionsDataList();
                    list.SortAndFilter(new Sage.Simply.DataAccess.EntityFilters.ReportOptionsDataByCriteriaFilter(User.Instance.ID, CreateReportTypeID(), false));
                    foreach (ReportOptionsData data in list)
                    {
                        if (!data.IsDrillDown)
                        {
                            m_templates.ListCollection.Add(new ListItemBase(data.Name, data.ReportOptionsID));
                        }
                    }
                }
                return m_templates;
            }
        }

        /// <summary>Setting it reads that template's options.</summary>
        public int SelectedTemplateID
        {
            get { return m_selectedTemplateID; }
            set
            {
                if (m_selectedTemplateID == value)
                    return;
                PrePropertySet("SelectedTemplateID", m_selectedTemplateID, value);
                try
                {
                    m_selectedTemplateID = value;
                    ReadOneReportOptions(value);
                }
                finally
                {
                    PostPropertySet("SelectedTemplateID", value);
                }
            }
        }

        /// <summary>Sets the options to the report's defaults, ready to run.</summary>
        public virtual void InitializeToDoReport()
        {
            InitAsDefaultTemplate();
        }

        /// <summary>Reads a saved template; the default ID gives the defaults.</summary>
        public void ReadOneReportOptions(int reportOptionsID)
        {
            if (reportOptionsID == ReportOptionsData.RPTOPTID_DEFAULT || !Read(reportOptionsID))
            {
                m_reportOptions = new ReportOptionsData();
                InitAsDefaultTemplate();
            }
            NotifyTemplateChanged();
        }

        /// <summary>Sets the defaults on the current options record; a report's own defaults may be set before this runs.</summary>
        public virtual void InitAsDefaultTemplate()
        {
            m_reportOptions.UserID = User.Instance.ID;
            m_reportOptions.ReportTypeID = CreateReportTypeID();
            foreach (IBasicList list in m_idLists.Values)
            {
                list.Clear();
            }
            m_exchRates.Clear();
            m_customizedDisplayOptions = null;
            ResetTextualStyleCache();
            m_info = null;
            m_reportOptions.ReportID = Info.CreateReportID();
            // the report's date (as-at date or range) and its common-language range start at their defaults
            if (CommonLanguage != null)
            {
                CommonLanguage.InitAsDefaultTemplate();
            }
        }

        public virtual void InitAsReportCenterTemplate(int reportID)
        {
            InitAsDefaultTemplate();
            ShowingFromReportCenter = true;
        }

        /// <summary>True when the report is only previewed from the report centre (no alerts for values still to enter).</summary>
        public bool ShowingFromReportCenter { get; set; }

        public virtual void InitForVerticalReport(string name)
        {
            InitAsDefaultTemplate();
            ReportOptions.Name = name;
        }

        /// <summary>Reads the options record and its ID lists; false when there is none.</summary>
        public virtual bool Read(int reportOptionsID)
        {
            ReportOptionsData data = new ReportOptionsData();
            if (!data.LoadWithChildren(reportOptionsID))
            {
                return false;
            }
            m_reportOptions = data;
            foreach (IBasicList list in m_idLists.Values)
            {
                list.Clear();
            }
            ReportOptionsDetailList details = new ReportOptionsDetailList();
            details.SortAndFilter(new Sage.Simply.DataAccess.EntityFilters.ReportOptionsByRptOptIdFilter(reportOptionsID));
            foreach (ReportOptionsDetail detail in details)
            {
                IBasicList list = m_idLists[detail.IDType] as IBasicList;
                if (list == null)
                {
                    list = new BasicList<int>();
                    m_idLists[detail.IDType] = list;
                }
                list.Add(IsAccountListType((ReportOptionsIDType)detail.IDType) ? ConvertAcctNumToAcctInternalId(detail.ID) : detail.ID);
            }
            m_exchRates.Clear();
            ReportOptionsExchRateList rates = new ReportOptionsExchRateList();
            rates.SortAndFilter(new Sage.Simply.DataAccess.EntityFilters.ReportOptionsByRptOptIdFilter(reportOptionsID));
            foreach (ReportOptionsExchRate rate in rates)
            {
                m_exchRates.Add(rate);
            }
            m_customizedDisplayOptions = null;
            ResetTextualStyleCache();
            BackUpIDLists();
            if (TemplateLoaded != null)
            {
                TemplateLoaded(this, EventArgs.Empty);
            }
            return true;
        }

        /// <summary>
        /// True for an ID list of accounts, which is saved by account number (see
        /// ConvertAcctInternalIdToAcctNum) rather than by internal ID.
        /// </summary>
        protected virtual bool IsAccountListType(ReportOptionsIDType type)
        {
            return type == ReportOptionsIDType.RPTOPTTYPE_ACCT;
        }

        /// <summary>
        /// The number an account of an account list is saved under; the base keeps the ID as it is.
        /// </summary>
        protected virtual int ConvertAcctInternalIdToAcctNum(int internalId)
        {
            return internalId;
        }

        /// <summary>
        /// The account ID a saved account number reads back as; the base keeps the number as it is.
        /// </summary>
        protected virtual int ConvertAcctNumToAcctInternalId(int AcctNumAsId)
        {
            return AcctNumAsId;
        }

        /// <summary>Saves the options record with its ID lists and rates, for this user or for all users.</summary>
        public bool SaveOptions(bool applyToAllUsers)
        {
            ReportOptions.UserID = applyToAllUsers ? 0 : User.Instance.ID;
            ReportOptions.ReportTypeID = CreateReportTypeID();
            ReportOptions.Save();
            int rptOptId = ReportOptions.ReportOptionsID;
            ReportOptionsDetail.Delete(new Sage.Simply.DataAccess.EntityFilters.ReportOptionsByRptOptIdFilter(rptOptId));
            foreach (DictionaryEntry entry in m_idLists)
            {
                bool accounts = IsAccountListType((ReportOptionsIDType)(short)entry.Key);
                foreach (int id in (IList)entry.Value)
                {
                    new ReportOptionsDetail(rptOptId, (short)entry.Key, accounts ? ConvertAcctInternalIdToAcctNum(id) : id).Save();
                }
            }
            ReportOptionsExchRate.Delete(new Sage.Simply.DataAccess.EntityFilters.ReportOptionsByRptOptIdFilter(rptOptId));
            foreach (ReportOptionsExchRate rate in m_exchRates)
            {
                ReportOptionsExchRate saved = new ReportOptionsExchRate(rptOptId, rate.CurrId);
                saved.ExchRate = rate.ExchRate;
                saved.Save();
            }
            m_templates = null;
            if (TemplateSaved != null)
            {
                TemplateSaved(this, EventArgs.Empty);
            }
            return true;
        }

        /// <summary>Keeps the options last used to run the report, for the next run.</summary>
        public void SaveLastUsedOnChange()
        {
            if (ReportOptions.IsDrillDown)
                return;
            ReportOptions.LastUsed = true;
            SaveOptions(false);
        }

        /// <summary>Saves the options a drill-down opened the report with.</summary>
        public void SaveDrillDownOptions()
        {
            ReportOptions.ReportOptionsID = FindDrilldownRptOptID();
            ReportOptions.IsDrillDown = true;
            ReportOptions.LastUsed = false;
            SaveOptions(false);
        }

        /// <summary>The ID of the user's drill-down options record for this report type, else the default ID.</summary>
        public int FindDrilldownRptOptID()
        {
            ReportOptionsDataList list = new ReportOptionsDataList();
            list.SortAndFilter(new Sage.Simply.DataAccess.EntityFilters.ReportOptionsDataDrilldownFilter(User.Instance.ID, CreateReportTypeID()));
            if (list.Count > 0)
            {
                return list[0].ReportOptionsID;
            }
            return ReportOptionsData.RPTOPTID_DEFAULT;
        }

        public void OnSaveTemplateClicked(object sender, CancelEventArgs e)
        {
            SaveTemplateModel model = new SaveTemplateModel(this);
            model.OnOKClicked(sender, e);
        }

        /// <summary>Takes the options of another model of the same report (a drill-down source).</summary>
        public virtual void CopyFromAnotherModel(ReportOptionsModel other)
        {
            foreach (DictionaryEntry entry in other.IDLists)
            {
                m_idLists[entry.Key] = ((ICloneable)entry.Value).Clone();
            }
            m_exchRates = ((ICloneable)other.ExchRates).Clone() as IBasicList;
        }

        protected void NotifyTemplateChanged()
        {
            if (TemplateChanged != null)
            {
                TemplateChanged(this, EventArgs.Empty);
            }
        }
        #endregion

        #region checks
        /// <summary>Runs the validating handlers (dates, periods, selections); false when one cancels.</summary>
        public virtual bool ValidateOptions()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (ValidatingEvent != null)
            {
                ValidatingEvent(this, e);
            }
            return !e.Cancel;
        }

        /// <summary>False, after a no-data alert, when the company has nothing to report.</summary>
        public virtual bool CanDisplayReportOptions()
        {
            if (!HaveDataOnFile())
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NO_DATA, "alert", "ALRTNODATA"));
                return false;
            }
            return true;
        }

        protected virtual bool HaveDataOnFile()
        {
            return true;
        }

        public override void OnOKClicked(object sender, CancelEventArgs e)
        {
            if (!ValidateOptions())
            {
                e.Cancel = true;
                return;
            }
            base.OnOKClicked(sender, e);
        }
        #endregion

        /// <summary>
        /// The ID lists the vendor and customer reports name: SELDor holds the selected vendors or
        /// customers (list 1, the list the vendor tasks fill), SALSDEPT the selected departments.
        /// </summary>
        public enum IDLIST : short
        {
            SELDor = (short)ReportOptionsIDType.RPTOPTTYPE_VEND,
            SALSDEPT = (short)ReportOptionsIDType.RPTOPTTYPE_DEPT
        }
    }
}
