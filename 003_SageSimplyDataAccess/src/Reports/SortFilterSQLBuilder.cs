/*
 * Turns report sort and filter criteria lists into SQL text: an order-by clause and a
 * parenthesized group of conditions, built from keyword fragments fetched through
 * DALResourceManager. BuildFilterString walks the filter list and calls BuildOneFilterString for
 * each entry, which ends every condition with its AND or OR connector; BuildFilterString then
 * trims the last connector and closes the parenthesis. FormatWithSortFilterStrings runs both
 * builders and places the results in a caller's format string, turning a null or empty list into
 * an empty string. The report loaders also call the builders directly.
 */
using System;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Helpers to build sort and filter SQL strings.
    /// </summary>
    public class SortFilterSQLBuilder
    {
        #region Public methods
        /// <summary>
        /// Format a string with the "where" and "order by" strings.
        /// </summary>
        /// <param name="formatString">Format string.</param>
        /// <param name="filterCriteria">Filter criteria.</param>
        /// <param name="sortCriteria">Sort criteria.</param>
        /// <returns>Formatted string.</returns>
        public static string FormatWithSortFilterStrings(string formatString, IBasicList filterCriteria, IBasicList sortCriteria)
        {
            string orderByStr = "";

            if (sortCriteria != null && sortCriteria.Count > 0)
            {
                orderByStr = BuildSortString(sortCriteria);
            }

            string whereStr = "";

            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                whereStr = BuildFilterString(filterCriteria, false);
            }

            // Placeholder {0} gets the filter text and {1} the order-by text; the filter text
            // begins with the AND connector, not WHERE, because startWithWHERE is false here.
            return string.Format(formatString, whereStr, orderByStr);
        }

        /// <summary>
        /// Create "order by" string.
        /// </summary>
        /// <param name="sortCriteria">Sort criteria.</param>
        /// <returns>Order by string.</returns>
        public static string BuildSortString(IBasicList sortCriteria)
        {
            // The buffer starts with the order-by keyword, so an empty list would yield that
            // keyword alone; the callers shown check Count before calling.
            string buffer = DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTSORTDEF_ORDERBY");
            bool findStr;

            for (int i = 0; i < sortCriteria.Count; i++)
            {
                findStr = false;

                ISortCriteria sortItem = sortCriteria[i] as ISortCriteria;

                // An item is skipped when any later item has the same ID, so the last occurrence
                // of each ID is kept. For example, IDs A, B, A give B then A; the last item is
                // never skipped, so the text never ends with a comma.
                for (int j = i + 1; j < sortCriteria.Count; j++)
                {
                    ISortCriteria cmpItem = sortCriteria[j] as ISortCriteria;

                    if (sortItem.ID == cmpItem.ID)
                    {
                        findStr = true;
                    }
                }

                // Only use this item if it's not a duplicate
                if (!findStr)
                {
                    string s = sortItem.SQLString.GetString();
                    // Strip off "order by" to avoid irritating "order by order by"
                    if (s.ToUpper().IndexOf("ORDER BY") >= 0)
                    {
                        // Cuts eight characters, the length of ORDER BY, from the start of the
                        // trimmed text.
                        s = s.Trim().Substring(8);
                    }
                    buffer += s;

                    // "desc" is "descending" in SQL.
                    if (sortItem.Descending)
                    {
                        buffer += DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_DESC");
                    }

                    if (i < (sortCriteria.Count - 1))
                    {
                        buffer += ", ";
                    }
                }
            }

            return buffer;
        }

        /// <summary>
        /// Create "where" string.
        /// </summary>
        /// <param name="filterCriteria">Filter criteria.</param>
        /// <param name="startWithWHERE">Start with "where" to include.</param>
        /// <returns>Where string.</returns>
        public static string BuildFilterString(IBasicList filterCriteria, bool startWithWHERE)
        {
            string buffer = "";

            // Find out if we need to start with a where or and when generating the filter string.
            if (startWithWHERE)
            {
                buffer = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_WHERE");
            }
            else
            {
                buffer = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
            }

            // The conditions sit inside parentheses so that OR connectors among them cannot
            // combine with conditions outside the group.
            buffer += " ( ";

            foreach (IFilterCriteria criteria in filterCriteria)
            {
                // A criterion with an empty value adds nothing, and neither does one whose builder
                // returns an empty string.
                if (criteria.Value.Length != 0)
                {
                    string filterStr = BuildOneFilterString(criteria);

                    if (filterStr != "")
                    {
                        buffer += filterStr;
                    }
                }
            }

            string and = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND").Trim();
            string or = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR").Trim();
            // Each condition ends with a connector, so the last one is stripped; the cut length
            // comes from the same trimmed text that is compared, so the indices line up.
            string bufferUpper = buffer.Trim().ToUpper();

            if (bufferUpper.EndsWith(and))
            {
                buffer = buffer.Trim().Substring(0, bufferUpper.Length - and.Length);
            }
            if (bufferUpper.EndsWith(or))
            {
                buffer = buffer.Trim().Substring(0, bufferUpper.Length - or.Length);
            }

            // Only add closing parentheses if there is a where clause
            if (buffer.Length > (startWithWHERE ? 10 : 8))
            {
                buffer += ")";
            }
            else
            {
                buffer = "";
            }

            return buffer;
        }

        /// <summary>
        /// Create "where" string.
        /// </summary>
        /// <param name="criteria">Filter criteria.</param>
        /// <returns>Where string.</returns>
        public static string BuildOneFilterString(IFilterCriteria criteria)
        {
            string matchStr = "";

            // Any matching kind not listed here leaves matchStr empty, and the criterion is
            // dropped.
            switch (criteria.MatchingCriteria)
            {
                case FilterMatchingCriteria.Equal:
                    matchStr = "SBL_RPTFLTR_CRITERIA_EQUAL";
                    break;
                case FilterMatchingCriteria.NotEqual:
                    matchStr = "SBL_RPTFLTR_CRITERIA_NOTEQUAL";
                    break;
                case FilterMatchingCriteria.GreaterThan:
                    matchStr = "SBL_RPTFLTR_CRITERIA_GREATER";
                    break;
                case FilterMatchingCriteria.GreaterThanOrEqual:
                    matchStr = "SBL_RPTFLTR_CRITERIA_GREATEREQUAL";
                    break;
                case FilterMatchingCriteria.LessThan:
                    matchStr = "SBL_RPTFLTR_CRITERIA_LESS";
                    break;
                case FilterMatchingCriteria.LessThanOrEqual:
                    matchStr = "SBL_RPTFLTR_CRITERIA_LESSEQUAL";
                    break;
                case FilterMatchingCriteria.StartsWith:
                    matchStr = "SBL_RPTFLTR_CRITERIA_STARTS";
                    break;
                case FilterMatchingCriteria.Contains:
                    matchStr = "SBL_RPTFLTR_CRITERIA_CONTAINS";
                    break;
            }

            if (matchStr == "")
            {
                return "";
            }

            string matchFormat = DALResourceManager.GetSQLString("sbl_filter", matchStr);
            string databaseField = criteria.SQLString.GetString();
            // The value is escaped because it ends up inside the SQL text rather than being passed
            // as a parameter.
            string valueStr = SimplyDLOUtilities.EscapeStringForMySQL(criteria.Value);
            string and = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
            string or = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR");
            // The connector joins this condition to the next one, not to the previous one. For
            // example, A with IsOR false then B with IsOR true gives A AND B OR, and
            // BuildFilterString removes the trailing OR.
            string connector = criteria.IsOR ? or : and;
            // The value type writes the condition from the field, the match format and the escaped
            // value; an empty result gets no connector, so it leaves no gap in the chain.
            string filterStr = criteria.ValueType.BuildFilterString(criteria, databaseField, matchFormat, valueStr);

            // Add the connector
            if (filterStr != "")
            {
                filterStr += connector;
            }

            return filterStr;
        }
        #endregion
    }
}
