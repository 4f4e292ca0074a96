using System;

using Simply.Domain.Reports.Support;

using Sage.Simply.Domain.Entities;
using acct = Sage.Simply.Domain.Entities.Account;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

using Simply.Domain.Utility;
using OptionModel = Simply.Framework.Domain.Reports.ReportOptionsModel;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    using Simply.Framework.Domain.Reports;
    using Simply.Domain.Utility;
    using Simply.Domain.Reports.Support;
    using Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports;
	#region Begin Tech Preview - FinancialStateReportOptionsModel

	/// <summary>
    /// This Domain class is used for FinancialStateReportOptions and ConsdFinancialStmtReportOptions
	/// </summary>
    public abstract class FinancialStateReportOptionsModel : FinancialStateReportOptionsModelBase
	{
        #region Data Memebers
        private DepartmentsCategory m_selectDepts;
        #endregion

        public FinancialStateReportOptionsModel()
			: base()
		{
            // The department category takes this model, so it reads the live option values rather
            // than a copy.
            m_selectDepts = new FinancialDepartmentsCategory(this);
		}

        /// <summary>
        /// Provides the fiscal year options of the report.
        /// </summary>
        public abstract IFiscYearOptions FiscalYearOptions
        {
            get;
        }

		/// <summary>
        /// Initializes options as default template values
		/// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            ReportType = ReportTypeEnum.Normal;
            ReportOn = ReportOnEnum.ShowPercent;
            // Notes start on only when the report has notes; the base version returns false, so
            // notes start off.
            ShowNotes = HasNotesToDisplay();
            SuppressSubGroupAccts = false;
            ShowDepartments = false;
        }

        public override bool ShowDateRangeToolBar 
        {
            // Comparative reports hide the date range toolbar even when the base class would show
            // it.
            get { return !Comparative && base.ShowDateRangeToolBar; }
        }

        protected virtual void OnReportTypeChanged(int orgType){
            // Any report type change turns departments off, so a department layout never carries
            // over to another type.
            if (CanShowDepartments && ShowDepartments)
            {
                ShowDepartments = false;
            }
        }
        protected void OnFiscalYearChanged(int prevFiscalYear, int newFiscalYear)
        {
            if (CanShowDepartments && ShowDepartments)
            {
                // A fiscal year value below 1000 on either side of the change turns departments
                // off.
                if (prevFiscalYear < 1000 || newFiscalYear < 1000)
                {
                    ShowDepartments = false;
                }
            }
        }
        /// <summary>
        /// Provides a collection of report type values and associated descriptions
        /// </summary>
        /// <returns></returns>
        public virtual ListItemCollection CreateReportTypeCollection()
        {
            // The base offers no report types; derived reports fill this list with their own
            // choices.
            ListItemCollection col = new ListItemCollection();

            return col;
        }

        /// <summary>
        /// Provides a collection of report 'ReportOn' options and associated descriptions
        /// </summary>
        /// <returns></returns>
        public virtual ListItemCollection CreateReportOnCollection()
        {
            ListItemCollection col = new ListItemCollection();
            col.AddOneDataLine(SimplyLanguage.Instance.GetString("Balance", "BALREPTY1"), (int)ReportOnEnum.AmountsOnly);
            col.AddOneDataLine(SimplyLanguage.Instance.GetString("Balance", "BALREPTY2"), (int)ReportOnEnum.ShowPercent);
            col.AddOneDataLine(SimplyLanguage.Instance.GetString("Balance", "BALREPTY3"), (int)ReportOnEnum.ShowDifference);

            return col;
        }

        /// <summary>
        /// Provides a collection of report Fiscal/Calendar Year list
        /// </summary>
        /// <returns></returns>
        public virtual ListItemCollection CreateYearListCollection()
        {
            return FiscYearModel.GetSelectionList(HasHistory);
        }

		#region Begin Abstract Members

        /// <summary>
        /// Provides a flag whether the Show Departments option is available.
        /// </summary>
        public virtual bool CanShowDepartments
        {
            get { return CompOther.Instance.UseDepartments; }
        }

        /// <summary>
        /// Provides one value which presents the Report Type as Normal, Comparative, Historical.
        /// </summary>
        public virtual ReportTypeEnum ReportType
		{
            get { return (ReportTypeEnum)ReportTypeValue; }
            set { ReportTypeValue = (int)value; }
		}

        /// <summary>
        /// Provides one value which presents the Report Type as Normal, Comparative, Historical.
        /// </summary>
        public virtual int ReportTypeValue
        {
            get { return ReportOptions.ComboBox1; }
            set
            {
                // Setting the same value is a no-op, so no change notifications fire.
                if (ReportTypeValue != value)
                {
                    PrePropertySet("ReportTypeValue", ReportTypeValue, value);
                    try
                    {
                        // The old value is captured before the store so the change handler can
                        // compare against it.
                        int originalValue = ReportTypeValue;
                        ReportOptions.ComboBox1 = value;
                        OnReportTypeChanged(originalValue);
                    }
                    finally
                    {
                        // The post notification runs in finally, so listeners are told even when
                        // the change handler throws.
                        PostPropertySet("ReportTypeValue", value);
                    }
                }
            }
        }

        /// <summary>
        /// Provides data to define the Report On Format
        /// </summary>
        public ReportOnEnum ReportOn
        {
            get { return (ReportOnEnum)ReportOnValue; }
            set { ReportOnValue = (int)value; }
        }

        /// <summary>
        /// Provides data to define the Report On Format
        /// </summary>
        public int ReportOnValue
		{
			get 
            {
                // A stored -1 means unset and reads as 0, which is AmountsOnly.
                if (ReportOptions.ComboBox2 != -1)
                {
                    return ReportOptions.ComboBox2;
                }
                else
                {
                    return 0;
                } 
            }
			set 
            {
                // This compares the raw stored value, so setting 0 over an unset -1 still stores
                // and notifies.
                if (ReportOptions.ComboBox2 != value)
                {
                    PrePropertySet("ReportOnValue", ReportOnValue, value);
                    try
                    {
                        ReportOptions.ComboBox2 = value;
                    }
                    finally
                    {
                        PostPropertySet("ReportOnValue", value);
                    }
                }
            }
        }

        /// <summary>
        /// Provide one flag as to whether the report type is comparative.
        /// </summary>
        [DependsOn("ReportTypeValue")]
        public bool Comparative
        {
            // Both the two-column and four-year comparative types count as comparative.
            get { return ReportType == ReportTypeEnum.Comparative|| ReportType == ReportTypeEnum.Comparative4; }
            // Clearing the flag always resets the type to Normal, even from Historical.
            set { ReportType = value ? ReportTypeEnum.Comparative : ReportTypeEnum.Normal; }
        }
        /// <summary>
        /// Provide one flag as to whether the report type is not Comparative.
        /// </summary>
        [DependsOn("ReportTypeValue")]
        public bool NotComparative
        {
            get { return !Comparative; }
        }

        /// <summary>
        /// Provide one flag as to whether the report type is normal report.
        /// </summary>
        [DependsOn("ReportTypeValue")]
        public virtual bool IsNormal
        {
            get { return ReportType == ReportTypeEnum.Normal; }
        }

        /// <summary>
        /// Provide one flag as to whether two balance columns are used, i.e. the report type is not the four-year comparative.
        /// </summary>
        public virtual bool UseTwoColumnsForBalance
        {
            get { return ReportType != ReportTypeEnum.Comparative4; }
        }

        /// <summary>
        /// Provide one flag as to whether the comparative checkbox is used.
        /// </summary>
        public virtual bool UseComparativeCheckbox
        {
            // The comparative checkbox is used only when there is no last-year data.
            get { return HasOnlyOneYearOfData; }
        }

        /// <summary>
        /// Provide one flag as to whether the company has no data for last fiscal year.
        /// </summary>
        public virtual bool HasOnlyOneYearOfData
        {
            get { return !CompOther.Instance.HaveLYFiscal; }
        }

        /// <summary>
        /// Provides access to the departments option settings.
        /// </summary>
        public DepartmentsCategory SelectDepts
        {
            get { return m_selectDepts; }
        }

		/// <summary>
        /// Provides data to define ShowDepartments report option
		/// </summary>
        public bool ShowDepartments
		{
            // The stored flag is ignored while the company does not use departments, so this reads
            // false then.
            get { return ReportOptions.GetCheckBoxOption(1) && CompOther.Instance.UseDepartments; }
			set 
			{
                if (ShowDepartments != value)
                {
                    PrePropertySet("ShowDepartments", ShowDepartments, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(1, value);
                        // Default department options are applied only when departments actually
                        // turn on.
                        if (ShowDepartments)
                        {
                               SelectDepts.SetDefaultDeptOptions();
                        }
                        // Column visibility follows the new department setting, so it runs after
                        // the flag is stored.
                        ShowHideColumns();
                    }
                    finally
                    {
                        PostPropertySet("ShowDepartments", value);
                    }
                }
			}
		}
        /// <summary>
        /// Provide one flag to show that the report can display notes options or not.
        /// </summary>
        public virtual bool CanShowNotes
        {
            get { return true; }
        }

        /// <summary>
        /// Provides data to define ShowNotes report option
        /// </summary>
        public bool ShowNotes
		{
			// Check box slots 1, 132 and 134 belong to departments, notes and sub-groups; do not
			// reuse them.
			get { return ReportOptions.GetCheckBoxOption(132); }
			set 
			{
                if (ShowNotes != value)
                {
                    PrePropertySet("ShowNotes", ShowNotes, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(132, value);
                    }
                    finally
                    {
                        PostPropertySet("ShowNotes", value);
                    }
                }
			}
		}

        /// <summary>
        /// Provide one flag whether sub-group accounts can be suppressed.
        /// </summary>
        public virtual bool CanSuppressSubGroupAccts
        {
            get { return false; }
        }
        /// <summary>
        /// Provides data to define SuppressSubGroupAccts report option
        /// </summary>
        public bool SuppressSubGroupAccts
        {
            // The stored flag counts only when the report allows suppression, which the base class
            // does not.
            get { return CanSuppressSubGroupAccts && ReportOptions.GetCheckBoxOption(134); }
             set 
			{
                if (SuppressSubGroupAccts != value)
                {
                    PrePropertySet("SuppressSubGroupAccts", SuppressSubGroupAccts, value);
                    try
                    {
                         ReportOptions.SetCheckBoxOption(134, value);
                    }
                    finally
                    {
                        PostPropertySet("SuppressSubGroupAccts", value);
                   }
                }
			}
        }
        /// <summary>
        /// Provides data to define ShowSubGroupAccts report option
        /// </summary>
        public bool ShowSubGroupAccts
        {
            get { return !SuppressSubGroupAccts; }
            set { SuppressSubGroupAccts = !value; }
        }
		#endregion

		#region Begin Protected Members
		
        /// <summary>
		/// Provides one flag to check whether the report has Notes to Display or not.
		/// </summary>
		/// <returns></returns>
        protected virtual bool HasNotesToDisplay()
		{
            return false;
		}

        #endregion End Protected Members

		#region Begin Enumerators
        /// <summary>
        /// Provides data to define report types' definition.
        /// </summary>
        public enum ReportTypeEnum
        {
            /// <summary>
            /// Normal report.
            /// </summary>
            Normal = 0,
            /// <summary>
            /// Comparative report.
            /// </summary>
            Comparative = 1,
            /// <summary>
            /// Historical report.
            /// </summary>
            Historical = 2,
            /// <summary>
            /// Comparative report, four years' data.
            /// </summary>
            Comparative4 = 4,
            /// <summary>
            /// A single statement: the normal report.
            /// </summary>
            Statement = Normal,
        }
        /// <summary>
        /// Provides data to define report 'ReportOn' options' definition.
        /// </summary>
        public enum ReportOnEnum
        {
            /// <summary>
            /// Amounts only.
            /// </summary>
            AmountsOnly = 0,
            /// <summary>
            /// Percent
            /// </summary>
            ShowPercent = 1,
            /// <summary>
            /// Difference
            /// </summary>
            ShowDifference = 2,

            // The multi-period and departmental statements offer their own second and third
            // choices in the same combo; their columns read them by these values.
            Budgets = ShowPercent,
            AmountsAndBudget = ShowPercent,
            amtsNbdgts = ShowDifference
        }

		#endregion End Enumerators
	}
		#endregion  End Tech Preview - FinancialStateReportOptionsModel
}
