using System;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    public class CountFormula : ColumnFormula
    {
        public CountFormula(FormulaCellMap cellMap, int start, int end, int col)
            : base(cellMap, start, end, col)
        {
        }

        public override string CreateFormula()
        {
            ExcelFormat excel = ExcelFormat.CreateInstance();
            //array probably not the best way to do this, but it most accurately handles 
            //the data at this point in time.
            string sumFunc, ret;
            // Counts the distinct values in the range as an array formula: FREQUENCY counts each
            // value at its first MATCH position, and the SUM adds 1 for every position with a
            // count above zero.
            sumFunc =
                excel.SUM + "(" + excel.IF + "(" + excel.FREQUENCY +
                "(" + excel.MATCH + "({0},{0},0)," +
                excel.MATCH + "({0},{0},0))>0,1))";
            ret = string.Format(sumFunc, FormulaRange.RangeString);
            // Every comma, including any inside the range text, becomes the locale's argument
            // separator.
            ret = ret.Replace(",", excel.FormulaCellSep);

            return ret;
        }
    }
}
