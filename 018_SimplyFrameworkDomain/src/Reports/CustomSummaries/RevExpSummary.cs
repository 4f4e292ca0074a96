/*
 * Computes a net total over rows that each mark themselves as revenue or not. Revenue amounts are
 * added and all others are subtracted. The result is given as a number for the summary row, with
 * no spreadsheet formula.
 */
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using System.Collections.Generic;

namespace Simply.Framework.Domain.Reports.CustomSummaries
{
    public class RevExpSummary : Sage.Simply.DataViewerFramework.Domain.DataSummary.ColSummary
    {
        private ISummaryValue m_summaryValue;
        /// <summary>
        /// Running net total, reset by PreAccumulate at the start of each pass.
        /// </summary>
        double m_total;

        public RevExpSummary(int colID, ISummaryValue summaryValue)
            :base(colID)
        {
            m_summaryValue = summaryValue;
            m_total = 0;
        }

        ISummaryValue SummaryValue
        {
            get
            {
                return m_summaryValue;
            }
        }

        double Total
        {
            get
            {
                return m_total;
            }
            set
            {
                m_total = value;
            }
        }

        public override Formula CreateFormula(int startRowID, int endRowID, int summaryRowID, TabularReportViewer viewer)
        {
            // No formula is offered, so this total is available only as the computed number.
            return null;
        }

        public override void PreAccumulate()
        {
            Total = 0;
        }

        /// <summary>
        /// Add to the total if it's revenue, else subtract
        /// </summary>
        /// <param name="obj"></param>
        public override void Accumulate(object obj)
        {
            // Every accumulated row is expected to implement IRevExpRptLine, since its IsRevenue
            // flag picks the sign.
            IRevExpRptLine rptLine = obj as IRevExpRptLine;
            if (rptLine.IsRevenue)
            {
                Total += SummaryValue.GetValue(obj);
            }
            else
            {
                // For example, revenue of 100 and an expense of 30 give a net of 70.
                Total -= SummaryValue.GetValue(obj);
            }
        }

        public override double PostAccumulate(List<ColSummary> allSummaries)
        {
            return Total;
        }
    }
}
