/*
 * A calculated column that shows the percentage change of the first source column against the
 * second. The result is computed directly and is also emitted as a PercentDiffFormula on the two
 * column IDs.
 */
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Framework.Domain.Reports.CustomFormulas;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
    public class PercentDiffColumn : CalculatedByTwoValuesColumn
    {
        public PercentDiffColumn(int id, string header, int width, ISummaryValue col1, ISummaryValue col2)
            :base(id, header, width, col1, col2)
        {
        }      

        public override Formula CreateFormula(int rowIndex, TabularReportViewer viewer)
        {
            return new PercentDiffFormula(viewer.FormulaCellMap, rowIndex, this.Column1.ID, this.Column2.ID);
        }

        /// <summary>
        /// Does the calculation.
        /// </summary>
        /// <param name="val1"> Column1 Value</param>
        /// <param name="val2"> Column2 Value</param>
        /// <returns> (val1-val2)*100/val2</returns>
        protected override double Calc(double val1, double val2)
        {
            // A zero base would mean dividing by zero, so the result is 0 instead.
            if (val2 == 0)
            {
                return 0;
            }
            else
            {
                // For example, 150 against 100 gives 50, and 50 against -100 gives -150, because
                // the sign follows the base.
                return (val1 - val2) * 100 / val2;
            }
        }
    }
}
