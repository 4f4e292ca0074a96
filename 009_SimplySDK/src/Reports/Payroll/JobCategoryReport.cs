/*
 * Wraps the job category payroll report's settings for SDK callers: a summary-or-detail switch, a
 * this-year or last-year choice, start and finish dates, a date range preset picked by display
 * name, and a multi-select list of job categories. Every member reads or writes the
 * JobCategoryReportOptions model installed by the constructor. The year choice only changes in
 * summary mode, and the date and preset setters only act in detail mode, so the type has to be
 * chosen first. Category selection is delegated to a SelectCategorySDK helper given
 * JobCategoryMultiSelect. RemittanceReportSDK, also defined here, returns a
 * RemittanceReportOptionsSDK.
 */
using Simply.Domain.Reports.PayrollReports.EmployeeReports;

namespace SimplySDK.Reports.Payroll
{
    #region Report
    public class JobCategoryReportSDK : SimplySDK.Reports.Support.ReportSDK
    {
        #region overides

        /// <summary>
        /// Returns a new JobCategoryReportOptionsSDK, which builds its own model and category
        /// helper.
        /// </summary>
        protected override Support.ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new JobCategoryReportOptionsSDK();
        }

         #endregion
    }

    #endregion

    #region Options

    public class JobCategoryReportOptionsSDK : SimplySDK.Reports.Support.ReportOptionsSDK
    {
        #region Private Member
        /// <summary>
        /// Created in the constructor and used only with JobCategoryMultiSelect.
        /// </summary>
        Support.ICategorySDK m_category;

        #endregion

        #region Constructor

        public JobCategoryReportOptionsSDK()
            : base()
        {
            SetReportOptionsModel(new JobCategoryReportOptions());
            m_category = new SimplySDK.Reports.Support.SelectCategorySDK();
        }
        #endregion

        #region Private Properties

        private Support.ICategorySDK Category
        {
            get
            {
                return m_category;
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// The `as` cast yields null when ReportOptions holds another type, so every member below
        /// depends on the model set in the constructor.
        /// </summary>
        protected JobCategoryReportOptions JobCategoryReportOptions
        {
            get
            {
                return ReportOptions as JobCategoryReportOptions;
            }
        }
        #endregion

        #region Public Interface

        #region Type option.

        /// <summary>
        /// IsSummary is a single flag, so summary and detail are always opposites. SelectSummary
        /// returns true as long as the model keeps the value written.
        /// </summary>
        public bool SelectSummary()
        {
            JobCategoryReportOptions.IsSummary = true;
            return this.IsSummarySelected();
        }

        public bool IsSummarySelected()
        {
            return JobCategoryReportOptions.IsSummary; 
        }

        public bool SelectDetail()
        {
            JobCategoryReportOptions.IsSummary = false;
            return this.IsDetailSelected();
        }

        public bool IsDetailSelected()
        {
            return  !JobCategoryReportOptions.IsSummary; 
        }


        #endregion

        #region summary or detail option

        /// <summary>
        /// IsThisYear changes only in summary mode. In detail mode the call leaves the flag alone
        /// and just reports its current value, so it can return false.
        /// </summary>
        public bool SelectThisYear()
        {
            if (IsSummarySelected())
            {
                JobCategoryReportOptions.IsThisYear = true;
            }
            return this.IsThisYearSelected();
        }

        public bool IsThisYearSelected()
        {
            return JobCategoryReportOptions.IsThisYear;
        }

        /// <summary>
        /// Like SelectThisYear, it does nothing outside summary mode except report the current
        /// state.
        /// </summary>
        public bool SelectLastYear()
        {
            if (IsSummarySelected())
            {
                JobCategoryReportOptions.IsThisYear = false;
            }
            return this.IsLastYearSelected();
        }

        /// <summary>
        /// Defined as the negation of IsThisYear, so exactly one of this year and last year reads
        /// as selected.
        /// </summary>
        public bool IsLastYearSelected()
        {
            return !JobCategoryReportOptions.IsThisYear;
        }
        #endregion

        #region Dates Selected and Methods

        #region Dates Selected

        /// <summary>
        /// Built from the same StartDatesList that SelectStartDateAtNdx reads with a one-based
        /// index. GetFinishDates mirrors this with EndDatesList.
        /// </summary>
        public string[] GetStartDates()
        {
            return SimplySDK.Reports.Support.Helpers.GetDates(JobCategoryReportOptions.DateRange.StartDatesList.ToArray());
        }

        public string[] GetFinishDates()
        {
            return SimplySDK.Reports.Support.Helpers.GetDates(JobCategoryReportOptions.DateRange.EndDatesList.ToArray());
        }
        #endregion

        #region Dates Selected Set and Get
        
        public string GetStartDate()
        {
            return JobCategoryReportOptions.DateRange.StartDateUI.DateString;
        }

        public string GetFinishDate()
        {
            return JobCategoryReportOptions.DateRange.EndDateUI.DateString;
        }
        
        /// <summary>
        /// Ignored unless detail is selected. Otherwise the result of ChangeDateString on the
        /// current StartDateUI is assigned back to StartDateUI.
        /// </summary>
        public void SetStartDate(string startDate)
        {
            if (IsDetailSelected())
            {
                JobCategoryReportOptions.DateRange.StartDateUI = JobCategoryReportOptions.DateRange.StartDateUI.ChangeDateString(startDate);
            }
        }

        /// <summary>
        /// Ignored outside detail mode. Its argument becomes the new EndDateUI through
        /// ChangeDateString.
        /// </summary>
        public void SetFinishDate(string startDate)
        {
            if (IsDetailSelected())
            {
                JobCategoryReportOptions.DateRange.EndDateUI = JobCategoryReportOptions.DateRange.EndDateUI.ChangeDateString(startDate);
            }
        }

        /// <summary>
        /// The index is one-based, so index 1 reads startDates[0]. Outside detail mode nothing
        /// happens.
        /// </summary>
        public void SelectStartDateAtNdx(int index)
		{
            if (IsDetailSelected())
            {
                Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<System.DateTime?> startDates = JobCategoryReportOptions.DateRange.StartDatesList;

                JobCategoryReportOptions.DateRange.StartDateUI = JobCategoryReportOptions.DateRange.StartDateUI.ChangeDate(startDates[index - 1]);
            }
		}

        /// <summary>
        /// Uses the same one-based indexing into EndDatesList, and likewise acts only in detail
        /// mode.
        /// </summary>
        public void SelectFinishDateAtNdx(int index)
        {
            if (IsDetailSelected())
            {
                Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<System.DateTime?> endDates = JobCategoryReportOptions.DateRange.EndDatesList;
                JobCategoryReportOptions.DateRange.EndDateUI = JobCategoryReportOptions.DateRange.EndDateUI.ChangeDate(endDates[index - 1]);
            }
        }
        #endregion

        #region As At

        /// <summary>
        /// Finds the display text for the current DateRangeID by scanning a newly built
        /// common-language list. The first matching ID wins, and an empty string comes back when
        /// none matches. Unlike SelectAsAtByName, this read works in either mode.
        /// </summary>
        public string GetSelectedAsAtText()
        {
            int selectedID = JobCategoryReportOptions.DateRange.CommonLanguage.DateRangeID;

            Sage.Simply.Common.ListItemCollection collection = JobCategoryReportOptions.DateRange.CommonLanguage.CreateCommonLanguageList();
            Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList list = collection.ListCollection;
            foreach (Sage.Simply.Common.IListItem item in list)
            {
                if (item.ID == selectedID)
                    return item.DisplayString;
            }
            return "";
        }

        /// <summary>
        /// Acts only in detail mode. It stores the ID of the first item whose DisplayString equals
        /// name, compared with ordinal, case-sensitive string equality. When nothing matches, id
        /// stays 0 and 0 is written to DateRangeID.
        /// </summary>
        public void SelectAsAtByName(string name)
        {
            if (IsDetailSelected())
            {
                int id = 0;
                Sage.Simply.Common.ListItemCollection collection = JobCategoryReportOptions.DateRange.CommonLanguage.CreateCommonLanguageList();
                Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList list = collection.ListCollection;
                foreach (Sage.Simply.Common.IListItem item in list)
                {
                    if (item.DisplayString == name)
                    {
                        id = item.ID;
                        break;
                    }
                }

                JobCategoryReportOptions.DateRange.CommonLanguage.DateRangeID = id;
            }
        }
        #endregion

        #endregion

        #region Others

        /// <summary>
        /// Reads EnableOKButton from the model; nothing here sets it.
        /// </summary>
        public bool IsOKEnabled()
        {
            return JobCategoryReportOptions.EnableOKButton;
        }

        public bool AreAllJobCategorysSelected()
        {
            return Category.AreAllSelected(JobCategoryReportOptions.JobCategoryMultiSelect);
        }

        /// <summary>
        /// The negation of AreNoneSelected, so it is true whenever at least one job category is
        /// selected, including when all are.
        /// </summary>
        public bool AnyJobCategorysAreSelected()
        {
            return !Category.AreNoneSelected(JobCategoryReportOptions.JobCategoryMultiSelect);
        }

        public void ClickSelectAllJobCategorys()
        {
            Category.ClickSelectAll(JobCategoryReportOptions.JobCategoryMultiSelect);
        }

        public void SelectJobCategorys(System.Collections.ArrayList list)
        {
            Category.Select(JobCategoryReportOptions.JobCategoryMultiSelect, list);
        }

        public bool IsJobCategorySelected(int index)
        {
            return Category.IsSelected(JobCategoryReportOptions.JobCategoryMultiSelect, index);
        }

        /// <summary>
        /// Checks by name directly, whereas SelectJobCategoryByName turns the name into an index
        /// first.
        /// </summary>
        public bool IsJobCategorySelectedByName(string name)
        {
            return Category.IsSelectedByName(JobCategoryReportOptions.JobCategoryMultiSelect, name);
        }

        public Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList SelectedJobCategorys()
        {
            return Category.Selected(JobCategoryReportOptions.JobCategoryMultiSelect);
        }

        /// <summary>
        /// Selection and check use the same index, so the return confirms the position just chosen.
        /// </summary>
        public bool SelectJobCategoryByNdx(int index)
        {
            Category.SelectByNdx(JobCategoryReportOptions.JobCategoryMultiSelect, index);
            return IsJobCategorySelected(index);
        }

        /// <summary>
        /// The index returned by SelectByName is raised by one before checking, so a returned 0 is
        /// checked as index 1.
        /// </summary>
        public bool SelectJobCategoryByName(string JobCategoryName)
        {
            int index = Category.SelectByName(JobCategoryReportOptions.JobCategoryMultiSelect, JobCategoryName);
            return IsJobCategorySelected(index + 1);
        }

        public string JobCategoryInactiveString
        {
            get
            {
                return Category.ItemInactive(JobCategoryReportOptions.JobCategoryMultiSelect);
            }
        }

        /// <summary>
        /// Reads and writes IncludeInactive on JobCategoryMultiSelect itself.
        /// </summary>
        public bool IncludeInactiveCategories
        {
            get
            {
                return JobCategoryReportOptions.JobCategoryMultiSelect.IncludeInactive;
            }
            set
            {
                JobCategoryReportOptions.JobCategoryMultiSelect.IncludeInactive = value;
            }
        }
        #endregion  

        #endregion
    }

    #endregion


    #region Report
    /// <summary>
    /// Uses none of the job category classes above; its override returns a new
    /// RemittanceReportOptionsSDK as the options object.
    /// </summary>
    public class RemittanceReportSDK : SimplySDK.Reports.Support.ReportSDK
    {
        #region overides

        protected override Support.ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new RemittanceReportOptionsSDK();
        }

         #endregion
    }

    #endregion
}
