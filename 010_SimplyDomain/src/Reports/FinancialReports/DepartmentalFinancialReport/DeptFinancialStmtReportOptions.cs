/*
 * Options model for departmental financial statements: what to report on, whether to show account
 * totals, and which departments to include. Values live in the shared ReportOptions storage, with
 * change notifications raised around each write. The DependsOn attributes tie the derived flags to
 * ReportOnValue.
 */
using System.Text;
using Sage.Simply.Common;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public abstract class DeptFinancialStmtReportOptions : FinancialStateReportOptionsModelBase
    {
        #region Data Members

        private DepartmentsCategory m_selectDepts;
        #endregion

        #region Constructors

        public DeptFinancialStmtReportOptions()
        {
            // The departments category is given this model as its owner.
            m_selectDepts = new FSDepartmentsFSCategory(this);
        }

        #endregion

        #region Properties

        public FinancialStateReportOptionsModel.ReportOnEnum ReportOn
        {
            get { return (FinancialStateReportOptionsModel.ReportOnEnum)this.ReportOnValue; }
            set { this.ReportOnValue = (int)value; }
        }

        public int ReportOnValue
        {
            get { return ReportOptions.ComboBox1; }
            // Only a real change raises notifications. PostPropertySet sits in finally, so it runs
            // even if the write throws.
            set { if (ReportOnValue != value)
                {
                    try
                    {
                        PrePropertySet("ReportOnValue", ReportOnValue, value);
                        this.ReportOptions.ComboBox1 = value;

                    }
                    finally
                    {
                        PostPropertySet("ReportOnValue", value);
                    }
                }
            }
        }

        [DependsOn("ReportOnValue")]
        public bool EnableShowAccountTotal
        {
            get { return this.ReportOn == FinancialStateReportOptionsModel.ReportOnEnum.AmountsOnly; }
        }

        [DependsOn("ReportOnValue")]
        public bool ShowAccountTotal
        {
            // Reads as true whenever the option is disabled, so the stored checkbox 2 only counts
            // for AmountsOnly. Because the setter compares against this getter, setting true while
            // disabled changes nothing.
            get { return (!EnableShowAccountTotal) ? true : ReportOptions.GetCheckBoxOption(2); }
            set { if (ShowAccountTotal != value)
                {
                    try
                    {
                        PrePropertySet("ShowAccountTotal", ShowAccountTotal, value);
                        this.ReportOptions.SetCheckBoxOption(2, value);
                    }
                    finally
                    {
                        PostPropertySet("ShowAccountTotal", value);
                    }
                }
            }
        }


        public DepartmentsCategory SelectDepts
        {
            get { return m_selectDepts; }
        }


        public override bool EnableOKButton
        {
            // OK stays disabled until at least one department is selected.
            get { return SelectDepts.SelectedItemIdList.Count > 0; }
        }
        #endregion

        #region Interfaces and Overrides

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // ReportOn is set first so that ShowAccountTotal is enabled; its setter then writes
            // checkbox 2 instead of comparing against the forced true.
            this.ReportOn = FinancialStateReportOptionsModel.ReportOnEnum.AmountsOnly;
            this.ShowAccountTotal = true;
            this.SelectDepts.SelectAll();
        }
        #endregion
        #region Methods


        /// <summary>
        /// Offers the two report-on choices as localized text paired with their enum values, which
        /// ReportOnValue stores.
        /// </summary>
        public virtual ListItemCollection CreateReportOnCollection()
        {
            ListItemCollection reportOnCollection = new ListItemCollection();
            reportOnCollection.AddOneDataLine(SimplyLanguage.Instance.GetString("Department", "DEPTSHOWTYPE1"), 
                (int)FinancialStateReportOptionsModel.ReportOnEnum.AmountsOnly);
            reportOnCollection.AddOneDataLine(SimplyLanguage.Instance.GetString("Department", "DEPTSHOWTYPE2"),
                (int)FinancialStateReportOptionsModel.ReportOnEnum.AmountsAndBudget);

            return reportOnCollection;
        }
        #endregion
    }
}
