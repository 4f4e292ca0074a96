/*
 * Static conversions between list models and the plain strings and numbers used by SDK callers.
 */
using System;
using System.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;





namespace SimplySDK.Reports.Support
{
    public static class Helpers
    {
        static public string FindDisplay(int itemNdx, ListItemCollection list)
        {
            string display ="";
            // itemNdx is a 0-based position in the list collection, not an item ID.
            display = ((ListItemBase)((IList)list.ListCollection)[itemNdx]).DisplayString;
            return display;
        }
        static public int FindNdx(ListItemCollection list, string itemName)
        {
            int res;
            IListItem item = list.FindItemByDisplayString(itemName);
            // Returns the matched item's ID, not its position in the list.
            res = item.ID;
            return res;
        }
        static public String[] GetDates(Nullable<DateTime>[] dates)
        {
            int count =dates.Length;
            string[] dateListing = new string[count];
            for (int i = 0; i < count; i++)
            {
                // Every entry must have a value, because Value throws on an empty Nullable. The
                // format gives an abbreviated month name, a two-digit day and a four-digit year.
                dateListing[i] = dates[i].Value.ToString("MMM dd, yyyy");
            }
            return dateListing;
        }


    }
}
