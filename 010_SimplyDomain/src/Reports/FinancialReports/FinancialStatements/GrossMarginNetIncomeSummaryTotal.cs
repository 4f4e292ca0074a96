/*
 * Computes the net income total for the gross-margin income statement from up to three parts: the
 * income-from-operations subtotal and the non-operating revenue and non-operating expense account
 * groups. Row accumulation accepts only the two non-operating groups and records which were seen.
 * Subtotal accumulation accepts only an IncomeFromOperationsSummaryTotal. CreateFormula then picks
 * an export-row formula from the combination of flags. The flags are only ever set to true, so an
 * instance reflects everything accumulated since construction.
 */
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class GrossMarginNetIncomeSummaryTotal : FinancialSummaryTotal
    {
        private bool m_hasNonOperatingRev;
        private bool m_hasNonOperatingExp;
        private bool m_hasIncomeFromOperations;

        public GrossMarginNetIncomeSummaryTotal()
            : base()
        {
            m_hasNonOperatingRev = false;
            m_hasNonOperatingExp = false;
            m_hasIncomeFromOperations = false;
        }

        /// <summary>
        /// Rows from any other account group are ignored. AddTotals is set to true for
        /// non-operating revenue and to false for non-operating expense before each call to the
        /// base, so the base sees the flag that matches the current row.
        /// </summary>
        public override void AccumulateTotals(TabularReportViewer viewer, int rawDataIdx, int exportRow)
        {
            int accountGroup = GetAccountGroup(viewer, rawDataIdx);
            if (accountGroup == (int)AccountRanges.GlAcctGroupEnum.NOREVs)
            {
                m_hasNonOperatingRev = true;
                AddTotals = true;
                base.AccumulateTotals(viewer, rawDataIdx, exportRow);
            }
            else if (accountGroup == (int)AccountRanges.GlAcctGroupEnum.NOEXPs)
            {
                m_hasNonOperatingExp = true;
                AddTotals = false;
                base.AccumulateTotals(viewer, rawDataIdx, exportRow);
            }
        }

        /// <summary>
        /// Subtotals of any other type are dropped, so only the income-from-operations total feeds
        /// this one.
        /// </summary>
        public override void AccumulateTotals(FinancialSummaryTotal subTotals, int exportRow)
        {
            if (subTotals is IncomeFromOperationsSummaryTotal)
            {
                m_hasIncomeFromOperations = true;
                base.AccumulateTotals(subTotals, exportRow);
            }
        }

        /// <summary>
        /// Returns null when none of the listed combinations holds, for example when only one
        /// non-operating group was seen and no income-from-operations subtotal arrived. The
        /// branches read ExportRows by position, so the needed number of entries must exist: three
        /// in the first branch, two in the next three and one in the last.
        /// </summary>
        public override Formula CreateFormula(TabularReportViewer viewer, int columnId)
        {
            CompositeFormula formula = null;

            int resultColumn = columnId;

            List<int> exportRows = null;

            // With all three parts, ExportRows[1] and ExportRows[2] are combined by an Add
            // formula, which is appended to the FormulaList of a Substract formula over
            // ExportRows[0].
            if (m_hasIncomeFromOperations && m_hasNonOperatingRev && m_hasNonOperatingExp)
            {
                exportRows = new List<int>(2);
                exportRows.Add(ExportRows[1]);
                exportRows.Add(ExportRows[2]);

                Formula subFormula = new OperatorCompositeFormula(
                        viewer.FormulaCellMap,
                        OperatorCompositeFormula.OperatorType.Add,
                        exportRows,
                        resultColumn);

                exportRows = new List<int>(1);
                exportRows.Add(ExportRows[0]);
                formula = new OperatorCompositeFormula(
                        viewer.FormulaCellMap,
                        OperatorCompositeFormula.OperatorType.Substract,
                        exportRows,
                        resultColumn);
                formula.FormulaList.Add(subFormula);
            }
            else if (m_hasIncomeFromOperations && m_hasNonOperatingRev)
            {
                // Income from operations with non-operating revenue only uses Substract over the
                // first two export rows. The expense-only case below, and the case with both
                // non-operating groups but no operations subtotal, use Add instead.
                exportRows = new List<int>(2);
                exportRows.Add(ExportRows[0]);
                exportRows.Add(ExportRows[1]);
                formula = new OperatorCompositeFormula(
                        viewer.FormulaCellMap,
                        OperatorCompositeFormula.OperatorType.Substract,
                        exportRows,
                        resultColumn);
            }
            else if (m_hasIncomeFromOperations && m_hasNonOperatingExp)
            {
                exportRows = new List<int>(2);
                exportRows.Add(ExportRows[0]);
                exportRows.Add(ExportRows[1]);
                formula = new OperatorCompositeFormula(
                        viewer.FormulaCellMap,
                        OperatorCompositeFormula.OperatorType.Add,
                        exportRows,
                        resultColumn);
            }
            else if (m_hasNonOperatingRev && m_hasNonOperatingExp)
            {
                exportRows = new List<int>(2);
                exportRows.Add(ExportRows[0]);
                exportRows.Add(ExportRows[1]);
                formula = new OperatorCompositeFormula(
                        viewer.FormulaCellMap,
                        OperatorCompositeFormula.OperatorType.Add,
                        exportRows,
                        resultColumn);
            }
            else if (m_hasIncomeFromOperations)
            {
                // With only the operations subtotal present, a single-row Substract formula over
                // ExportRows[0] is built.
                exportRows = new List<int>(1);
                exportRows.Add(ExportRows[0]);
                formula = new OperatorCompositeFormula(
                        viewer.FormulaCellMap,
                        OperatorCompositeFormula.OperatorType.Substract,
                        exportRows,
                        resultColumn);
            }

            return formula;
        }
    }
}
