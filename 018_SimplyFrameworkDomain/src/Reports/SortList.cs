using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;

namespace Simply.Framework.Domain.Reports
{
    /// <summary>
    /// The sort/filter fields a report offers (ReportSortFilter.AvailableFields) without the "None"
    /// entry (ID 0) every list starts with, so Count is the number of real fields.
    /// </summary>
    public class SortList
    {
        private readonly List<SortFilterField> m_fields = new List<SortFilterField>();

        public SortList(IBasicList availableFields)
        {
            foreach (SortFilterField field in availableFields)
            {
                if (field.ID != 0)
                {
                    m_fields.Add(field);
                }
            }
        }

        public int Count
        {
            get { return m_fields.Count; }
        }
    }
}
