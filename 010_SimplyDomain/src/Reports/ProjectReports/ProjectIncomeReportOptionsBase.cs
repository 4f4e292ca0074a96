/*
 * Option model shared by project income reports. It owns the project, revenue/expense account and
 * department categories plus a project date range. Its flags are checkboxes stored in
 * ReportOptions under DrillDowns ids. Each setter runs PrePropertySet, stores the value, then runs
 * PostPropertySet in a finally block, so the post call happens even if storing throws. DependsOn
 * chains BalanceForward to EnableBalanceForward, and ShowCorrections through EnableShowCorrections
 * to IsSummary.
 */
namespace Simply.Domain.Reports.ProjectReports
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;


    using Sage.Simply.Common;
    using Sage.Simply.DataTypes;
    using Sage.Simply.DataAccess;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Reports;
    using Sage.Simply.DataViewerFramework.Domain;
    using Sage.Simply.DataViewerFramework.Data;
    using Sage.Simply.DataAccess.TransientObjects.Reports;
    using Simply.Domain.Reports.Support;

	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
	using Sage.DALRONO.RALNONO.AllaZo;

	using Simply.Framework.Domain.Reports;
    using Simply.Domain.LedgersUtil;

	public abstract class ProjectIncomeReportOptionsBase : OptionsModelSummaryDetail
	{
        private ReportDateRange m_dateRange;
        private ProjectCategory m_projCategory;
        private RevExpAcctCategory m_acctCategory;
        private DepartmentsCategory m_selectDepts;

        public ProjectIncomeReportOptionsBase()
        {
            m_projCategory = new ProjectCategory(this, (int)ProjReports.ProjectCategory);
            m_acctCategory = new RevExpAcctCategory(this, (int)ProjReports.AccountCategory);
            m_selectDepts = new DepartmentsCategory(this);
            InitDateRange();
        }

        public override System.Boolean EnableOKButton
        { 
		    get
		    { 
                // The report can run only with at least one project and one account; GetReportData
                // returns nothing otherwise.
                return (ProjectCategory.SelectedItemIdList.Count > 0 && RevExpAcctCategory.SelectedItemIdList.Count > 0);
		    } 
        }

        public ReportDateRange DateRange
        {
            get { return m_dateRange; }
        }

        public ProjectCategory ProjectCategory
        {
            get { return m_projCategory; }
        }

        public RevExpAcctCategory RevExpAcctCategory
        {
            get { return m_acctCategory; }
        }

        public IList SelectedAccountNumList
        {
            get
            { 
                // Rebuilt on every read, mapping each selected account id to its account number
                // through the record manager, in selection order.
                List<int> list = new List<int>(RevExpAcctCategory.SelectedItemIdList.Count);
                AccountListRecMgr acctTable = Sage.Simply.Domain.Entities.AccountListRecMgr.Instance;
                foreach (int id in RevExpAcctCategory.SelectedItemIdList)
                    list.Add((acctTable.GetRecById(id) as AccountListRec).IAcctNum.AcctNumAsID);
                return list;
            }
        }

        /// <summary>
        /// A subclass returning false makes BalanceForward read false whatever the stored checkbox
        /// holds.
        /// </summary>
        public virtual bool EnableBalanceForward
        {
            get { return true; }
        }

        [DependsOn("EnableBalanceForward")]
        public bool BalanceForward { 
		    get { return EnableBalanceForward && ReportOptions.GetCheckBoxOption((int)DrillDowns.BalanceForward); }
		    set { 
			    // Compares against the stored checkbox, not the effective value. With
			    // EnableBalanceForward false and the box unchecked, setting true still checks the
			    // box while the getter keeps returning false.
			    if (this.ReportOptions.GetCheckBoxOption((int)DrillDowns.BalanceForward) != value) 
			    { 
				    try
				    { 
					    this.PrePropertySet("BalanceForward", this.BalanceForward, value); 
                        this.ReportOptions.SetCheckBoxOption((int)DrillDowns.BalanceForward, value);
				    } 
				    finally
				    { 
					    this.PostPropertySet("BalanceForward", value); 
				    } 
			    } 
		    } 
        }

        [DependsOn("IsSummary")]
        public bool EnableShowCorrections
        {
            get { return !IsSummary; }
        }

        [DependsOn("EnableShowCorrections")]
        public bool ShowCorrections { 
		    get { return EnableShowCorrections && ReportOptions.GetCheckBoxOption((int)DrillDowns.IncludeCorrections); }
		    set { 
			    // Compares against the effective value. In summary mode the getter is false, so
			    // setting false does nothing even if the stored box is checked.
			    if (this.ShowCorrections != value) 
			    { 
				    try
				    { 
					    this.PrePropertySet("ShowCorrections", this.ShowCorrections, value); 
                        this.ReportOptions.SetCheckBoxOption((int)DrillDowns.IncludeCorrections, value);
				    } 
				    finally
				    { 
					    this.PostPropertySet("ShowCorrections", value); 
				    } 
			    } 
		    } 
        }

        public bool CanShowDepartments
        {
            // ShowDepartments does not consult this; callers decide whether to offer departments.
            get { return Sage.Simply.Domain.Entities.CompOther.Instance.UseDepartments; }
        }

        public bool ShowDepartments { 
		    get { return ReportOptions.GetCheckBoxOption((int) DrillDowns.ShowDepartments); }
		    set {
                if (ShowDepartments != value) 
			    { 
				    try
				    {
					    PrePropertySet("ShowDepartments", ShowDepartments, value); 
                        ReportOptions.SetCheckBoxOption((int) DrillDowns.ShowDepartments, value);
                        // Only a change to true resets the department selection to defaults, so
                        // specific departments must be set after turning this on.
                        if (ShowDepartments)
                            SelectDepts.SetDefaultDeptOptions();
                        // Runs on both on and off, so the visible columns follow the department
                        // setting.
                        ShowHideColumns();
				    } 
				    finally
				    { 
					    PostPropertySet("ShowDepartments", value); 
				    } 
			    } 
		    } 
        }

        public DepartmentsCategory SelectDepts
        {
            get { return m_selectDepts; }
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            DateRange.InitAsDefaultTemplate();
            ProjectCategory.Initialize();
            RevExpAcctCategory.Initialize();
            // Set through the setters, so a flag that changes raises the same pre- and post-set
            // calls as a user edit.
            ShowCorrections = false;
            ShowDepartments = false;
            BalanceForward = false;
        }

        /// <summary>
        /// Empty hook for subclasses that react to account selection changes.
        /// </summary>
        public virtual void OnAccountSelectionChanged(object sender, EventArgs e)
        {
        }

        private void InitDateRange()
        {
            // ProjectDateRange is the concrete type behind DateRange.
            m_dateRange = new Simply.Domain.Reports.Support.ProjectDateRange(this);
        }
	}
}
