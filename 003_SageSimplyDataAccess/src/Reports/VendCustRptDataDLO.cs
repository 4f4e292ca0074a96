/*
 * Loads vendor or customer summary rows holding an ID, a name, a currency ID, a default department
 * ID and a total, for reports. SelectVendor and SelectCustomer run their SQL text unchanged. The
 * overdue and aged methods go through SelectVendCust, which formats an as-at date, a filter
 * string, a separate clause built from filter criteria with ID 2, and a sort string into the
 * template. BuildFilterStringWithHaving must run before the ordinary filter build, because it
 * removes the ID 2 criteria from the list that build receives. FillDHOFromReader maps five columns
 * by position into VendCustRptDataDHO.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;
using System.Data.Common;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Summary row with five fields. Equals compares all five, the string and the double included,
    /// with == and != semantics.
    /// </summary>
    public class VendCustRptDataDHO : TransientDHO
    {
        String m_sName = string.Empty;

        int m_lId;
        int m_lCurrncyId;
        int m_lDfltDptId;
        /// <summary>
        /// Read from column ordinal 4. Equals compares it exactly, so totals that differ only by
        /// rounding are unequal.
        /// </summary>
        double m_totalDue;

        public int lId
        {
            get
            {
                return m_lId;
            }
            set
            {
                m_lId = value;
            }
        }

        public String sName
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }

        public int lCurrncyId
        {
            get
            {
                return m_lCurrncyId;
            }
            set
            {
                m_lCurrncyId = value;
            }
        }

        public int lDfltDptId
        {
            get
            {
                return m_lDfltDptId;
            }
            set
            {
                m_lDfltDptId = value;
            }
        }

        public double totalDue
        {
            get
            {
                return m_totalDue;
            }
            set
            {
                m_totalDue = value;
            }
        }

        /// <summary>
        /// Checks if the DHO's are equal
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
                return false;

            // Same-instance shortcut; it also covers a NaN totalDue, which the != check below
            // would reject.
            if (ReferenceEquals(this, o))
                return true;

            // finally check if the types are the same
            if (GetType() != o.GetType())
                return false;

            // The exact type match above guarantees this cast succeeds, and subclass instances
            // never equal a base instance.
            VendCustRptDataDHO obj = (VendCustRptDataDHO)o;

            // check all the members
            if (m_lId != obj.m_lId ||
                m_sName != obj.m_sName ||
                m_lCurrncyId != obj.m_lCurrncyId ||
                m_lDfltDptId != obj.m_lDfltDptId ||
                m_totalDue != obj.m_totalDue
                )
                return false;

            return true;
        }

        /// <summary>
        /// Delegates to the TransientDHO hash; the five compared fields are not used in it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Loader for the summary rows. The overdue and aged methods differ only in the resource key
    /// they pass to SelectVendCust.
    /// </summary>
    public class VendCustRptDataDLO : TransientDLO
    {
        public VendCustRptDataDLO()
        {
        }
    
        /// <summary>
        /// Runs the SBL_SQLSELECT_VEN text as is. No string.Format call is made, so any braces in
        /// that text are left untouched.
        /// </summary>
        public List<TransientDHO> SelectVendor(DbOperationContext operation)
        {
            // Get the SQL command
            String sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_VEN");

            return LoadRange(sql, operation);
        }

        public List<TransientDHO> SelectCustomer(DbOperationContext operation)
        {
            // Get the SQL command
            String sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CEN");

            return LoadRange(sql, operation);
        }

        /// <summary>
        /// dateAsAt, sortCriteria and filterCriteria flow straight through to SelectVendCust, and
        /// each may be null there.
        /// </summary>
        public List<TransientDHO> SelectVendOverdue(DbOperationContext operation, DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            return SelectVendCust(operation, DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_VENAGE"), dateAsAt, sortCriteria, filterCriteria);
        }

        public List<TransientDHO> SelectCustOverdue(DbOperationContext operation, DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            return SelectVendCust(operation, DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CENAGE"), dateAsAt, sortCriteria, filterCriteria);
        }

        public List<TransientDHO> SelectVendAged(DbOperationContext operation, DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            return SelectVendCust(operation, DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_VENAGE"), dateAsAt, sortCriteria, filterCriteria);
        }

        public List<TransientDHO> SelectCustAged(DbOperationContext operation, DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            return SelectVendCust(operation, DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CENAGE"), dateAsAt, sortCriteria, filterCriteria);
        }

        /// <summary>
        /// Splits filterCriteria. Criteria whose ID is 2 become one clause, returned as a string.
        /// The ref parameter is replaced with a list holding the other criteria, so the caller's
        /// next filter build does not see the ID 2 ones.
        /// </summary>
        private string BuildFilterStringWithHaving(ref IBasicList filterCriteria)
        {
            // The replacement list comes from ListUtil.CreateAnotherGenericList. It receives each
            // criterion whose ID is not 2, in their original order.
            IBasicList listFilterCriteria = ListUtil.CreateAnotherGenericList(filterCriteria) as IBasicList;
            
            String filterStrWithHaving = "";
            foreach (Sage.Simply.Common.Interfaces.IFilterCriteria filterCriterion in filterCriteria)
            {
                // Each ID 2 criterion overwrites filterStrWithHaving, so when several are present
                // the returned clause comes from the last of them.
                if (filterCriterion.ID == 2)
                {
                    filterStrWithHaving = SortFilterSQLBuilder.BuildOneFilterString(filterCriterion);
                    // An empty built string skips the trimming and wrapping below, and an empty
                    // string is returned for this criterion.
                    if(filterStrWithHaving.Length > 0)
                    {
                        String toUpper = filterStrWithHaving.Trim().ToUpper();
                        String andString = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND").Trim();
                        // Drops a trailing conjunction whose length matches the trimmed
                        // SBL_FILTER_AND text. For example, a 12-character trimmed clause with a
                        // 3-character AND text keeps its first 9 characters. The clause must end
                        // with that text for this cut to be correct.
                        filterStrWithHaving = filterStrWithHaving.Trim().Substring(0, toUpper.Length - andString.Length);
                        String sHaving = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_HAVING");
                        // The SBL_FILTER_HAVING text is prefixed, and the trimmed condition is
                        // wrapped in parentheses.
                        filterStrWithHaving = sHaving + "(" + filterStrWithHaving + ")";
                    }
                        
                }
                else
                {
                    listFilterCriteria.Add(filterCriterion);
                }
            }

            // Reassigned only after the loop finishes, so the caller's variable now refers to the
            // reduced list.
            filterCriteria = listFilterCriteria;
            return filterStrWithHaving;
        }

        /// <summary>
        /// Builds the sort and filter fragments from the optional criteria lists, formats them into
        /// the template, and runs the result.
        /// </summary>
        protected List<TransientDHO> SelectVendCust(DbOperationContext operation, String sql, DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            String sortStr = "";

            // A null or empty sort list leaves sortStr empty, so placeholder {3} receives an empty
            // string.
            if (sortCriteria != null && sortCriteria.Count > 0)
            {
                sortStr = SortFilterSQLBuilder.BuildSortString(sortCriteria);
            }

            String filterStrWithHaving = "";
            String filterStr = "";
            // With no filter criteria, both filter fragments stay empty and placeholders {1} and
            // {2} receive empty strings.
            if (filterCriteria != null && filterCriteria.Count > 0)
            {
                // Must come first. It removes the ID 2 criteria from filterCriteria, so
                // BuildFilterString on the next line only sees the rest, and no condition ends up
                // in both fragments.
                filterStrWithHaving = BuildFilterStringWithHaving(ref filterCriteria);
                filterStr = SortFilterSQLBuilder.BuildFilterString(filterCriteria, false);
            }

            // Placeholder {0} is the converted as-at date, {1} the ordinary filter, {2} the ID 2
            // clause and {3} the sort string. The template decides where each lands.
            sql = string.Format(sql,
                                    SimplyDLOUtilities.ConvertDateToSQLStr(dateAsAt),
                                    filterStr,
                                    filterStrWithHaving,
                                    sortStr);

            return LoadRange(sql, operation);
        }

        /// <summary>
        /// Fill a With data from the IDataRecord
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Ordinals run 0 to 4 in the order below, so the SELECT must return ID, name,
            // currency, default department and total in that sequence.
            var i = 0;
            // The cast relies on CreateDHO returning VendCustRptDataDHO; any other TransientDHO
            // throws InvalidCastException.
            VendCustRptDataDHO dho = (VendCustRptDataDHO)baseDHO;

            dho.lId = GetInt32(record, i++, 0);
            dho.sName = GetString(record, i++, string.Empty);
            dho.lCurrncyId = GetInt32(record, i++, 0);
            dho.lDfltDptId = GetInt32(record, i++, 0);
            dho.totalDue = GetDouble(record, i++, 0.0);
        }

        /// <summary>
        /// Supplies the type that FillDHOFromReader casts back, so the two must change together.
        /// </summary>
        override protected TransientDHO CreateDHO()
        {
            return new VendCustRptDataDHO();
        }
    }
}
