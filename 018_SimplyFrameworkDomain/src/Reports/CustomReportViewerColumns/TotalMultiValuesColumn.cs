/*
 * A calculated column that sums any number of source columns on the same row. The sum is produced
 * as a computed value and also as an add formula over the source column IDs.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
    public class TotalMultiValuesColumn : CalculatedByMultiValuesColumn
    {
        public TotalMultiValuesColumn(int id, string header, int width)
            : base(id, header, width)
        {

        }

        /// <summary>
        /// The cols argument sets the columns to total.
        /// </summary>
        public TotalMultiValuesColumn(int id, string header, int width, List<ISummaryValue> cols)
            : base(id, header, width)
        {
            this.Cols = cols;
        }

        public override Formula CreateFormula(int rowIndex, TabularReportViewer viewer)
        {           
            // With no source columns set, there is nothing to build a formula from.
            if (this.Cols == null) return null;

            // Formulas refer to columns by ID, so the source columns are reduced to their IDs,
            // kept in list order.
            List<int> colIDs = new List<int>();
            foreach (ISummaryValue val in this.Cols)
            {
                colIDs.Add(val.ID);
            }
            return new OperatorCompositeFormula(viewer.FormulaCellMap, OperatorCompositeFormula.OperatorType.Add, rowIndex, colIDs);
        }

        protected override double Calc(List<double> vals)
        {
            // An empty list yields 0; for example, 1, 2 and 3 give 6.
            double sum = 0;
            foreach (double val in vals)
            {
                sum += val;
            }
            return sum;
        }
    }
}
