/*
 * A number column whose values are durations in seconds. A private TimeCell shows them as time
 * text for both rows and totals.
 */
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
    public class TimeColumn : DoubleColumn
    {
        public TimeColumn(int id, string header, string property, int width)
            : base(id, header, property, width)
        {

        }

        public override CellComponent CreateCell(object obj)
        {
            // Row cells use the row format, while summary cells use the total format.
            TimeCell cell = new TimeCell(this.GetValue(obj));
            cell.DecFormat = this.DecFormat;

            return cell;
        }

        public override CellComponent CreateSummaryCell(object value)
        {
            // Summary values must be doubles; any other type fails this cast.
            TimeCell cell = new TimeCell((double)value);
            cell.DecFormat = this.TotalDecFormat;

            return cell;
        }

        private class TimeCell : DoubleCell
        {
            public TimeCell(double val)
                : base(val)
            {
            }

            public override string ExcelFormatString
            {
                get
                {
                    // The square brackets around hh make Excel show hours past 24 instead of
                    // wrapping them.
                    return "[hh]:mm:ss";
                }
            }

            public override string DisplayString
            {
                get
                {
                    // The value is truncated to whole seconds before formatting, so 90.9 is shown
                    // as 90 seconds.
                    return TimeDll.SecondsToString((long)Value, true);
                }
            }

            public override string ExportString
            {
                get
                {
                    // Exports the same time text that is shown, not the raw number of seconds.
                    return this.DisplayString;
                }
            }
        }
    }
}
