/*
 * Builds the trial balance report from the chosen options and supplies its column set. The report
 * builder turns the options model into TrialBalanceDataBuilderOptions and drives a
 * TrialBalanceDataBuilder, which fills ReportDataLines that are wrapped in a ListData. A
 * non-comparative report builds one set of balances. A comparative report builds one set per
 * comparative date, calling Initialize before the first set and BuildCommonBalances after the
 * last. The abstract calculated column nets each debit column against its credit column before
 * combining the two results, and the Pro report info supplies a column set with its own
 * foreign-balance header.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Domain.Entities;

using Simply.Framework.Domain.Reports;


namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    #region Data Builder

    /// <summary>
    /// Extends the base data-builder options with a flag for foreign-currency balances and a flag
    /// for historical mode.
    /// </summary>
    public class TrialBalanceDataBuilderOptions : FinancialStateDataBuilderOptions
    {
        private bool m_showForeign;
        private bool m_isHistorical;

        public TrialBalanceDataBuilderOptions(int balanceIndex, int fiscalYear, DateTime? startDate, DateTime? endDate, bool buildDepartment, IList selectedDeptIDs, bool showForeign)
            : base(balanceIndex, fiscalYear, startDate, endDate, buildDepartment, selectedDeptIDs) 
        {
            m_showForeign = showForeign;
            // The historical flag is not a constructor argument, so it starts false and callers
            // set IsHistorical afterwards, as CreateNonComparativeRawData does.
            m_isHistorical = false;
        }

        public bool ShowForeign
        {
            get { return m_showForeign; }
            set { m_showForeign = value; }
        }
        public bool IsHistorical
        {
            get { return m_isHistorical; }
            set { m_isHistorical = value; }
        }
    }

    /// <summary>
    /// Pairs two debit/credit column sets. The base class keeps the credit columns as Column1 and
    /// Column2, and this class keeps the matching debit columns. Every value is (debit1 - credit1)
    /// and (debit2 - credit2) passed to Calc. For example, debit1 500, credit1 200, debit2 100 and
    /// credit2 300 give Calc(300, -200).
    /// </summary>
    public abstract class TrialBalanceCalculatedColumn : AccountCalculatedColumn, IForeignAccountColumn
    {
        AccountDebitCreditColumn m_debitColumn1;
        AccountDebitCreditColumn m_debitColumn2;

        /// <summary>
        /// The credit columns go to the base constructor, and the CreditColumn properties read them
        /// back from there.
        /// </summary>
        public TrialBalanceCalculatedColumn(int id, string header, int width, AccountDebitCreditColumn debitColumn1, AccountDebitCreditColumn creditColumn1, AccountDebitCreditColumn debitColumn2, AccountDebitCreditColumn creditColumn2)
            : base(id, header, width, creditColumn1, creditColumn2)
        {
            m_debitColumn1 = debitColumn1;
            m_debitColumn2 = debitColumn2;
        }

        protected AccountDebitCreditColumn DebitColumn1
        {
            get { return m_debitColumn1; }
        }

        protected AccountDebitCreditColumn CreditColumn1
        {
            // Precondition: the base column must be an AccountDebitCreditColumn, or this cast
            // yields null and the balance calls below throw.
            get { return Column1 as AccountDebitCreditColumn; }
        }

        protected AccountDebitCreditColumn DebitColumn2
        {
            get { return m_debitColumn2; }
        }

        protected AccountDebitCreditColumn CreditColumn2
        {
            get { return Column2 as AccountDebitCreditColumn; }
        }

        /// <summary>
        /// Nets the balances for one department index and wraps the Calc result in a summary cell.
        /// </summary>
        public override CellComponent CreateCell(object obj, int deptIndex)
        {
            double balance1 = DebitColumn1.GetDepartmentBalance(obj, deptIndex);
            double balance2 = CreditColumn1.GetDepartmentBalance(obj, deptIndex);

            double balance3 = DebitColumn2.GetDepartmentBalance(obj, deptIndex);
            double balance4 = CreditColumn2.GetDepartmentBalance(obj, deptIndex);

            return CreateSummaryCell(Calc(balance1 - balance2, balance3 - balance4));
        }
        /// <summary>
        /// Uses the same netting as CreateCell, but reads the balances for the currency selected by
        /// foreignIndex rather than a department.
        /// </summary>
        public CellComponent CreateForeignCell(object obj, int foreignIndex)
        {
            double balance1 = DebitColumn1.GetForeignBalance(obj, foreignIndex);
            double balance2 = CreditColumn1.GetForeignBalance(obj, foreignIndex);

            double balance3 = DebitColumn2.GetForeignBalance(obj, foreignIndex);
            double balance4 = CreditColumn2.GetForeignBalance(obj, foreignIndex);

            return CreateSummaryCell(Calc(balance1 - balance2, balance3 - balance4));
        }
        /// <summary>
        /// Combines both selectors, giving one currency's balances within one department.
        /// </summary>
        public CellComponent CreateForeignCell(object obj, int foreignIndex, int deptIndex)
        {
            double balance1 = DebitColumn1.GetForeignDeptBalance(obj, foreignIndex, deptIndex);
            double balance2 = CreditColumn1.GetForeignDeptBalance(obj, foreignIndex, deptIndex);

            double balance3 = DebitColumn2.GetForeignDeptBalance(obj, foreignIndex, deptIndex);
            double balance4 = CreditColumn2.GetForeignDeptBalance(obj, foreignIndex, deptIndex);

            return CreateSummaryCell(Calc(balance1 - balance2, balance3 - balance4));
        }

        /// <summary>
        /// Returns the raw Calc result across the whole object without building a cell, using the
        /// same debit-minus-credit formula.
        /// </summary>
        public override double GetValue(object obj)
        {
            double balance1 = DebitColumn1.GetValue(obj);
            double balance2 = CreditColumn1.GetValue(obj);

            double balance3 = DebitColumn2.GetValue(obj);
            double balance4 = CreditColumn2.GetValue(obj);

            return Calc(balance1 - balance2, balance3 - balance4);
        }
    }

    #endregion

    public class TrialBalanceReportBuilder : BalanceTrialReportBuilder
    {
        protected TrialBalanceReportOptionsModel TrialBalanceReportOptionsModel
        {
            // Yields null when OptionsModel is not a TrialBalanceReportOptionsModel.
            get { return OptionsModel as TrialBalanceReportOptionsModel; }
        }

        protected override FinancialStateViewBuilderBase CreateViewBuilder()
        {
            return new TrialBalanceViewBuilder();
        }

        protected override Sage.Simply.DataViewerFramework.Data.RawData CreateNonComparativeRawData()
        {
            FinancialStateDataBuilderUtil dataBuilderUtil = new FinancialStateDataBuilderUtil();
            TrialBalanceDataBuilder dataBuilder = new TrialBalanceDataBuilder(dataBuilderUtil, NumberOfBalancesPerRow);
            int FiscalYear = BalanceTrialReportOptionsModel.FiscalAsAtDate.FiscalYear;
            // The start date is always SimplyBaseDate.NEWBDATE, so only the end date varies by
            // report type.
            DateTime? startDate = SimplyBaseDate.NEWBDATE;

            DateTime? endDate = BalanceTrialReportOptionsModel.FiscalAsAtDate.AsAtDate;
            // A historical report ends at the company's fiscal start instead of the chosen as-at
            // date.
            if (BalanceTrialReportOptionsModel.ReportType == FinancialStateReportOptionsModel.ReportTypeEnum.Historical)
            {
                endDate = Company.Instance.FiscalStart;
            }

            bool buildDepartment = BalanceTrialReportOptionsModel.ShowDepartments;
            IList selectedDeptIDs = BalanceTrialReportOptionsModel.SelectDepts.SelectedItemIdList;
            // Foreign balances are built only when they are both allowed and requested.
            bool showForeign = TrialBalanceReportOptionsModel.CanShowForeign && TrialBalanceReportOptionsModel.ShowForeign;

            // Balance index 0 is used because this path fills a single balance slot.
            TrialBalanceDataBuilderOptions options = new TrialBalanceDataBuilderOptions(0, FiscalYear, startDate, endDate, buildDepartment, selectedDeptIDs, showForeign);
            if (BalanceTrialReportOptionsModel.ReportType == FinancialStateReportOptionsModel.ReportTypeEnum.Historical)
            {
                options.IsHistorical = true;
            }

            options.ShowNotes = BalanceTrialReportOptionsModel.ShowNotes;
            // This single call does the whole build and reports progress through ProgressManager.
            dataBuilder.BuildSingleSetOfBalances(options, ProgressManager);

            // ShowNotes is passed to the builder regardless, but the collected notes are kept only
            // when notes can also be shown.
            if (BalanceTrialReportOptionsModel.CanShowNotes && BalanceTrialReportOptionsModel.ShowNotes)
            {
                AccountNotes = dataBuilder.AccountNotes;
            }

            return new ListData(dataBuilder.ReportDataLines);
        }
        protected override Sage.Simply.DataViewerFramework.Data.RawData CreateComparativeRawData()
        {
            // The comparative utility replaces the plain one, so balances are gathered per
            // comparative date.
            FinancialStateDataBuilderUtil dataBuilderUtil = new FinancialStateDataBuilderComparativeUtil();
            FinancialStateDataBuilder dataBuilder = new TrialBalanceDataBuilder(dataBuilderUtil, NumberOfBalancesPerRow);

            bool buildDepartment = BalanceTrialReportOptionsModel.ShowDepartments;
            IList selectedDeptIDs = BalanceTrialReportOptionsModel.SelectDepts.SelectedItemIdList;
            bool showForeign = TrialBalanceReportOptionsModel.CanShowForeign && TrialBalanceReportOptionsModel.ShowForeign;

            // Each comparative date fills balance slot i, and its fiscal year is derived from that
            // date rather than taken from FiscalAsAtDate.
            for (int i = 0; i < NumberOfBalancesPerRow; i++)
            {
                int fiscalYear = Company.Instance.GetFiscalYearFromDate(BalanceTrialReportOptionsModel.ComparativeDates[i].AsAtDate);
                DateTime? startDate = SimplyBaseDate.NEWBDATE;
                DateTime? endDate = BalanceTrialReportOptionsModel.ComparativeDates[i].AsAtDate;
                // IsHistorical is left false here, so every comparative column ends at its own
                // as-at date.
                FinancialStateDataBuilderOptions options = new TrialBalanceDataBuilderOptions(i, fiscalYear, startDate, endDate, buildDepartment, selectedDeptIDs, showForeign);
                options.ShowNotes = BalanceTrialReportOptionsModel.ShowNotes;

                // Initialize must run once, before the first BuildOneSetOfBalances, and it is the
                // only place the progress manager is supplied.
                if (i == 0)
                {
                    dataBuilder.Initialize(options, ProgressManager);
                }
                dataBuilder.BuildOneSetOfBalances(options);
            }

            // Runs after every slot is filled, because it works from all the balance sets
            // together.
            dataBuilder.BuildCommonBalances();

            if (BalanceTrialReportOptionsModel.CanShowNotes && BalanceTrialReportOptionsModel.ShowNotes)
            {
                AccountNotes = dataBuilder.AccountNotes;
            }

            return new ListData(dataBuilder.ReportDataLines);
        }
        protected override int GetComparativeColumnSplit()
        {
            int columnSplit = 1002;     // this is the magic # for splitting left/right panels

            // A foreign-balance column shifts the split by one, so 1002 becomes 1003.
            if (TrialBalanceReportOptionsModel.CanShowForeign && TrialBalanceReportOptionsModel.ShowForeign)
            {
                columnSplit++;
            }

            return columnSplit;
        }
    }

    #region Report Info

    /// <summary>
    /// Differs from its base report info only in the column collection it creates.
    /// </summary>
    public class TrialBalanceReportInfoPro : TrialBalanceReportInfo
    {
        public TrialBalanceReportInfoPro(Simply.Framework.Domain.Reports.ReportOptionsModel option)
            : base(option)
        { }

        public override IBasicList CreateReportColumnsColl()
        {
            // The collection holds exactly one column set, the Pro variant.
            IBasicList collection = new BasicList<ReportColumns>();
            collection.Add(new TrialBalanceReportColumnsPro());
            return collection;
        }
    }

    public class TrialBalanceReportColumnsPro : TrialBalanceReportColumns
    {
        public TrialBalanceReportColumnsPro() { }

        protected override string ForeignColumnHeaderName
        {
            // The foreign column header comes from the language resources instead of the base
            // class's header.
            get { return SimplyLanguage.Instance.GetString("Misc", "MISCMULTIBAL"); }
        }

        /// <summary>
        /// Clone builds a new Pro instance before CopyTo copies the state, so the copy keeps the
        /// Pro header override.
        /// </summary>
        public override object Clone()
        {
            TrialBalanceReportColumnsPro columns = new TrialBalanceReportColumnsPro();
            this.CopyTo(columns);
            return columns;
        }
    }

    #endregion
}
