/*
 * Holds the shared option model behind the time and billing reports: a main grouping fixed by each
 * subclass, optional drop-down categories picked as a bit mask, and a group-by choice saved as a
 * grouping ID. CategorySelection and CategoryGroupBy are stored in ReportOptions.ComboBox1 and
 * RadioBtn2, and setting the mask re-picks the group-by, fills empty category selections and
 * re-announces the enabled radio buttons. SelectedDropDownGroupings, CreateOrderGroupingArray and
 * GetGroupingArray turn these choices into the ordered grouping list used for sorting and
 * filtering rows. TBBaseOptions adds the date range and exchange-rate checks, and
 * TBExchangeRatesModel edits those rates in a dialog.
 */
using System;
using System.Collections;
using Simply.Domain.General;
using Simply.Domain.Utility; // SimplyLanguage
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.TimeBilling.TBReports;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataAccess.Custom;
using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.TimeBilling
{
    /// <summary>
    /// Provides replacement logic for TBR2000/TBR3000/TBR5000/TBR4000/SMR1000/SMR3000
    /// </summary>
    public abstract class TBOptions : TBBaseOptions
    {
        #region Public Abstract properties/methods
        /// <summary>
        /// Gets the grouping class, from which this instance
        /// can retrieve proper properties.
        /// </summary>
        public abstract TBGroupingWithCategory TBReportGrouping { get; }

        /// <summary>
        /// Subclasses return their TBGroupingWithCategory entries; several methods below call this
        /// on every use, so each call should yield the same entries in the same order.
        /// </summary>
        public abstract IBasicList CreateCategoryCollection(); // About Category
        #endregion

        /// <summary>
        /// Checkbox IDs handed to groupings as their include-inactive checkbox;
        /// CreateFromGroupingID uses only the three "2" variants.
        /// </summary>
        protected const short RT_TIME_INACTCUST = 10;
        protected const short RT_TIME_INACTEMP = 11;
        protected const short RT_TIME_INACTACT = 12;
        protected const short RT_TIME_INACTCUST2 = 15;
        protected const short RT_TIME_INACTEMP2 = 16;
        protected const short RT_TIME_INACTACT2 = 17;

        #region Data fields
        /// <summary>
        /// Lazily built by CategoriesList and kept for the life of this object.
        /// </summary>
        private IBasicList m_categoriesList;
        /// <summary>
        /// Cached per-category enabled flags, cleared by TemplateChanged and by the
        /// CategorySelection setter so the next read rebuilds them.
        /// </summary>
        private BasicList<bool> m_enableGroupbyList;
        #endregion

        #region Constructor
        public TBOptions()
        {
            // Subscribed here so a template load drops the cached enabled list built from the old
            // selection.
            TemplateChanged += new EventHandler(this.TBOptions_TemplateChanged);
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Extends the exchange-rate check of the base class: OK also needs at least one item
        /// chosen in the main grouping's category.
        /// </summary>
        public override bool EnableOKButton
        {
            get
            {
                if (!base.EnableOKButton)
                    return false;
                // For customer and activity groupings GetSelectCategory builds a new category
                // object on each call, while the employee grouping reuses one, so this reads the
                // selection fresh every time.
                if (TBReportGrouping.GetSelectCategory(this).SelectedItemIdList.Count == 0)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Same object choice as in EnableOKButton, so callers may get a new instance on every
        /// read.
        /// </summary>
        public SelectCategory MainSelectCategory
        {
            get
            {
                SelectCategory cat = TBReportGrouping.GetSelectCategory(this);
                return cat;
            }
        }

        /// <summary>
        /// A list of enabled groups.
        /// This determines which groupby radio buttons should be enabled or disabled,
        /// based on the category selection group box's checkbox selection.
        /// </summary>
        public BasicList<bool> EnableGroupbyList
        {
            get
            {
                if (m_enableGroupbyList == null)
                {
                    m_enableGroupbyList = new BasicList<bool>();
                    foreach (TBGroupingWithCategory item in CategoriesList)
                    {
                        // An entry is enabled when its Flag bit is in the mask; for example mask
                        // 0xC000 enables the customer (0x4000) and employee (0x8000) entries and
                        // disables activity (0x10000).
                        bool enabled = (item.Flag & this.CategorySelection) != 0;
                        m_enableGroupbyList.Add(enabled);
                    }
                }
                return m_enableGroupbyList;
            }
        }

        /// <summary>
        /// Gets the category collection.
        /// </summary>
        public IBasicList CategoriesList
        {
            get
            {
                if (m_categoriesList == null)
                {
                    m_categoriesList = CreateCategoryCollection();
                }
                return m_categoriesList;
            }
        }

        /// <summary>
        /// Gets/Sets the category selection
        /// </summary>
        public int CategorySelection
        {
            // A bit mask of TBGroupingWithCategory.Flag values, such as a single flag or two flags
            // ORed by CreateCategoryListItemCollection.
            get { return ReportOptions.ComboBox1; }
            set
            {
                if (value != this.CategorySelection)
                {
                    PrePropertySet("CategorySelection", CategorySelection, value);
                    try
                    {
                        this.ReportOptions.ComboBox1 = value;
                        // Must follow the store above, because SelectFirstAvailableCategory and
                        // SwitchGroupOptions read CategorySelection back.
                        SelectFirstAvailableCategory();
                        SwitchGroupOptions();
                        // Cleared before the loop so each notification reports flags rebuilt from
                        // the new mask.
                        this.m_enableGroupbyList = null;
                        for (int i = 0; i < EnableGroupbyList.Count; i++)
                        {
                            PostPropertySet("EnableGroupbyList[" + i.ToString() + "]", EnableGroupbyList[i]);
                        }
                    }
                    finally
                    {
                        // In finally so listeners get the closing notice even if a step above
                        // throws.
                        PostPropertySet("CategorySelection", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets/Sets the grouping Id.
        /// </summary>
        public short CategoryGroupBy
        {
            // Holds a grouping ID as mapped by CreateFromGroupingID: 1 date, 2 activity, 3
            // employee, 4 customer, 5 the IncTBGrouping entry.
            get { return ReportOptions.RadioBtn2; }
            set
            {
                if (CategoryGroupBy != value)
                {
                    PrePropertySet("CategoryGroupBy", CategoryGroupBy, value);
                    try
                    {
                        this.ReportOptions.RadioBtn2 = value;
                    }
                    finally
                    {
                        PostPropertySet("CategoryGroupBy", value);
                    }
                }
            }
        }

        /// <summary>
        /// Tells the binding layer to re-query this value whenever IsSummary changes.
        /// </summary>
        [DependsOn("IsSummary")]
        public bool EnableGroupByDate
        {
            get
            {
                // Only for detailed reports (TBR2000/3000)
                return !IsSummary;
            }
        }

        public bool ShowIncludeForeign
        {
            get
            {
                // Shown only when the main grouping allows it and the company uses multiple
                // currencies.
                return this.TBReportGrouping.ShowIncludeForeign && CompOther.Instance.UseMultiCurr;
            }
        }

        public bool IncludeForeign
        {
            // Checkbox 2 holds the stored choice, but the value reads false whenever the row is
            // hidden.
            get { return this.ReportOptions.GetCheckBoxOption(2) && this.ShowIncludeForeign; }
            set { this.ReportOptions.SetCheckBoxOption(2, value); }
        }

        public bool IncludeTimeSlipCol // TBR2000/3000 only
        {
            get { return !IsSummary; }
        }

        protected override bool IsSummaryToSave
        {
            get
            {
                return base.IsSummaryToSave;
            }
            set
            {
                base.IsSummaryToSave = value;
                // A switch to summary can leave the date group-by (ID 1) invalid, so the radio
                // choice is re-checked at once.
                CheckNextAvailableRadioButton();
            }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Builds the drop-down entries: each category alone, then every unordered pair with ORed
        /// flags, so three categories give 3 + 3 = 6 entries.
        /// </summary>
        public virtual ListItemCollection CreateCategoryListItemCollection()
        {
            ListItemCollection col = new ListItemCollection();
            IBasicList catCol = this.CreateCategoryCollection();

            // fill 1 item list
            foreach (TBGroupingWithCategory opt in catCol)
            {
                col.AddOneDataLine(opt.DisplayName, opt.Flag);
            }

            // fill 2 items list
            if (catCol.Count > 1)
            {
                // idx1 is fixed to the count once; i stops one short so each pair (i, j) with j >
                // i is added once, in collection order.
                for (int idx1 = catCol.Count, i = 0; i < idx1 - 1; i++)
                {
                    for (int j = i + 1; j < idx1; j++)
                    {
                        TBGroupingWithCategory opt1 = catCol[i] as TBGroupingWithCategory;
                        TBGroupingWithCategory opt2 = catCol[j] as TBGroupingWithCategory;
                        string name = opt1.DisplayName + SimplyLanguage.Instance.GetString("NET_TimeRep", "TBR_AND") + opt2.DisplayName;
                        int flag = opt1.Flag | opt2.Flag;
                        col.AddOneDataLine(name, flag);
                    }
                }
            }

            return col;
        }

        /// <summary>
        /// A row must pass the main grouping's filter and then the filter of every selected
        /// drop-down grouping; the first failure rejects it.
        /// </summary>
        public bool IncludeInReport(TimeBillingRptData data)
        {
            if (!this.TBReportGrouping.IncludeInReport(data, this))
                return false;

            IBasicList cateories = this.SelectedDropDownGroupings();
            foreach (TBGroupingWithCategory catetory in cateories)
            {
                if (!catetory.IncludeInReport(data, this))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns an array (ArrayList) of the grouping IDs sorted.
        /// The first item is the main grouping ID.
        /// The second item does not need to be the second selection.
        /// It is the GroupingId of the second non blank item
        /// in the sorted array of TBGroupings.
        /// The last item is date which has groupingId of 1.
        /// </summary>
        /// <returns>IBasicList(Of integer)</returns>
        public virtual IBasicList GetOrderArray()
        {
            // BlankTBGrouping yields -1, so detailed layouts padded in GetGroupingArray always
            // return four IDs; for example group-by employee with employee and activity selected
            // gives main ID, 3, 1, 2.
            IBasicList myArray = new BasicList<int>();
            IBasicList groupings = GetGroupingArray();
            foreach (TBGrouping grp in groupings)
            {
                myArray.Add(grp.GroupingID());
            }
            return myArray;
        }

        public IBasicList GetGroupingArray()
        {
            // Copies CreateOrderGroupingArray, dropping a trailing date level for summary reports
            // and padding detailed reports to four levels.
            IBasicList finalArray = new BasicList<TBGrouping>();
            IBasicList temp = this.CreateOrderGroupingArray();
            foreach (TBGrouping grp in temp)
            {
                // In summary mode a DateTBGrouping that is the final entry is left out, so a
                // summary ends at its last category level.
                if (IsSummary && ListUtil.IsLastRecordInCollection(temp, grp) && grp is DateTBGrouping)
                {
                    break;
                }
                finalArray.Add(grp);
            }
            // Detailed layouts with only one category selected get a blank fourth level so callers
            // can rely on four entries.
            if (!IsSummary && finalArray.Count == 3)
                finalArray.Add(new BlankTBGrouping());
            return finalArray;
        }

        public String GetSelectedGroupByDesc()
        {
            // An unset or unknown ID falls back to the customer grouping in CreateFromGroupingID,
            // so this never returns null.
            TBGrouping opt = this.CreateFromGroupingID(this.CategoryGroupBy);
            return opt.SingularName;
        }

        public String GetSelectedCategoryDesc()
        {
            ListItemCollection col = this.CreateCategoryListItemCollection();
            // Looks up the current mask among the single and paired entries; a mask matching no
            // entry gives an empty string.
            IListItem item = col.FindById(this.CategorySelection);
            if (item != null)
                return item.DisplayString;
            else
                return "";
        }

        /// <summary>
        /// Returns the group-by category first (if it is a category), then the other selected
        /// categories in collection order; for example mask 0xC000 with group-by 3 gives employee
        /// then customer.
        /// </summary>
        public IBasicList SelectedDropDownGroupings()
        {
            int catsel = this.CategorySelection;
            IBasicList myArray = new BasicList<TBGroupingWithCategory>();
            IBasicList catCol = CreateCategoryCollection();
            TBGrouping opt1 = this.CreateFromGroupingID(this.CategoryGroupBy);
            if (opt1 is TBGroupingWithCategory)
            {
                myArray.Add(opt1);
                // The group-by flag is cleared from the local mask so the loop below does not add
                // that category a second time.
                catsel = catsel & ~(opt1 as TBGroupingWithCategory).Flag;
            }

            foreach (TBGroupingWithCategory opt in catCol)
            {
                if ((opt.Flag & catsel) != 0)
                {
                    myArray.Add(opt);
                }
            }
            return myArray;
        }

        public bool SumLikeDetailRows()
        {
            return IsSummary;
        }

        /// <summary>
        /// Sets defaults for a vertical report layout: radio buttons, checkbox options 2 to 7 and
        /// 10 to 12, the first category, and exchange rates for the end date.
        /// </summary>
        public override void InitForVerticalReport(string name)
        {
            base.InitForVerticalReport(name);

            // default checkbox state
            this.ReportOptions.RadioBtn1 = 1;
            this.ReportOptions.RadioBtn2 = 0;

            this.ReportOptions.SetCheckBoxOption(2, false);
            this.ReportOptions.SetCheckBoxOption(3, true);
            this.ReportOptions.SetCheckBoxOption(4, true);
            this.ReportOptions.SetCheckBoxOption(5, false);
            this.ReportOptions.SetCheckBoxOption(6, false);
            this.ReportOptions.SetCheckBoxOption(7, false);
            this.ReportOptions.SetCheckBoxOption(10, false);
            this.ReportOptions.SetCheckBoxOption(11, false);
            this.ReportOptions.SetCheckBoxOption(12, false);

            // default selection of category
            this.ReportOptions.ComboBox1 = 0;
            IBasicList collection = this.CreateCategoryCollection();
            if (collection.Count > 0)
            {
                this.CategorySelection = (collection[0] as TBGroupingWithCategory).Flag;
            }

            // fill exchange rates
            AddMissingExchRates(ExchRates, DateRange.EndDate);
        }

        /// <summary>
        /// Default template: summary mode, foreign currency off, and every item selected in the
        /// main category and in each drop-down category.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            // default checkbox state
            this.IsSummaryToSave = true;
            this.IncludeForeign = false;

            // default selection of category
            this.TBReportGrouping.GetSelectCategory(this).SelectAll();
            IBasicList collection = this.CreateCategoryCollection();
            if (collection.Count > 0)
            {
                this.CategorySelection = (collection[0] as TBGroupingWithCategory).Flag;
                foreach (TBGroupingWithCategory opt in collection)
                {
                    opt.GetSelectCategory(this).SelectAll();
                }
            }
        }
        #endregion

        #region Event handlers

        private void TBOptions_TemplateChanged(object sender, EventArgs e)
        {
            // Read again on next access through EnableGroupbyList.
            this.m_enableGroupbyList = null; //To force re-calculation
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Layout is main grouping, group-by grouping, then a third level: summary takes the second
        /// selected category or date; detailed takes date (or the first category when group-by is
        /// date) plus the second category if one exists.
        /// </summary>
        private IBasicList CreateOrderGroupingArray()
        {
            IBasicList myArray = new BasicList<TBGrouping>();
            IBasicList cateories = this.SelectedDropDownGroupings();

            myArray.Add(this.TBReportGrouping);
            // Built from the stored ID, so it matches the first entry of the categories list only
            // when group-by is a category.
            TBGrouping dropGrpng = this.CreateFromGroupingID(this.CategoryGroupBy);
            myArray.Add(dropGrpng);

            if (IsSummary)
            {
                if (cateories.Count <= 1)
                    myArray.Add(new DateTBGrouping());
                else
                    myArray.Add(cateories[1] as TBGroupingWithCategory);
            }
            else
            {
                if (dropGrpng is DateTBGrouping)
                    myArray.Add(cateories[0] as TBGroupingWithCategory);
                else
                    myArray.Add(new DateTBGrouping());
                if (cateories.Count > 1)
                    myArray.Add(SelectedDropDownGroupings()[1] as TBGroupingWithCategory);
            }

            return myArray;
        }

        /// <summary>
        /// Treats the group-by as missing when it is 0, when it is date (1) but dates are not
        /// allowed, or when it names a category not in the mask, and then re-selects.
        /// </summary>
        private void CheckNextAvailableRadioButton()
        {
            // A stored value of 0 means no group-by was ever chosen.
            bool missing = CategoryGroupBy == 0;

            if (!this.EnableGroupByDate)  // Not available if EnableGroupByDate is False
                if (this.CategoryGroupBy == 1)
                    missing = true;

            // Is the grouping radio button still available? If yes, do not change it.
            IBasicList catCol = CreateCategoryCollection();
            int catSel = CategorySelection;
            foreach (TBGroupingWithCategory opt in catCol)
            {
                if ((opt.Flag & catSel) == 0 &&
                   opt.GroupingID() == this.CategoryGroupBy)
                    missing = true;
            }

            // Left as is when none of these cases hold, so a valid user choice survives a mode
            // change.
            if (missing)
                SelectFirstAvailableCategory();
        }

        /// <summary>
        /// Picks the first category in collection order whose flag is in the mask; if none match,
        /// CategoryGroupBy keeps its old value.
        /// </summary>
        private void SelectFirstAvailableCategory()
        {
            // Set to first available category
            IBasicList cat = CreateCategoryCollection();
            int catsel = CategorySelection;
            foreach (TBGroupingWithCategory opt in cat)
            {
                if ((opt.Flag & catsel) != 0)
                {
                    // Goes through the property so its change notifications fire.
                    CategoryGroupBy = (short)opt.GroupingID();
                    break;
                }
            }
        }

        private TBGrouping CreateFromGroupingID(int groupingID)
        {
            // IDs match each grouping's GroupingID(); any other value, including 0, is treated as
            // customer.
            switch (groupingID)
            {
                case 4:
                    return new CustTBGrouping(TBOptions.RT_TIME_INACTCUST2);
                case 2:
                    return new ActTBGrouping(TBOptions.RT_TIME_INACTACT2);
                case 1:
                    return new DateTBGrouping();
                case 3:
                    return new EmpTBGrouping(TBOptions.RT_TIME_INACTEMP2);
                case 5:
                    return new IncTBGrouping(0);
                default:
                    return new CustTBGrouping(TBOptions.RT_TIME_INACTCUST2);
            }
        }

        /// <summary>
        /// Sets the groupings/optional checkbox off and unchecked if they
        /// are not enabled (i.e. Actiivty is checked in the dropdown)
        /// </summary>
        private void SwitchGroupOptions() //For TBR2000/TBR3000/TBR4000/TBR5000
        {
            // For each selected category with nothing chosen, selects all items so the new
            // grouping does not filter out every row.
            IBasicList newGroupings = this.SelectedDropDownGroupings();
            foreach (TBGroupingWithCategory grp in newGroupings)
            {
                SelectCategory cat = grp.GetSelectCategory(this);
                if (cat.SelectedItemIdList.Count == 0)
                {
                    cat.SelectAll();
                }
            }
        }
        #endregion
    }
}
namespace Simply.Domain.Reports.TimeBilling
{
    /// <summary>
    /// Base for time reports: a date range, and exchange rates that are needed only when some
    /// customer in another currency has time slips.
    /// </summary>
    public abstract class TBBaseOptions : OptionsModelSummaryDetail
    {
        /// <summary>
        /// Set once by the constructor and carried across Clone.
        /// </summary>
        private bool m_showExchRates;
        private ReportDateRange m_dateRange;

        public TBBaseOptions()
        {
            // Looks for the first customer in a non-home currency that has time slip activity; one
            // match is enough, so the loop stops there.
            if (CompOther.Instance.UseMultiCurr)
            {
                IBasicList cusLists = CustomerListRecMgr.Instance.ListCollection;
                foreach (CustomerListRec rec in cusLists)
                {
                    if (rec.CurrncyId != CompOther.Instance.HomeCurrencyID)
                    {
                        // Check the customer has time/slips
                        if (CustomerDataService.CustomerHasTSActivities(rec.ID))
                        {
                            m_showExchRates = true;
                            break;
                        }
                    }
                }
            }

            // Runs last, after the exchange-rate flag is known; subclasses can override the date
            // setup.
            InitDateRange();
        }

        public override bool EnableOKButton
        {
            get
            {
                // Rates block OK only when they are shown; when hidden the list is never checked.
                if (this.ShowExchRates() && !this.ValidExchRateList)
                    return false;
                else
                    return true;
            }
        }

        public ReportDateRange DateRange
        {
            get
            {
                return m_dateRange;
            }
        }

        /// <summary>
        /// Whether the exchange rate list is valid. i.e. all items have non-zero value.
        /// </summary>
        public bool ValidExchRateList
        {
            get
            {
                // Needs exactly one rate per currency setting minus one; for example three
                // settings need two rates, all non-zero.
                if (!(ExchRates.Count > 0 && ExchRates.Count == Currencies.Instance.Settings.Count - 1))
                    return false;
                else
                {
                    foreach (ReportOptionsExchRate rec in ExchRates)
                    {
                        if (rec.ExchRate == 0)
                            return false;
                    }
                }

                return true;
            }
        }

        public void ExchRatesChanged()
        {
            // Posts a change with no value so bound views read ValidExchRateList again after the
            // dialog saves rates.
            this.PostPropertySet("ValidExchRateList", null);
        }

        public bool ShowExchRates()
        {
            return m_showExchRates;
        }

        /// <summary>Takes the exchange rates of another time report's options (a drill-down source).</summary>
        public void CopyExchRates(TBBaseOptions other)
        {
            // Replaces all existing rates instead of merging them.
            ExchRates.Clear();
            foreach (ReportOptionsExchRate rate in other.ExchRates)
            {
                // Each copy is keyed to this report's options ID, so the saved rates belong to
                // this report and not the source.
                ReportOptionsExchRate copy = new ReportOptionsExchRate(ReportOptions.ReportOptionsID, rate.CurrId);
                copy.ExchRate = rate.ExchRate;
                ExchRates.Add(copy);
            }
        }

        public TBExchangeRatesModel CreateTBExchangeRatesModel()
        {
            return new TBExchangeRatesModel(ExchRates, this);
        }
 
        #region Clonable Support

        public override object Clone()
        {
            TBBaseOptions lines = base.Clone() as TBBaseOptions;
            // The flag is set again on the clone so it keeps this instance's result.
            lines.m_showExchRates = m_showExchRates;
            return lines;
        }
        #endregion

        #region Init methods
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // Default range is the current fiscal year, limited as ThisFiscCalYearRange allows.
            ThisFiscCalYearRange range = new ThisFiscCalYearRange();
            this.m_dateRange.StartDate = range.StartDateLimited;
            this.m_dateRange.EndDate = range.EndDateLimited;
            SetLandScapeAsDefault();

            // Runs after the end date is set because the missing rates are filled for that date.
            AddMissingExchRates(ExchRates, DateRange.EndDate);
        }

        protected virtual void InitDateRange()
        {
            // Range spans the base date to fiscal year end and starts with both ends on the
            // session date.
            this.m_dateRange = new ReportDateRange(this);
            this.m_dateRange.MinDate = Sage.Simply.Domain.Entities.Support.SimplyBaseDate.NEWBDATE;
            this.m_dateRange.MaxDate = Company.Instance.FiscalEnd;
            this.m_dateRange.StartDate = this.m_dateRange.EndDate = CompShared.Instance.SessionDate;

            this.FillStartDatesList(this.m_dateRange.StartDatesList);
            this.FillEndDatesList(this.m_dateRange.EndDatesList);
        }
        /// <summary>
        /// Offers two quick picks: the base date and the session date.
        /// </summary>
        protected virtual void FillStartDatesList(BasicList<DateTime?> dates)
        {
            dates.Clear();
            dates.Add(Sage.Simply.Domain.Entities.Support.SimplyBaseDate.NEWBDATE);
            dates.Add(CompShared.Instance.SessionDate);
        }
        protected virtual void FillEndDatesList(BasicList<DateTime?> dates)
        {
            // End-date choices are the same two dates unless a subclass overrides this.
            FillStartDatesList(dates);
        }
        #endregion

    }

    /// <summary>
    /// Dialog model for editing a time report's exchange rates, valued as of the report's end date.
    /// </summary>
    public class TBExchangeRatesModel : GenericDialogModel
    {
        private CurrencyExchangeRatesModel m_exchangeRatesModel;

        public TBExchangeRatesModel(IBasicList exchRates, ReportOptionsModel reportOptions)
        {
            // The cast means reportOptions must be a TBBaseOptions to supply its end date.
            m_exchangeRatesModel = new CurrencyExchangeRatesModel(exchRates, reportOptions, (reportOptions as TBBaseOptions).DateRange.EndDate);
        }

        public CurrencyExchangeRatesModel CurrencyExchangeRatesModel
        {
            get
            {
                return m_exchangeRatesModel;
            }
        }

        public ReportOptionsModel ReportOptions
        {
            get { return CurrencyExchangeRatesModel.ReportOptions; }
        }

        public String Title
        {
            get
            {
                return this.ReportOptions.ReportOptionsTitle;
            }
        }

        public override bool EnableOKButton
        {
            get
            {
                // Always enabled; the rate lines are validated in OnOKClicked instead.
                return true;
            }
        }

        public override void OnOKClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.OnOKClicked(sender, e);
            // Invalid lines cancel the close, so nothing is saved and the dialog stays open.
            if (!this.CurrencyExchangeRatesModel.ValidLines())
            {
                e.Cancel = true;
                return;
            }
            // Saved first, then the options model is told so its OK state is re-evaluated with the
            // new rates.
            CurrencyExchangeRatesModel.SaveExchangeRates();
            (ReportOptions as TBBaseOptions).ExchRatesChanged();
        }
    }
}
