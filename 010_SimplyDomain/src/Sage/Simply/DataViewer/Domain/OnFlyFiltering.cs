/*
 * Builds a list of typed filter criteria from a report's sort and filter settings and tests data
 * objects against that list. Each criterion is bound to a value accessor, found by column ID in
 * the report's first column collection. It is then wrapped as a numeric, text or date filter
 * according to its value type; criteria of any other value type are skipped. IncludeData combines
 * the results as an OR of AND groups.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Simply.Framework.Domain.Reports;

using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.DataViewerFramework.Domain
{
    public class OnFlyFiltering
    {
        public OnFlyFiltering(ReportOptionsModel options)
        {
            m_criterias = new List<OnFlyFilterCriteria>();
            foreach (IFilterCriteria filterCriteria in options.ReportSortFilter.GetFilterCriteria())
            {
                int columnID = (options.ReportSortFilter.AvailableFields[filterCriteria.ID] as SortFilterField).ColumnID;
                ColumnReflectionValue data = GetPropertyValueByColumnID(columnID, options);
                if (filterCriteria.ValueType is ReportFilterNumericType)
                    m_criterias.Add(new OnFlyFilterDouble(data, filterCriteria.MatchingCriteria, 
                        Convert.ToDouble(filterCriteria.Value), filterCriteria.IsOR));
                else if (filterCriteria.ValueType is ReportFilterStringType)
                    m_criterias.Add(new OnFlyFilterText(data, filterCriteria.MatchingCriteria,
                        filterCriteria.Value, filterCriteria.IsOR));
                else if (filterCriteria.ValueType is ReportFilterDateType)
                {
                    bool backLog = false;
                    // The date text is parsed by DateFormat.IsValidDate, and its nullable result
                    // goes to the date filter unchanged.
                    DateTime? outDate = DateFormat.IsValidDate(filterCriteria.Value, ref backLog);
                    m_criterias.Add(new OnFlyFilterDate(data, filterCriteria.MatchingCriteria,
                        outDate, filterCriteria.IsOR));
                }
            }
        }

        private List<OnFlyFilterCriteria> m_criterias;
        /// <summary>
        /// Returns the column's DataValue when it is set, and otherwise a ColumnPropertyValue for
        /// the column's property name. Returns null when no column has the ID, and the constructor
        /// passes that null into the criterion.
        /// </summary>
        private ColumnReflectionValue GetPropertyValueByColumnID(int columnID, ReportOptionsModel options)
        {
            foreach(PropertyColumnInfo info in ((options.ReportColumnsColl[0] as ReportColumns).AllColumns))
            {
                if (info.ID == columnID)
                {
                    if (info.DataValue != null)
                        return info.DataValue;
                    return (new ColumnPropertyValue(info.PropertyName));
                }
            }
            return (null);
        }

        public List<OnFlyFilterCriteria> Criterias
        {
            get
            {
                return m_criterias;
            }
        }
        /// <summary>
        /// Criteria are read in order and ANDed until one is flagged IsOr or the last is reached.
        /// At each such boundary a true group returns true at once, and otherwise the next group
        /// starts fresh. Example: A, B (IsOr), C means (A &amp;&amp; B) || C; with A true, B false
        /// and C true, the first group fails and C returns true. Once a group is false, its later
        /// members are not evaluated. An empty list accepts everything.
        /// </summary>
        public bool IncludeData(object data)
        {
            if(m_criterias.Count == 0)
                return true;
            bool rtn = true;
            for (int i = 0, count = m_criterias.Count - 1; i <= count; i++)
            {
                rtn = rtn && m_criterias[i].IncludeData(data);
                if (m_criterias[i].IsOr || i == count)
                {
                    if (rtn)
                        return true;
                    rtn = true;
                }
            }
            return false;
        }
    }
}
