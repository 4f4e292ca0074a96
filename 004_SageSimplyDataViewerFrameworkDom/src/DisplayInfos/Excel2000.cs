using System;
using System.Collections.Generic;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    /// <summary>
    /// The engine that drives the spreadsheet application through OLE automation. No such
    /// application is installed beside this program, so ExcelInit reports failure and
    /// ExcelDisplayInfo writes the file with its own engine (ExcelOld) instead.
    /// </summary>
    public class Excel2000 : ExcelEngine
    {
        public Excel2000(string fileName) : base(fileName)
        {
        }

        public override bool UseOleAutomation
        {
            get { return true; }
        }

        public override bool ExcelInit()
        {
            return false;
        }

        public override bool ExcelSetup(int numOfCols, List<HAlign> headerRows, int numOfColumnHeaderRows, List<HAlign> footerRows)
        {
            return false;
        }

        public override bool DefineColumn(int columnIndex, int width)
        {
            return false;
        }

        public override void ExcelString(string str, int column, int row, TextualStyle style, TextualStyle parentStyle, CellUnderline underline)
        {
        }

        public override void ExcelInt(Int32 value, int column, int row, TextualStyle style)
        {
        }

        public override void ExcelDouble(double value, int column, int row, TextualStyle style)
        {
        }

        public override void ExcelDate(DateTime date, int column, int row, TextualStyle style)
        {
        }

        public override bool ExcelEndAndSave()
        {
            return false;
        }

        public override void Dispose()
        {
        }
    }
}
