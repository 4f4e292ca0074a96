/*
 * Adapts the budget period range to projects. The fiscal year and the start and end periods are
 * kept in ComboBox5, ComboBox2 and ComboBox3 of the option data. The number of periods and their
 * names come from the company's project budget settings, and the period count is 0 when project
 * budgeting is off. InitPeriodListsForFiscalYear rebuilds the start and end lists from the span of
 * transaction dates in the selected fiscal year, so FiscalYear must be set before it runs.
 */
using System;
using Simply.Framework.Domain.Reports;

using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.Support;			
using Simply.Domain.Reports.FinancialReports.Budget;

namespace Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport
{ 
    public class ProjectBudgetPeriodRange : BudgetPeriodRange
    {
        public ProjectBudgetPeriodRange(ReportOptionsModel option) : base(option)
        {
        }
		
        protected override Int32 FiscalYearInReportData
        {
            get { return OptionData.ComboBox5; }
            set { OptionData.ComboBox5 = value; }
        }

        protected override Int32 StartPeriodInReportData
        {
            get { return OptionData.ComboBox2; }
            set { OptionData.ComboBox2 = value; }
        }

        protected override Int32 EndPeriodInReportData
        {
            get { return OptionData.ComboBox3; }
            set { OptionData.ComboBox3 = value; }
        }

        protected override bool HasBudget
        {
            get { return CompOther.Instance.BudgetPrj; }
        }
		
        protected override Int16 BudgetPeriod
        {
            get { return (HasBudget ? CompOther.Instance.ProjectBudgetPeriod : (Int16)0); }
        }

        protected override string GetBudgetPeriodName(Int16 thisPrd, bool isThisYear)
        {
            return CompOther.Instance.GetProjectBudgetPeriodName(thisPrd, true, isThisYear);
        }

        protected override void InitPeriodListsForFiscalYear()
        {
            StartPeriodsList.ListCollection.Clear();
            EndPeriodsList.ListCollection.Clear();

            // The lists are cleared before this check, so a budget period of 1 leaves both of them
            // empty.
            if (1 == BudgetPeriod)
            {
                return;
            }

            ReportHistoryUtil historyUtil = ReportHistoryUtil.CreateInstance(FiscalYear);
            // If no history helper can be made for FiscalYear, the assertion reports it and the
            // method returns with empty lists.
            SimplyAssert.IsTrue(historyUtil != null, 
                "Internal error! InitPeriodListsForFiscalYear shouldn't be called before FiscalYear property is initialized");
            if (historyUtil == null)
			{
                return;	
            }

            DateTime? fiscalStart = historyUtil.FiscalStartDate;
            DateTime? earliestTrans = historyUtil.EarliestTransDate;
            DateTime? laterllyTrans = historyUtil.GetMaxDate();

            // The earliest and latest transaction dates are both converted to budget period
            // numbers relative to the fiscal start, and these bound the loop below.
            Int16 firstPeriod = BudgetDateUtil.DateToBudgetPeriod(earliestTrans, fiscalStart, BudgetPeriod);
            Int16 lastPeriod = BudgetDateUtil.DateToBudgetPeriod(laterllyTrans, fiscalStart, BudgetPeriod);
            // Prior year adjustment period is inserted for data import purpose if 
            // the earliest date in the transaction file is before start of the fiscal year.
            string priorYearDesc = "";
            // The extra entry uses period number 1 and goes into the start list only, so a range
            // can begin there but must end on a real period.
            if (!SimplyBaseDate.IsEqualTo(earliestTrans, fiscalStart) && firstPeriod != 1)
            {
                priorYearDesc = GetBudgetPeriodName(1, IsCurrentYear);
                ListItemBase priorYearItem = new ListItemBase(priorYearDesc, 1);
                StartPeriodsList.ListCollection.Add(priorYearItem);
            }
            // The same item object is added to both lists, so every period from firstPeriod
            // through lastPeriod can be either a start or an end.
            for (Int16 i = firstPeriod; i <= lastPeriod; i++)
            {
                string desc = GetBudgetPeriodName(i, IsCurrentYear);
                ListItemBase item = new ListItemBase(desc, i);
                StartPeriodsList.ListCollection.Add(item);
                EndPeriodsList.ListCollection.Add(item);
            }
		}
	}
}
