/*
 * Builds the export text for a subtotal over one column's row range, from the chosen function
 * number and the range string of the cell map.
 */
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    public class SubTotalFormula : ColumnFormula
    {
        /// <summary>
        /// Each member's integer value is written as the first argument of SUBTOTAL, so these
        /// numbers must not change; Sum, SumRows and Total all give 9.
        /// </summary>
        public enum SubTotals
        {
            AVERAGE = 1,
            COUNT = 2,
            COUNTA = 3,
            MAX = 4,
            MIN = 5,
            PRODUCT = 6,
            STDEV = 7,
            STDEVP = 8,
            SUM = 9,
            VAR = 10,
            VARP = 11,
            // The names the report columns use for the sum.
            Sum = SUM,
            SumRows = SUM,
            Total = SUM
        }
        SubTotals m_type;
        public SubTotalFormula(FormulaCellMap cellMap, SubTotals type, int start, int end, int col)
            : base(cellMap, start, end, col)
        {
            m_type = type;
        }

        public override string CreateFormula()
        {
            ExcelFormat excel = ExcelFormat.CreateInstance();
            // For SUM this gives the SUBTOTAL name, "(9", the configured argument separator, the
            // range and ")".
            return excel.SUBTOTAL + "(" + (int)m_type + excel.FormulaCellSep + FormulaRange.RangeString + ")";
        }
    }
}
