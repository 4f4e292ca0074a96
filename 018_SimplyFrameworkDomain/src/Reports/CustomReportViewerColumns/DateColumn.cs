/*
 * Builds one date cell per row from the column's display value. The cell is left null when the
 * value is null or equals an entry in the exclusion list.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Framework.Domain.Reports.CustomReportViewerColumns
{
    public class DateColumn : TextColumn
    {
        /// <summary>
        /// Optional, and null means no dates are excluded. Matching uses DateTime equality, so the
        /// time part must match as well as the day.
        /// </summary>
        private List<DateTime> m_exclusionList;

        public DateColumn(int id, string header, string property, int width)
            : base(id, header, property, width)
        {
        }

        public List<DateTime> ExclusionList
        {
            get { return m_exclusionList; }
            set { m_exclusionList = value; }
        }

        public override CellComponent CreateCell(object obj)
        {
            TextCell textCell = null;

            object val = this.DataValue.DisplayValue(obj);
            if (val != null)
            {
                DateTime dateTime = (DateTime)val;

                if (m_exclusionList == null || !m_exclusionList.Contains(dateTime))
                {
                    textCell = new DateCell(dateTime);
                }
            }
            // A null result means no cell is shown for this row.
            return textCell;
        }
    }
}
