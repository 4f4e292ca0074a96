/*
 * Adds department handling to the general ledger report. It supplies the department-specific
 * answers that GeneralLedgerReportBuilderWithSections asks for: which departments an account has,
 * their opening balances, their running totals and which ones were selected. The base class sets
 * the current section type and id before building rows. Number, description and filter overrides
 * read those values to tag each row with a department code or name, or with the unassigned or
 * other marker. Each row is a GeneralLedgerRptDataPro, whose Department value is what the added
 * grouping groups on.
 */
using System;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    public class GeneralLedgerReportBuilderPro : GeneralLedgerReportBuilderWithSections
    {
        /// <summary>
        /// Detail rows are indented by this amount only when departments are shown; otherwise the
        /// base indent applies.
        /// </summary>
        private const int DeptIndent = 12;

        #region GeneralLedgerReportBuilderWithSections implementation
        protected override bool ShowUnassigned { get { return GLReportOptions.SelectDepts.IncludeNoDepts; } }
        protected override bool IncludeOthers { get { return GLReportOptions.SelectDepts.IncludeOtherDepts; } }
        protected override bool HasSubsections { get { return GLReportOptions.ShowDepartments; } }
        protected override int NumSelectedSectionsIds
        {
            get { return GLReportOptions.DepartmentList.Count; }
        }
        protected override int DetailIndent
        {
            get
            {
                if (HasSubsections)
                    return DeptIndent;
                return base.DetailIndent;
            }
        }

        protected override string SectionProperty
        {
            get { return "Department"; }
        }

        /// <summary>
        /// The department id comes from the journal entry's account number. The base AllowAdd
        /// compares it with the current id for grouped sections.
        /// </summary>
        protected override int SectionId(JourEntryAndAcctRecRptData jourEntry)
        {
            return AcctNum.GetDepartmentID(jourEntry.AccountNumber);
        }

        /// <summary>
        /// The base filter runs first and rejects entries from another department while a single
        /// department's section is being built.
        /// </summary>
        protected override bool AllowAdd(JourEntryAndAcctRecRptData jourEntry)
        {
            if (!base.AllowAdd(jourEntry))
                return false;
            // AddRowsForSection sets CurrentSectionId to 0 for this type, so only entries whose
            // department id is 0 pass.
            if (CurrentType == GeneralLedgerReportBuilderWithSections.GLNOSECTIONTYPE)
            {    // GLNOSECTIONTYPE
                if (AcctNum.GetDepartmentID(jourEntry.AccountNumber) != CurrentSectionId)
                    return false;
            }
            // CurrentSectionId is 0 here as well. The check drops entries with department id 0 and
            // entries whose department is in the selected list, which leaves only departments that
            // were not selected.
            if (CurrentType == GeneralLedgerReportBuilderWithSections.GLOTHERSECTIONTYPE)
            {    // GLOTHERSECTIONTYPE
                if (AcctNum.GetDepartmentID(jourEntry.AccountNumber) == CurrentSectionId
                    || GLReportOptions.DepartmentList.Contains(AcctNum.GetDepartmentID(jourEntry.AccountNumber)))
                    return false;
            }
            return true;
        }
        #endregion //*** GeneralLedgerReportBuilderWithSections implementation

        #region GeneralLedgerReportBuilderUnpro implementation
        /// <summary>
        /// Examples, assuming the base returns 1060: the grouped type gives "1060 - " plus the
        /// department code, the other type gives "1060 - ----", and the unassigned and ungrouped
        /// types leave "1060" unchanged.
        /// </summary>
        protected override string GetNumberString(IAcctNum acctNum)
        {
            string number = base.GetNumberString(acctNum);
            if (CurrentType == GLGROUPBYSECTIONTYPE)
                number = number + " - " + BuildUtil.GetDeptById(CurrentSectionId).DeptCode;
            else if (CurrentType == GLOTHERSECTIONTYPE)
                number += " - ----";
            return number;
        }

        /// <summary>
        /// This builds the Department value that the grouping uses. A grouped row gets "number -
        /// code", an unassigned row gets the bare number, and an other row gets the number with "~"
        /// appended. That marks the other group apart from named departments, and under an ordinal
        /// comparison it sorts after them.
        /// </summary>
        protected string GetDeptSortString(IAcctNum acctNum)
        {
            string number = base.GetNumberString(acctNum);
            if (CurrentType == GLGROUPBYSECTIONTYPE)
                number = number + " - " + BuildUtil.GetDeptById(CurrentSectionId).DeptCode;
            else if (CurrentType == GLOTHERSECTIONTYPE)
                number += "~";
            return number;
        }

        /// <summary>
        /// This appends the localized unassigned text, the department name, or the localized
        /// other-departments text, depending on the current section type.
        /// </summary>
        protected override string GetDescString(GLAccountRptData acctData)
        {
            string desc = base.GetDescString(acctData);
            if (CurrentType == GeneralLedgerReportBuilderWithSections.GLNOSECTIONTYPE)
            {
                desc = desc + " - " + SimplyLanguage.Instance.GetString("Balance", "BALNOTASSIGNDEPT");
            }
            else if (CurrentType == GeneralLedgerReportBuilderWithSections.GLGROUPBYSECTIONTYPE)
            {
                desc = desc + " - " + BuildUtil.GetDeptById(CurrentSectionId).NameInCurrentLang;
            }
            else if (CurrentType == GeneralLedgerReportBuilderWithSections.GLOTHERSECTIONTYPE)
            {
                desc = desc + " - " + SimplyLanguage.Instance.GetString("Balance", "BALOTHERDEPT");
            }
            return desc;
        }
        #endregion //*** GeneralLedgerReportBuilderUnpro implementation

        #region GeneralLedgerReportBuilderWithSections implementation
        protected override IBasicList GetSections(int acctIntrnalId)
        {
            IBasicList sections = BuildUtil.SelectAcctDeptForReport(acctIntrnalId);
            return sections;
        }

        /// <summary>
        /// The caller sizes the arrays to sections.Count and fills them in list order. The foreign
        /// opening balance stays 0 unless ShowForeign is selected.
        /// </summary>
        protected override void FillSectionBalForwards(IAcctNum acctNum, IBasicList sections, Money[] sectionBalForward, Money[] sectionForBalForward, CurrencyInfo forCurrency, int[] sectionIds)
        {
            int i = 0;
            foreach (IAcctDeptRel sect in sections)
            {
                sectionBalForward[i] = BuildUtil.GetDeptStartBalance(sect);
                sectionForBalForward[i] = new Money(0.0, forCurrency);
                if (GLReportOptions.ShowForeign == DisplayForForeignCurrencyType.ShowForeign)
                {
                    sectionForBalForward[i] = new Money(BuildUtil.GetDeptForStartBalance(sect), forCurrency);
                }
                sectionIds[i] = sect.DeptIntId;
                i++;
            }
        }

        /// <summary>
        /// Only the first row of the summed result is read. This relies on the sum query returning
        /// at least one row even when there are no entries.
        /// </summary>
        protected override void GetSectionRunningTotal(IAcctNum acctNum, int sectionId, DateTime? startDate, DateTime? endDate, ref double runningTotal, ref double forRunningTotal)
        {
            JourEntryBalForwardRptDataList jeTotalEntries = new JourEntryBalForwardRptDataList();
            jeTotalEntries.SumAcctDeptJourEntryAmountsByIdDate(BuildUtil.GetJourEntTBName(), BuildUtil.GetJourEntAcctTBName(), acctNum, sectionId, startDate, endDate);
            runningTotal = jeTotalEntries[0].Amt;
            forRunningTotal = jeTotalEntries[0].AmtFor;
        }

        /// <summary>
        /// Membership in DepartmentList decides whether a department gets its own section.
        /// Departments that are not listed are added to the others total.
        /// </summary>
        protected override bool AllowAddSection(int sectionId)
        {
            return GLReportOptions.DepartmentList.Contains(sectionId);
        }
        #endregion //*** GeneralLedgerReportBuilderWithSections implementation

        #region GeneralLedgerReportBuilder implementation

        /// <summary>
        /// Rows are created as GeneralLedgerRptDataPro, which is what lets the overrides below cast
        /// the base results with as.
        /// </summary>
        protected override GeneralLedgerReportBuilder.GeneralLedgerRptData CreateReportRow()
        {
            return new GeneralLedgerRptDataPro();
        }

        protected override GeneralLedgerReportBuilder.GeneralLedgerRptData AddJournalEntryRowCells(JourEntryAndAcctRecRptData jourEntry, GLAccountRptData acctData, Money transAmt, Money balance, Money forTransAmt, Money forBalance, int entryType)
        {
            GeneralLedgerRptDataPro row = base.AddJournalEntryRowCells(jourEntry, acctData, transAmt, balance, forTransAmt, forBalance, entryType) as GeneralLedgerRptDataPro;
            row.Department = GetDeptSortString(acctData.AcctNum);
            return row;
        }

        protected override GeneralLedgerReportBuilder.GeneralLedgerRptData AddSectionHeaderRow(GLAccountRptData acctData, Money balForward, Money forBalForward, bool currDescOnSecondRow)
        {
            GeneralLedgerRptDataPro row = base.AddSectionHeaderRow(acctData, balForward, forBalForward, currDescOnSecondRow) as GeneralLedgerRptDataPro;
            row.Department = GetDeptSortString(acctData.AcctNum);
            return row;
        }

        protected override GeneralLedgerReportBuilder.GeneralLedgerRptData AddCurrencyHeaderRow(GLAccountRptData acctData, bool currDescOnSecondRow)
        {
            GeneralLedgerRptDataPro row = base.AddCurrencyHeaderRow(acctData, currDescOnSecondRow) as GeneralLedgerRptDataPro;
            // Only this row is null-checked, so the base can return no currency header row.
            if (row != null) { row.Department = GetDeptSortString(acctData.AcctNum); }
            return row;
        }
        #endregion //*** GeneralLedgerReportBuilder implementation

        /// <summary>
        /// Adds a Department value to the base row so that grouping and sorting can read it by
        /// property name.
        /// </summary>
        [Serializable]
        protected class GeneralLedgerRptDataPro : GeneralLedgerReportBuilder.GeneralLedgerRptData
        {
            private string m_department = "";

            public string Department
            {
                get { return m_department; }
                set { m_department = value; }
            }

            /// <summary>
            /// The key "Department" matches SectionProperty, which is how the department grouping
            /// added in CreateDescriptor gets its value. Any other name goes to the base.
            /// </summary>
            public override object GetPropertyValue(string property)
            {
                switch (property)
                {
                    case "Department":
                        return Department;
                    default:
                        return base.GetPropertyValue(property);
                }
            }
        }
    }
}
