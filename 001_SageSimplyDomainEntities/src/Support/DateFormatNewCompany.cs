/*
 * A DateFormat variant that always answers false for UseLongDate, so it never uses the long-date
 * form.
 */
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Support
{
    public class DateFormatNewCompany : DateFormat
    {
        public DateFormatNewCompany() : base()
        {
        }
        protected override bool UseLongDate
        {
            get { return false; }
        }
    }
}
