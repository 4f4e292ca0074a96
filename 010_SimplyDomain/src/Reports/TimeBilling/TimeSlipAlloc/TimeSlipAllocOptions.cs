/*
 * Holds the shared options for time slip allocation reports, which group rows by two categories:
 * employee and project. The class owns one employee selection category and one project selection
 * category. Subclasses decide which category comes first through IsFirstGroupEmployee,
 * FirstCategory and SecondCategory. The property-name getters and drill-down helpers here switch
 * on that flag. The builders read FirstGroupProperty and SecondGroupProperty as member names and
 * call the drill helpers when a group header is clicked.
 */
using System;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Simply.Domain.Reports.TimeBilling;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.TimeBilling.TimeSlipAlloc
{
	public abstract class TimeSlipAllocOptions : TBBaseOptions
	{
        
        private TimeBillingEmployeeCategory m_empCat;
        private ProjectCategory m_projCat;
        
        #region Abstract Methods

        public abstract bool IsFirstGroupEmployee
        {
            get;
        }

        public abstract GroupedDataObjects GetFirstGroupFromDataRow(TSAllocRptData data);
        public abstract GroupedDataObjects GetSecondGroupFromDataRow(TSAllocRptData data);

        public abstract SelectCategory FirstCategory();
        public abstract SelectCategory SecondCategory();

        #endregion

        /// <summary>
        /// Both categories are created here, and the only other code in this class that assigns
        /// them is Clone. Both have their select string hidden.
        /// </summary>
        public TimeSlipAllocOptions() 
            : base()
		{
            m_empCat = new TimeBillingEmployeeCategory(this, 1);
            m_projCat = new ProjectCategory(this, 2);

            m_empCat.ShowSelectString = false;
            m_projCat.ShowSelectString = false;
		}

        /// <summary>
        /// The OK button stays disabled unless the base allows it and at least one project and one
        /// employee are selected. An empty selection in either category disables it.
        /// </summary>
        public override bool EnableOKButton
        {
            get
            {
                if (!base.EnableOKButton)
                {
                    return false;
                }
                if (this.ProjCategory.SelectedItemIdList.Count == 0)
                {
                    return false;
                }
                if (this.EmpCategory.SelectedItemIdList.Count == 0)
                {
                    return false;
                }
                return true;
            }
        }

        public SelectCategory EmpCategory
        {
            get
            {
                return m_empCat;
            }
        }

        public SelectCategory ProjCategory
        {
            get
            {
                return m_projCat;
            }
        }

        /// <summary>
        /// Names the TSAllocRptData member used for the first grouping. The builders pass these
        /// strings on as column and grouping names.
        /// </summary>
        public string FirstGroupProperty
        {
            get
            {
                if (IsFirstGroupEmployee)
                {
                    return "EmpName";
                }
                else
                {
                    return "ProjectName";
                }
            }
        }

        /// <summary>
        /// Always returns the member opposite to FirstGroupProperty; for example, ProjectName when
        /// the employee is the first group.
        /// </summary>
        public string SecondGroupProperty
        {
            get
            {
                if (IsFirstGroupEmployee)
                {
                    return "ProjectName";
                }
                else
                {
                    return "EmpName";
                }
            }
        }

        /// <summary>
        /// After the base defaults, this excludes inactive employees and projects, sets the
        /// employee job category to -1 and selects every item in both categories.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            m_empCat.IncludeInactive = false;
            m_projCat.IncludeInactive = false;

            m_empCat.JobCategoryID = -1;
            m_empCat.SelectAll();
            m_projCat.SelectAll();
        }

        /// <summary>
        /// Drilling on a first-level group opens the row's employee or project record, depending on
        /// which category comes first.
        /// </summary>
        public DrillDownToBooks CreateFirstGroupDrillToBooks(TSAllocRptData tsAllocRptData)
        {
            if (IsFirstGroupEmployee)
            {
                return new DrillDownToEmployee(tsAllocRptData.EmpId);
            }
            else
            {
                return new DrillDownToProject(tsAllocRptData.ProjId);
            }
        }

        public DrillDownToBooks CreateSecondGroupDrillToBooks(TSAllocRptData tsAllocRptData)
        {
            if (IsFirstGroupEmployee)
            {
                return new DrillDownToProject(tsAllocRptData.ProjId);
            }
            else
            {
                return new DrillDownToEmployee(tsAllocRptData.EmpId);
            }
        }

        /// <summary>
        /// The clone is given this object's category instances rather than new ones, so both
        /// options objects refer to the same selection categories.
        /// </summary>
        public override Object Clone()
        {
            TimeSlipAllocOptions opt = base.Clone() as TimeSlipAllocOptions;

            opt.m_empCat = m_empCat;
            opt.m_projCat = m_projCat;

            return opt;
        }

        /// <summary>
        /// The only start-date choices are the minimum date and the current session date.
        /// </summary>
        protected override void FillStartDatesList(BasicList<DateTime?> dates)
        {
            dates.Clear();
            dates.Add(DateRange.MinDate);
            dates.Add(CompShared.Instance.SessionDate);
        }

        protected override void FillEndDatesList(BasicList<DateTime?> dates)
        {
            dates.Clear();
            dates.Add(DateRange.MinDate);
            dates.Add(CompShared.Instance.SessionDate);
            // The latest transaction date is offered only when it is later than the session date.
            // Otherwise the list holds just the minimum, session and maximum dates.
            if (SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate))
            {
                dates.Add(CompShared.Instance.DateLatestTrans);
            }
            dates.Add(DateRange.MaxDate);
        }
	}
}
