/*
 * A numeric column whose property holds a List<int>; it shows the list's length as a whole number.
 * Its compare value is the wrapped list, which is what ListCountSummary reads to count distinct
 * entries across rows.
 */
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using System.Collections.Generic;
using System;

namespace Simply.Domain.Reports.PayrollReports
{
    public class ListCountDoubleColumn : DoubleColumn
    {
        #region Constructors

        public ListCountDoubleColumn(int id, string header, string property, int width)
            : base(id, header, property, width)
        {
            DecFormat.NumDecs = 0;
        }
        #endregion

        #region Methods
        public virtual IComparable GetTheValue(Object obj)
        {
            // The property value must be a List<int>, because it is cast directly.
            List<int> theList = (List<int>) DataValue.DisplayValue(obj);   
            return new ColumnDataList<int> {DataList = theList};
        }

        public override CellComponent CreateCell(Object obj)
        {
            ColumnDataList<int> theDataList = (ColumnDataList<int>)GetTheValue(obj);
            // The cell shows the count, so a list of {3, 8} displays 2.
            double theDouble = theDataList.DataList.Count;
            return new DoubleCell(null, theDouble, null, -1) { DecFormat = this.DecFormat };
        }
        
        /// <summary>
        /// Sorting and summaries receive the wrapped list, not the count, so ordering depends on
        /// how ColumnDataList compares.
        /// </summary>
        public override IComparable GetCompareValue(Object obj)
        {            
            return GetTheValue(obj);
        }

        public override CellComponent CreateSummaryCell(object value)
        {
            // The summary value is rounded with this column's format, which has zero decimals,
            // before display.
            double roundedVal = DecFormat.Round((double)value);
            return new DoubleCell(null, roundedVal, null, -1) { DecFormat = this.DecFormat };
        }
        #endregion   
    }
}
