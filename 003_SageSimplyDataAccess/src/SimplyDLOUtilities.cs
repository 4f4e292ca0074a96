/*
 * Static helpers that turn values into SQL text for the filters. Dates become year/month/day, ID
 * lists become OR-joined equality tests or comma lists, and string lists become quoted, escaped
 * comma lists.
 */
using System;
using System.Collections;
using System.Text;

using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
    public static class SimplyDLOUtilities
    {
        #region convert/create various string formats for queries

        public static string ConvertDateToSQLStr(DateTime? date)
        {
            string strDate = string.Empty;

            if (date.HasValue)
            {
                DateTime dtDate = date.Value;

                // Month and day are not zero-padded, so a single-digit month or day gives a single
                // digit; a null date returns an empty string.
                strDate = string.Format(@"{0}/{1}/{2}", dtDate.Year, dtDate.Month, dtDate.Day);
            }

            return strDate;
        }

        public static string CreateDateRangeString(string field, DateTime? start, DateTime? end)
        {
            string format = DALResourceManager.GetSQLString(
                "NET_sbl_sql", "GENERIC_DATERANGE");
            // The template gets the field as {0}, the start as {1} and the end as {2}; an unset
            // date leaves its slot empty.
            return string.Format(format, field, ConvertDateToSQLStr(start), ConvertDateToSQLStr(end));
        }

        public static string CreateWhereClauseByIDList(string idField, IList IDs)
        {
            SimplyAssert.IsTrue(IDs.Count > 0, "There is no selected ids in the list. There has to be at least one ids in the list for the selection to work.");

            string whereClause = "(" + idField + "=";

            string OR = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR");
            int counter = 0;
            // Each item is unboxed to int, so a list holding anything else throws
            // InvalidCastException. Example: field lId with IDs 3 and 7 gives "(lId=3", the OR
            // text, "lId=7)".
            foreach (int id in IDs)
            {
                counter++;

                whereClause = whereClause + id;

                // only add if not the last entry
                if (counter < IDs.Count)
                {
                    whereClause = whereClause + OR + idField + "=";
                }
            }

            whereClause = whereClause + ")";

            return whereClause;
        }

        public static string CreateIDListStr(IList IDs)
        {
            StringBuilder sb = new StringBuilder();

            int counter = 0;
            foreach (int id in IDs)
            {
                sb.Append(id);

                // Example: IDs 3 and 7 give "3, 7"; an empty list gives an empty string.
                if (counter != IDs.Count - 1)
                    sb.Append(", ");
                counter++;
            }

            return sb.ToString();
        }

        public static string CreateStringItemListStr(IList list)
        {
            string commaSepList = string.Empty;
            int counter = 0;

            foreach (string item in list)
            {
                // Example: "a" and "it's" give "'a', 'it''s'"; a null item throws
                // NullReferenceException inside EscapeStringForMySQL.
                commaSepList = commaSepList + "'" + SimplyDLOUtilities.EscapeStringForMySQL(item) + "'";

                if (counter != list.Count - 1)
                    commaSepList = commaSepList + ", ";
                counter++;
            }

            return commaSepList;
        }

        /// <summary>
        /// A null argument throws NullReferenceException. Example: it's becomes it''s, and a\b
        /// becomes a\\b.
        /// </summary>
        public static string EscapeStringForMySQL(string toConvert)
        {
            // first escape all single quote with 2 single quote, this is a rule for MySQL
            toConvert = toConvert.Replace("'", "''");
            // We have problem as backslash. MySQL thinks we are escaping \&
            // Need to escape backslash with 2 backslash.
            toConvert = toConvert.Replace("\\", "\\\\");

            return toConvert;
        }

        #endregion
    }
}
