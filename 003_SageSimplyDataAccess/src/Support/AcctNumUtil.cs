/*
 * Formats an SQL range template once per start/end pair and joins the copies with OR, so the
 * filter matches any of the ranges.
 */
namespace Sage.Simply.DataAccess.Support
{
	using System.Text;

    /// <summary>
    /// A utility class for dealing with account numbers.
    /// Date: 2/1/2008
    /// </summary>
    internal class AcctNumUtil
    {
        /// <summary>
        /// Pairs are matched by index, and an empty start array gives an empty string.
        /// </summary>
        public static string GetAcctNumFilter(string acctNumFilter, int[] start, int[] end)
        {
            StringBuilder sbAcctNumFilter = new StringBuilder();
            for (int i = 0; i < start.Length; i++)
            {
                if (i != 0)
                {
                    sbAcctNumFilter.Append(" OR ");
                }

                // With start {1000, 5000}, end {1999, 5999} and template "N BETWEEN {0} AND {1}",
                // the result is "N BETWEEN 1000 AND 1999 OR N BETWEEN 5000 AND 5999".
                sbAcctNumFilter.Append(string.Format(acctNumFilter, start[i], end[i]));
            }

            return sbAcctNumFilter.ToString();
        }
    }
}
