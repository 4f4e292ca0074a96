/*
 * Builds a serial-number refresh filter from two lists that arrive already joined: one of record
 * IDs and one of serial numbers. Depending on which lists are non-empty, it uses an ID condition,
 * a serial-number query wrapped in that condition, or both joined by a union text. It always ends
 * with the order text.
 */
using System.Globalization;
using System.Data;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class InvtSerialNumberFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Both lists arrive as finished strings and are inserted as given.
        /// </summary>
        string m_selectIdList;
        string m_selectSerialNumList;
        string m_inventId;
        string m_inventLocId;

        public InvtSerialNumberFilter(string selectIdList, string selectSerialNumList,
                                            string inventId, string inventLocId)
        {
            m_selectIdList = selectIdList;
            m_selectSerialNumList = selectSerialNumList;
            m_inventId = inventId;
            m_inventLocId = inventLocId;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filterString = string.Empty;
            
            // A null list throws NullReferenceException at Length; an empty one skips its part.
            if (m_selectIdList.Length > 0)
            {
                filterString = DALResourceManager.GetSQLString("NET_sbl_filter", "SBL_SQL_SERIALNUM_REFRESH_IDINCONDITION");
                filterString = string.Format(CultureInfo.InvariantCulture, filterString, m_selectIdList);
            }

            if (m_selectSerialNumList.Length > 0)
            {
                string filterPart2;
                
                if (m_selectIdList.Length > 0)
                {
                    string filterPart1Union = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SERIALNUM_REFRESH_UNION");
                    filterPart2 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SERIALNUM_REFRESH_SN");
                    filterPart2 = string.Format(CultureInfo.InvariantCulture, filterPart2, m_inventId, m_selectSerialNumList, m_inventLocId);
                    // When both lists are given, the ID condition, the union text and the
                    // serial-number part are concatenated in that order.
                    filterString = filterString + filterPart1Union + filterPart2;
                }
                else
                {
                    // With serial numbers only, the serial-number query is formatted first and
                    // then placed as {0} inside the ID-condition template.
                    string filterPart2NoOr = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SERIALNUMID_REFRESH_SN");
                    filterPart2NoOr = string.Format(CultureInfo.InvariantCulture, filterPart2NoOr, m_inventId, m_selectSerialNumList, m_inventLocId);
                    filterString = DALResourceManager.GetSQLString("NET_sbl_filter", "SBL_SQL_SERIALNUM_REFRESH_IDINCONDITION");
                    filterString = string.Format(CultureInfo.InvariantCulture, filterString, filterPart2NoOr);
                }
            }

            string filterPart3 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_SERIALNUM_REFRESH_ORDER");
            // If both lists are empty, the result is only the order text.
            filterString = filterString + filterPart3;
            return filterString;
        }
    }
}
