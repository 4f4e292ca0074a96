/*
 * Manages four user-defined report filter rows on top of a report options model. Each row reads
 * and writes its own numbered set of field, criteria, value, option and type slots on the shared
 * filter data. The rows are built once in the constructor in a fixed order, so the first list
 * entry maps to slot 1 and the last to slot 4. The filter entity, the available fields and the
 * field lookups are read through the options model's sort filter on every access rather than
 * cached. When the options model raises its template-changed event, every row is refreshed, and
 * the entity's unchanged state is kept if it was clean before. Validation and text formatting are
 * handed to the value type of the chosen field.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports
{
    /// <summary>
    ///  The model for the report filter component.
    /// </summary>
    public class ReportFilterModel : ValidatingComponentNonData
    {
        #region private members
        /// <summary>
        /// The options model that owns the sort and filter data; every entity read below goes
        /// through it, and its template-changed event is subscribed to in the constructor.
        /// </summary>
        private ReportOptionsModel                  m_model;
        /// <summary>
        /// Holds the four rows in slot order, so positions in this list line up with the numbered
        /// slots on the filter data.
        /// </summary>
        private BasicList<OneReportFilter>          m_filters;
        /// <summary>
        /// Cache for MatchingCriteriaList; it stays null until that property is first read.
        /// </summary>
        private ListItemCollection                  m_criteriaList;
        #endregion

        #region private class
        /// <summary>
        ///  Model for the first filter
        /// </summary>
        private class FirstFilter : OneReportFilter
        {
            public FirstFilter(ReportFilterModel model)
                : base(model)
            {}

            #region protected methods
            /// <summary>
            /// Each override in this row binds the shared row logic to the slot-1 members, so this
            /// row edits only Field1, Criteria1, Value1, Option1 and FldType1.
            /// </summary>
            protected override short FieldInEntity
            {
                get { return FilterData.Field1; }
                set { FilterData.Field1 = value;}
            }

            protected override FilterMatchingCriteria CriteriaInEntity
            {
                get { return FilterData.Criteria1; }
                set { FilterData.Criteria1 = value; }
            }

            protected override string TextInEntity
            {
                get { return FilterData.Value1; }
                set { FilterData.Value1 = value; }
            }

            protected override bool OptionInEntity
            {
                get { return FilterData.Option1; }
                set { FilterData.Option1 = value; } 
            }

            protected override IReportFilterType FieldType
            {
                get { return FilterData.FldType1; }
                set { FilterData.FldType1 = value; }
            }

            #endregion
        }
        
        /// <summary>
        ///  Model for the second filter
        /// </summary>
        private class SecondFilter : OneReportFilter
        {
            public SecondFilter(ReportFilterModel model)
                : base(model)
            { }

            #region protected methods
            /// <summary>
            /// Same binding as the first row, but to the slot-2 members; only the numeric suffix
            /// differs.
            /// </summary>
            protected override short FieldInEntity
            {
                get { return FilterData.Field2; }
                set { FilterData.Field2 = value; }
            }

            protected override FilterMatchingCriteria CriteriaInEntity
            {
                get { return FilterData.Criteria2; }
                set { FilterData.Criteria2 = value; }
            }

            protected override string TextInEntity
            {
                get { return FilterData.Value2; }
                set { FilterData.Value2 = value; }
            }

            protected override bool OptionInEntity
            {
                get { return FilterData.Option2; }
                set { FilterData.Option2 = value; }
            }

            protected override IReportFilterType FieldType
            {
                get { return FilterData.FldType2; }
                set { FilterData.FldType2 = value; }
            }
            #endregion
        }

        /// <summary>
        ///  Model for the third filter
        /// </summary>
        private class ThirdFilter : OneReportFilter
        {
            public ThirdFilter(ReportFilterModel model)
                : base(model)
            { }

            #region protected methods
            /// <summary>
            /// Same binding again, this time to the slot-3 members.
            /// </summary>
            protected override short FieldInEntity
            {
                get { return FilterData.Field3; }
                set { FilterData.Field3 = value; }
            }

            protected override FilterMatchingCriteria CriteriaInEntity
            {
                get { return FilterData.Criteria3; }
                set { FilterData.Criteria3 = value; }
            }

            protected override string TextInEntity
            {
                get { return FilterData.Value3; }
                set { FilterData.Value3 = value; }
            }

            protected override bool OptionInEntity
            {
                get { return FilterData.Option3; }
                set { FilterData.Option3 = value; }
            }

            protected override IReportFilterType FieldType
            {
                get { return FilterData.FldType3; }
                set { FilterData.FldType3 = value; }
            }
            #endregion 
        }

        /// <summary>
        ///  Model for the fourth filter
        /// </summary>
        private class FourthFilter : OneReportFilter
        {
            public FourthFilter(ReportFilterModel model)
                : base(model)
            {
            }

            #region public property
            /// <summary>
            /// Unlike the first three rows, the last row reports that it has no and/or option.
            /// </summary>
            public override bool HasAndOrOption
            {
                get { return false; }
            }
            #endregion

            #region protected methods
            protected override short FieldInEntity
            {
                get { return FilterData.Field4; }
                set { FilterData.Field4 = value; }
            }

            protected override FilterMatchingCriteria CriteriaInEntity
            {
                get { return FilterData.Criteria4; }
                set { FilterData.Criteria4 = value; }
            }

            protected override string TextInEntity
            {
                get { return FilterData.Value4; }
                set { FilterData.Value4 = value; }
            }

            /// <summary>
            /// The option always reads as true and any write is dropped, so nothing is stored in an
            /// Option4 slot through this row; this pairs with HasAndOrOption being false.
            /// </summary>
            protected override bool OptionInEntity
            {
                get { return true; }
                set { }
            }

            protected override IReportFilterType FieldType
            {
                get { return FilterData.FldType4; }
                set { FilterData.FldType4 = value; }
            }
            #endregion
        }

        #endregion

        /// <summary>
        ///  Constructor
        /// </summary>
        /// <param name="model"></param>
        public ReportFilterModel(ReportOptionsModel model)
        {
            m_model = model;
            // The handler re-syncs every row whenever the options model switches template.
            m_model.TemplateChanged += new EventHandler(TemplateChanged_EventHanlder);
            //  create all filter models
            m_filters = new BasicList<OneReportFilter>();
            // Order matters: each row's list index is its slot number minus one, e.g. Filters[0]
            // edits Field1 and Filters[3] edits Field4.
            m_filters.Add(new FirstFilter(this));
            m_filters.Add(new SecondFilter(this));
            m_filters.Add(new ThirdFilter(this));
            m_filters.Add(new FourthFilter(this));
        }

        #region public method
        /// <summary>
        ///  To indicate if any filter has been set
        /// </summary>
        public bool HasFilter
        {
            // True only when the sort filter offers more than one field, e.g. a Count of 1 gives
            // false and a Count of 2 gives true.
            get { return AvailableFields.Count > 1; }
        }

        /// <summary>
        ///  The filters
        /// </summary>
        public BasicList<OneReportFilter> Filters
        {
            get { return m_filters; }
        }

        /// <summary>
        ///  Gets the fields that can be used to filter on
        /// </summary>
        public IBasicList AvailableFields
        {
            // Read through the options model on each access, so a replaced sort filter is picked
            // up without rebuilding this model.
            get { return m_model.ReportSortFilter.AvailableFields; }
        }

        /// <summary>
        ///  Get all the filter criteria
        /// </summary>
        public ListItemCollection MatchingCriteriaList
        {
            get 
            {
                // Built once on first access and then reused; the localized strings are looked up
                // only during this first build.
                if (m_criteriaList == null)
                {
                    m_criteriaList = new ListItemCollection();
                    
                    // Index 0 gets an empty description, so the list opens with a blank entry.
                    // Indexes 1 to 7 follow in this order: equal, not equal, greater, greater or
                    // equal, less, less or equal, starts with.
                    string description = "";
                    int index = 0;
                    m_criteriaList.AddOneDataLine(description, index);

                    description = SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_CRITERIA_EQUAL");
                    index = 1;
                    m_criteriaList.AddOneDataLine(description, index);

                    description = SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_CRITERIA_NOTEQUAL");
                    index = 2;
                    m_criteriaList.AddOneDataLine(description, index);

                    description = SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_CRITERIA_GREATER");
                    index = 3;
                    m_criteriaList.AddOneDataLine(description, index);

                    description = SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_CRITERIA_GREATEREQUAL");
                    index = 4;
                    m_criteriaList.AddOneDataLine(description, index);

                    description = SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_CRITERIA_LESS");
                    index = 5;
                    m_criteriaList.AddOneDataLine(description, index);

                    description = SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_CRITERIA_LESSEQUAL");
                    index = 6;
                    m_criteriaList.AddOneDataLine(description, index);

                    description = SimplyLanguage.Instance.GetString("rpt_options", "RPTFLTR_CRITERIA_STARTS");
                    index = 7;
                    m_criteriaList.AddOneDataLine(description, index);
                }
                return m_criteriaList; 
            }
        }

        /// <summary>
        ///  Indicates if any user defined filter has been added.  The filters only applies when this
        ///  property is true.
        /// </summary>
        public bool UserDefined
        {
            get { return ReportFilter.UserDefined; }
            set 
            {
                // Skips the entity write and both notifications when the value is unchanged, so
                // setting the same value again raises nothing.
                if (UserDefined != value)
                {
                    // The old value is read before the write, so PrePropertySet sees the previous
                    // state; PostPropertySet runs only after the entity holds the new value.
                    PrePropertySet("UserDefined", UserDefined, value);
                    ReportFilter.UserDefined = value;
                    PostPropertySet("UserDefined", value);
                }
            }
        }

        /// <summary>
        ///  The filter entity
        /// </summary>
        public ReportFilter ReportFilter
        {
            // Not cached: each access goes back through the options model to its current sort
            // filter.
            get { return m_model.ReportSortFilter.ReportFilter; }
        }

        /// <summary>
        ///  The filter entity dirty flag
        /// </summary>
        public bool IsDirty
        {
            // The dirty state is that of the filter entity alone, not of the row objects or the
            // options model.
            get { return ReportFilter.IsModified; }
        }

        /// <summary>
        ///  The report options entity
        /// </summary>
        public ReportOptionsData ReportOptions
        {
            get { return m_model.ReportOptions; }
        }

        public SortFilterField FindSortFilter(short ID)
        {
            return m_model.ReportSortFilter.FindSortFilter(ID);
        }

        public bool ValidateSettings()
        {
            // When user-defined filters are off, the four slots are not checked at all. Otherwise
            // the && chain stops at the first failing slot, e.g. an invalid slot 2 means slots 3
            // and 4 are never validated.
            if (!UserDefined)
                return true;
            // validate the 4 user-defined filters before allowing the report to go
            return (ValidateFilterField(ReportFilter.Field1, ReportFilter.Criteria1, ReportFilter.Value1) 
                && ValidateFilterField(ReportFilter.Field2, ReportFilter.Criteria2, ReportFilter.Value2)
                && ValidateFilterField(ReportFilter.Field3, ReportFilter.Criteria3, ReportFilter.Value3)
                && ValidateFilterField(ReportFilter.Field4, ReportFilter.Criteria4, ReportFilter.Value4));
        }

        /// <summary>
        ///  This format the text with seperators like date, money.  Special handling is provided 
        ///  for PimLevel filter.  Text that's not needed to sent to back are stripped off, e.g.
        ///  account name.
        /// </summary>
        /// <param name="filterType"></param>
        /// <param name="criteria"></param>
        /// <param name="enteredText"></param>
        /// <returns></returns>
        public string FormatValue(IReportFilterType filterType, FilterMatchingCriteria criteria, string enteredText)
        {
            // The formatting rules, including any that depend on the criteria, come from the
            // field's value type; this method only forwards the call to it.
            return (filterType as ReportFilterType).FormatText(enteredText, criteria);
        }
        #endregion 

        #region private method
        /// <summary>
        ///  Validate a filter field setting
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <param name="criteria"></param>
        /// <param name="enteredText"></param>
        /// <returns></returns>
        private bool ValidateFilterField(short fieldIndex, FilterMatchingCriteria criteria, string enteredText)
        {
            // Finds the sort/filter field for the slot's field index, then lets that field's value
            // type judge the criteria and the entered text together.
            IReportFilterType filterType = FindSortFilter(fieldIndex).ValueType;
            return (filterType as ReportFilterType).Validate(criteria, enteredText); 
        }

        private void TemplateChanged_EventHanlder(object sender, EventArgs e)
        {
            // Captured before anything reacts to the template change, because the rows' refresh
            // may write to the entity and mark it modified.
            bool dirty = IsDirty;

            // One notification is raised, with an empty property name and no value, before the
            // rows refresh.
            PostPropertySet("", null);
            foreach (OneReportFilter filter in m_filters)
            {
                // Once every row has refreshed, the entity is reset as unchanged only if it was
                // clean before and is modified now. A template switch alone therefore leaves no
                // pending changes, while an entity that was already dirty keeps its state.
                filter.TemplateChanged();
            }

            //  set filter to new as unchanged
            if (!dirty && IsDirty)
                ReportFilter.ResetAsUnchanged(); 
        }
        #endregion
    }
}
