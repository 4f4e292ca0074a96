/*
 * Gives SDK callers the ChartOfAccts list settings: the inherited inactive flag, a departments
 * flag, and selection over the model's FiscYearCategory. Each member casts ReportOptions to
 * ChartOfAcctsReportOptions inline and passes FiscYearCategory to a SelectCategorySDK helper,
 * which does the selecting. ChartOfAcctsReportSDK only supplies a fresh options object.
 */
namespace SimplySDK.Reports.ListReports
{
    #region Options
    public class ChartOfAcctsReportOptionsSDK : ListReportOptionsSDK
    {
        #region Private Member

        /// <summary>
        /// Created in the constructor and used only with FiscYearCategory.
        /// </summary>
        Support.ICategorySDK m_category;
        #endregion
		#region Constructors
		public ChartOfAcctsReportOptionsSDK()
			: base()
		{
			// The model is installed before the helper is created, so both exist by the time any
			// public member runs.
			SetReportOptionsModel(new Simply.Domain.Reports.ListReports.ChartOfAcctsReportOptions());
            m_category = new Support.SelectCategorySDK();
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

		#region Public Interface


        public bool IncludeDepartments
        {
            get
            {
                return (ReportOptions as Simply.Domain.Reports.ListReports.ChartOfAcctsReportOptions).IncludeDepartments;
            }
            set
            {
                (ReportOptions as Simply.Domain.Reports.ListReports.ChartOfAcctsReportOptions).IncludeDepartments  = value;
            }
        }

        /// <summary>
        /// All the Field methods act on FiscYearCategory. If ReportOptions is not a
        /// ChartOfAcctsReportOptions, the inline cast gives null and the member access throws.
        /// </summary>
        public bool AreAllFieldsSelected()
        {
            return Category.AreAllSelected((ReportOptions as Simply.Domain.Reports.ListReports.ChartOfAcctsReportOptions).FiscYearCategory);
        }

        public bool AnyFieldsAreSelected()
        {
            // Returns the negation of the AreNoneSelected result.
            return !Category.AreNoneSelected((ReportOptions as Simply.Domain.Reports.ListReports.ChartOfAcctsReportOptions).FiscYearCategory);
        }

        public void ClickSelectAllFields()
        {
            Category.ClickSelectAll((ReportOptions as Simply.Domain.Reports.ListReports.ChartOfAcctsReportOptions).FiscYearCategory);
        }

        public void SelectFields(System.Collections.ArrayList list)
        {
            Category.Select((ReportOptions as Simply.Domain.Reports.ListReports.ChartOfAcctsReportOptions).FiscYearCategory, list);
        }
        
        /// <summary>
        /// The ID parameter uses the same numbering as SelectByNdx, since SelectFieldByNdx passes
        /// its index straight in.
        /// </summary>
        public bool IsFieldSelected(int ID)
        {
            return Category.IsSelected((ReportOptions as Simply.Domain.Reports.ListReports.ChartOfAcctsReportOptions).FiscYearCategory, ID);
        }

        public Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList SelectedFields()
        {
            return Category.Selected((ReportOptions as Simply.Domain.Reports.ListReports.ChartOfAcctsReportOptions).FiscYearCategory);
        }

        public bool SelectFieldByNdx(int index)
        {
            Category.SelectByNdx((ReportOptions as Simply.Domain.Reports.ListReports.ChartOfAcctsReportOptions).FiscYearCategory, index);
            return IsFieldSelected(index);
        }
        
        /// <summary>
        /// The result of SelectByName is raised by one before the check, so a returned 2 is checked
        /// as ID 3.
        /// </summary>
        public bool SelectFieldByName(string fieldName)
        {
            int index = Category.SelectByName((ReportOptions as Simply.Domain.Reports.ListReports.ChartOfAcctsReportOptions).FiscYearCategory, fieldName);
            return IsFieldSelected(index + 1);
        }

        #endregion
	}

    #endregion

    #region Report
    public class ChartOfAcctsReportSDK : Support.ReportSDK
    {
        /// <summary>
        /// Returns a new ChartOfAcctsReportOptionsSDK, which brings its own model and helper.
        /// </summary>
        protected override Support.ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new ChartOfAcctsReportOptionsSDK();
        }


    }
    #endregion
}
