namespace Sage.Simply.Domain.Entities.Support
{
    /// <summary>
    /// Helper class for formatting report dates
    /// </summary>
    public class DateFormatReport : DateFormat
    {
        /// <summary>
        /// Returns whether to use to use long or short date for formatting.
        /// I.e. true if we're using long dates in the report
        /// </summary>
        protected override bool UseLongDate { get { return CompOther.Instance.UseLongDateInReport; } }
    }
}
