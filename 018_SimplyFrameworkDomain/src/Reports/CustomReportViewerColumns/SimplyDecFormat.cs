using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
    /// <summary>
    /// Simply DecFormat
    /// </summary>
    public class SimplyDecFormat : DecFormat
    {
        public SimplyDecFormat()
            : base()
        {
        }

        public SimplyDecFormat(DecFormat decFormat)
            :base(decFormat)
        {
        }

        //The value "-0.00" in a report can be 0.001 to -0.001.
        //Use Simply's Round function instead.
        public override double Round(double value)
        {
            // Truncates to NumDecs decimals through DiscardDecs instead of the base rounding, so a
            // tiny remainder such as 0.001 is not shown as "-0.00".
            return MiscDll.DiscardDecs(value, this.NumDecs);
        }
    }
}
