/*
 * Builds the month and year pick lists for report options as ListItemCollection objects, each
 * entry pairing display text with a numeric value.
 */
using System;
using System.Text;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.Support
{
    public class MonthYearModel
    {
        public static ListItemCollection GetMonthsSelectionList()
        {
            ListItemCollection possiableMonthList = new ListItemCollection();
            string[] monthStringIDs = SimplyBaseDate.GetMonthStringIDs();
            // Counts 1 to 12 and reads array entry count - 1, so January gets value 1 and uses
            // entry 0. The month ID array must hold at least 12 entries.
            for (int count = 1; count <= 12; count++)
                possiableMonthList.AddOneDataLine(SimplyLanguage.Instance.GetString("Months", monthStringIDs[count - 1]), count);
            return possiableMonthList;
        }

        public static ListItemCollection GetYearsSelectionList(DateTime? minDate, DateTime? maxDate)
        {
            ListItemCollection possibleYearList = new ListItemCollection();
            // Both dates must have values, or .Value throws InvalidOperationException. The list
            // holds every year from minDate's year to maxDate's year inclusive: for example, 2019
            // to 2021 gives three entries, each with the year as both text and value. The list is
            // empty when minDate's year is the later one.
            for (int i = minDate.Value.Year; i <= maxDate.Value.Year; i++)
            {
                possibleYearList.AddOneDataLine(i.ToString(), i);
            }
            return possibleYearList;
        }
    }   
}
