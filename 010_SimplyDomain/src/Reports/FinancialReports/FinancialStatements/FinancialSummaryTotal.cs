using System.Collections.Generic;
using System.Linq;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    /// <summary>
    /// Collects per-column totals for one subtotal row and passes them on to the totals that depend
    /// on it once it is finished.
    /// </summary>
    public class FinancialSummaryTotal
    {
        private List<ColSummary> m_summaries;
        private List<FinancialSummaryTotal> m_dependentTotals;
        private Dictionary<int, double> m_totals;
        private List<int> m_exportRows;
        /// <summary>
        /// The default is to add; when this is false, every value after the first for a column is
        /// subtracted.
        /// </summary>
        private bool m_addTotals = true;

        public FinancialSummaryTotal()
        {
            m_dependentTotals = new List<FinancialSummaryTotal>();
            m_totals = new Dictionary<int, double>();
            m_exportRows = new List<int>();
        }

        /// <summary>
        /// Without a summary, no totals are available, effectively throwing away totals completely.
        /// Normally, this is called from FinancialReportSummary.AccumulateOn, which depends on setting
        /// the Column <> FinancialColSummary relationship before the summaries are actually combined.
        /// Do this only for the column summaries, and the filter (not for the text summaries, for instance).
        /// </summary>
        /// <param name="reportSummary"></param>
        public void AccumulateOn(IFinancialReportSummary reportSummary)
        {
            // Summaries must be set here before any accumulation; until then every Begin, Finish
            // and Accumulate call returns without effect.
            reportSummary.AccumulateSummaryTotals.Add(this);
            m_summaries = (reportSummary as ReportSummary).Summaries;
        }

        /// <summary>
        /// Dependents are notified after this total is completely accumulated 
        /// </summary>
        /// <param name="subTotal"></param>
        public void DependsOn(FinancialSummaryTotal subTotal)
        {
            // Registration is on the subtotal, so this total is notified when that subtotal
            // finishes.
            subTotal.DependentTotals.Add(this);
        }

        /// <summary>
        /// This method indicates that the subtotal is ready to start, and the column 
        /// summaries should accumulate onto the subtotal
        /// </summary>
        public virtual void BeginUsingTotals()
        {
            if (m_summaries == null)
            {
                return;
            }

            // Points each financial column summary at this total so detail values accumulate here
            // until FinishUsingTotals.
            foreach (ColSummary colSummary in m_summaries)
            {
                FinancialColSummary finColSummary = colSummary as FinancialColSummary;
                if (finColSummary != null)
                {
                    finColSummary.SummaryTotal = this;
                }
            }
        }
        
        /// <summary>
        /// This method indicates that the subtotal is complete, and further accumulation should stop
        /// </summary>
        /// <param name="exportRow"></param>
        public virtual void FinishUsingTotals( int exportRow )
        {
         
            if (m_summaries == null)
            {
                return;
            }

            foreach (ColSummary colSummary in m_summaries)
            {
                FinancialColSummary finColSummary = colSummary as FinancialColSummary;
                if (finColSummary != null)
                {
                    // Clears the link first so later rows no longer add to this total, then passes
                    // the finished sums to the dependents.
                    finColSummary.SummaryTotal = null;
                }
            }            
            
            foreach (FinancialSummaryTotal dependent in DependentTotals)
            {
                dependent.AccumulateTotals(this, exportRow);
            }

        }
        /// <summary>
        /// Adds the specified row into the sums.  For a detail row, the rawDataIdx is used to pull the value out of the row.
        /// </summary>
        public virtual void AccumulateTotals(TabularReportViewer viewer, int rawDataIdx, int exportRow)
        {            
            if (m_summaries == null)
            {
                return;
            }

            // The export row is recorded even though values come from the summaries; CreateFormula
            // later combines these rows.
            m_exportRows.Add(exportRow);

            foreach (ColSummary colSummary in m_summaries)
            {
                // only accumulate total of self summaries, not dependent totals.  when accumulateTotals
                // is called for a dependent total, it directly accumulates values directly onto the total
                if (colSummary is FinancialColSummary)
                {
                    double val = colSummary.PostAccumulate(m_summaries);
                    AccumulateValue( colSummary.ColumnID, val );
                }
            }
        }

        /// <summary>
        /// Adds a total subtotals to this subtotal.  This is for subtotals that depend on other subtotals.
        /// Because the other subtotal might be in another area, and we are only totalling values by column
        /// we have to search the rows of the total subtotal that are currently in scope.
        /// We know that if a row is in this dependent subtotal, the parent subtotal has to have it as well.
        /// </summary>
        public virtual void AccumulateTotals(FinancialSummaryTotal subTotals, int exportRow)
        {
            if (m_summaries == null)
            {
                return;
            }
            
            m_exportRows.Add(exportRow);

            foreach (ColSummary colSummary in m_summaries)
            {
                // only accumulate total of self summaries, not dependent totals.  when accumulateTotals
                // is called for a dependent total, it directly accumulates values directly onto the total
                if (colSummary is FinancialColSummary)
                {
                    // Columns that the subtotal never accumulated are skipped rather than counted
                    // as 0.
                    if (subTotals.Totals.ContainsKey(colSummary.ColumnID))
                    {
                        AccumulateValue(colSummary.ColumnID, subTotals.Totals[colSummary.ColumnID]);
                    }
                }
            }
        }

        public double GetTotal(int columnId)
        {
            // Throws when the column never received a value.
            return Totals[columnId];
        }

        public virtual Formula CreateFormula(TabularReportViewer viewer, int columnId)
        {
            // The exported formula follows the same add or subtract rule used when accumulating.
            OperatorCompositeFormula.OperatorType type = (m_addTotals) 
                ? OperatorCompositeFormula.OperatorType.Add : OperatorCompositeFormula.OperatorType.Substract;
            return new OperatorCompositeFormula(viewer.FormulaCellMap, type, ExportRows, columnId);
        }

        /// <summary>
        /// Default implementation just adds (and subtracts) on a column by column basis.  No support for
        /// rudimentary section totals, section does not start at beginning of grid
        /// </summary>
        protected virtual void AccumulateValue( int columnId, double value)
        {
            // The first value is always stored as given, even in subtract mode; for example 100
            // then 30 gives 70, not -130.
            if (!Totals.ContainsKey(columnId))
            {
                Totals.Add(columnId, value);
            }
            else
            {

                if (m_addTotals)
                {

                    Totals[columnId] = Totals[columnId] + value;
                }
                else
                {
                    Totals[columnId] = Totals[columnId] - value;
                }

            }

        }

        protected List<ColSummary> Summaries
        {
            get { return m_summaries; }
            set { m_summaries = value;  }
        }
        protected List<FinancialSummaryTotal> DependentTotals
        {
            get { return m_dependentTotals; }
        }

        protected Dictionary<int, double> Totals
        {
            get { return m_totals; }
        }

        protected List<int> ExportRows
        {
            get { return m_exportRows; }
        }

        protected virtual bool AddTotals
        {
            get {  return m_addTotals; }
            set { m_addTotals = value; }
        }
        protected int GetAccountGroup(TabularReportViewer viewer, int rawDataIdx)
        {
            FinancialStateRptLine line = (viewer.RawData.GetData(rawDataIdx) as FinancialStateRptLine);
            // Assumes the raw data row is a report line; any other row type gives a null
            // reference.
            return line.AccountGroup;
        }

    }                        
}
