/*
 * A calculated column that shows the first source column minus the second. The result is produced
 * both as a computed value and as a DiffFormula tied to the two column IDs on the same row.
 */
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Framework.Domain.Reports.CustomFormulas;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
    public class DifferenceColumn : CalculatedByTwoValuesColumn
    {
        public DifferenceColumn(int id, string header, int width, ISummaryValue col1, ISummaryValue col2)
            : base(id, header, width, col1, col2)
        {

        }
      
        public override Formula CreateFormula(int rowIndex, TabularReportViewer viewer)
        {
            return new DiffFormula(viewer.FormulaCellMap, rowIndex, this.Column1.ID, this.Column2.ID);
        }

        protected override double Calc(double val1, double val2)
        {
            // Order matters: with 150 and 100 the result is 50, and with the arguments swapped it
            // is -50.
            return val1 - val2;
        }
    }
}
