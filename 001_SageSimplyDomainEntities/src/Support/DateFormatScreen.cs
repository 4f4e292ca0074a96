namespace Sage.Simply.Domain.Entities.Support
{
    /// <summary>
    /// Applies the formatting settings specified on the General tab 
    /// in the Options, Company module to Date fields.  
    /// </summary>
    public class DateFormatScreen : DateFormat
    {
        /// <summary>
        /// Overrides the base switch so on-screen dates follow the company's long-date screen
        /// setting.
        /// </summary>
        protected override bool UseLongDate
        {
            // Read on every access, so a changed company setting applies without rebuilding this
            // formatter.
            get { return CompOther.Instance.UseLongDateOnScreen; }
        }
    }
}
