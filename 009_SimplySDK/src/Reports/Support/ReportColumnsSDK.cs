/*
 * Drives a report's column chooser through its ReportColumnsModel, translating between column
 * names and 1-based ranks in two lists: the columns shown on the report and the columns still
 * available. Ranks come from each column's Order. The arithmetic treats shown columns as holding
 * Orders 0 up to the shown count minus one, with available columns continuing after them, so both
 * lists convert by offsetting Order. Every change to the column set, the order or the widths is
 * ignored unless Customize is on. Each add or remove first resolves names to positions through the
 * rank lookups.
 */
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;

namespace SimplySDK.Reports.Support
    {
    public class ReportColumnsSDK
        {
        private ReportColumnsModel m_model;

        public ReportColumnsSDK(ReportColumnsModel model)
            {
            m_model = model;
            }

        public bool AreColumnsCustomizable
            {
            get
                {
                return m_model.ColumnCustomizable;
                }
            }

        /// <summary>
        /// Customize gates every mutating method below; the getters and GetWidthOfColumn work
        /// either way.
        /// </summary>
        public bool CustomReportColumnSettings
            {
            get
                {
                return m_model.Customize;
                }
            set
                {
                m_model.Customize = value;
                }
            }

        public int ColumnsAvailableCount
            {
            get
                {
                return m_model.ColumnsAvailable.Count;
                }
            }

        public int ColumnsShownCount
            {
            get
                {
                return m_model.ColumnsShown.Count;
                }
            }

        public IBasicList GetColumnsAvailableForTheReport()
            {
            return m_model.ColumnsAvailable;
            }

        public IBasicList GetColumnsShownOnTheReport()
            {
            return m_model.ColumnsShown;
            }

        /// <summary>
        /// Resets only while customizing is on; otherwise the call does nothing.
        /// </summary>
        public void Reset()
            {
            if (m_model.Customize)
                m_model.Reset();
            }

        // returns a 1 based index, 0 if not found
        public int GetColumnRankInAvailableListByName(string colName)
            {
            // Example: with 3 columns shown, an available column with Order 3 gets rank (3 - 3) +
            // 1 = 1; an unknown name falls through to 0.
            var lst = GetColumnsAvailableForTheReport();
            foreach (SimplyReportColumn col in lst)
                {
                if (col.Name == colName)
                    return (col.Order - ColumnsShownCount) + 1;
                }
            return 0;
            }

        // returns a 1 based index, 0 if not found
        public int GetColumnRankInListByName(string colName)
            {
            // A shown column's rank is Order + 1, so Order 0 is rank 1.
            var lst = GetColumnsShownOnTheReport();
            foreach (SimplyReportColumn col in lst)
                {
                if (col.Name == colName)
                    return col.Order + 1;
                }
            return 0;
            }

        // returns strings
        public string GetColumnNameByRankInList(int listIndex)
            {
            // Inverse of GetColumnRankInListByName: rank 1 matches Order 0, and no match returns
            // "".
            var lst = GetColumnsShownOnTheReport();
            foreach (SimplyReportColumn col in lst)
                {
                if (col.Order == listIndex - 1)
                    return col.Name;
                }
            return "";
            }

        // returns strings
        public string GetColumnNameByRankInAvailableList(int listIndex)
            {
            // Inverse of the available-list rank: with 3 columns shown, rank 1 matches Order (3 -
            // 1) + 1 = 3.
            var lst = GetColumnsAvailableForTheReport();
            foreach (SimplyReportColumn col in lst)
                {
                if (col.Order == (ColumnsShownCount - 1) + listIndex)
                    return col.Name;
                }
            return "";
            }

        // enable user to move up columns in the selected list
        public void MoveUpColumn(int listIndex)
            {
            // 0 based now
            // conditional movements
            if (m_model.Customize && listIndex <= m_model.ReportColumns.Count && listIndex > 0)
                {
                // listIndex is 1-based and must lie between 1 and ReportColumns.Count; the model
                // receives it 0-based.
                m_model.MoveColumnUp(listIndex - 1);
                }
            }

        // enable user to move down columns in the selected list
        public void MoveDownColumn(int listIndex)
            {
            // 0 based now
            // conditional movements
            if (m_model.Customize && listIndex <= m_model.ReportColumns.Count && listIndex > 0)
                {
                // Uses the same bounds check and conversion as MoveUpColumn.
                m_model.MoveColumnDown(listIndex - 1);
                }
            }

        public int GetWidthOfColumn(string colName)
            {
            // Indexing ColumnsShown by rank - 1 relies on a shown column's Order matching its
            // position in the list. colName must be a shown column, since rank 0 would give index
            // -1.
            var col = m_model.ColumnsShown[GetColumnRankInListByName(colName) - 1] as SimplyReportColumn;
            return col.ColCharWidth;
            }

        public void SetWidthOfColumn(string colName, int colWidth)
            {
            if (m_model.Customize)
                {
                var col = m_model.ColumnsShown[GetColumnRankInListByName(colName) - 1] as SimplyReportColumn;
                col.ColCharWidth = colWidth;
                }
            }

        public void AddAllColumns()
            {
            if (m_model.Customize)
                m_model.SelectAllColumns();
            }

        public void AddColumn(string colName)
            {
            if (m_model.Customize)
                {
                IList added = new List<int>();
                if (m_model.ColumnsAvailable.Count > 0)
                    {
                    // SelectColumn takes 0-based positions in the available list: with 3 columns
                    // shown, a column with Order 4 becomes 4 - 3 = 1.
                    var col = m_model.ColumnsAvailable[GetColumnRankInAvailableListByName(colName) - 1] as SimplyReportColumn;
                    added.Add(col.Order - ColumnsShownCount);
                    m_model.SelectColumn(added);
                    }
                }
            }

        public void AddColumns(IList colums)
            {
            if (m_model.Customize)
                {
                IList added = new List<int>();
                var col = new SimplyReportColumn();
                // All positions are collected before SelectColumn runs, so ColumnsShownCount stays
                // the same for every name in the batch.
                foreach (string item in colums)
                    {
                    col = m_model.ColumnsAvailable[GetColumnRankInAvailableListByName(item) - 1] as SimplyReportColumn;
                    added.Add(col.Order - ColumnsShownCount);
                    }
                m_model.SelectColumn(added);
                }
            }

        public void RemoveAllColumns()
            {
            if (m_model.Customize)
                m_model.DeselectAllColumns();
            }

        public void RemoveColumn(string colName)
            {
            if (m_model.Customize)
                {
                IList removed = new List<int>();
                if (m_model.ColumnsShown.Count > 0)
                    {
                    var col = m_model.ColumnsShown[GetColumnRankInListByName(colName) - 1] as SimplyReportColumn;
                    // Deselection is keyed by the shown column's Order, which is also its 0-based
                    // position in the shown list.
                    removed.Add(col.Order);
                    m_model.DeselectColumn(removed);
                    }
                }
            }

        public void RemoveColumns(IList colums)
            {
            if (m_model.Customize)
                {
                IList removed = new List<int>();
                var col = new SimplyReportColumn();
                foreach (string item in colums)
                    {
                    col = m_model.ColumnsShown[GetColumnRankInListByName(item) - 1] as SimplyReportColumn;
                    removed.Add(col.Order);
                    }
                m_model.DeselectColumn(removed);
                }
            }

        /// <summary>
        /// Returns false without validating when customizing is off.
        /// </summary>
        public bool ValidateColumns()
            {
            if (m_model.Customize)
                return m_model.ValidateColumns();
            else
                return false;
            }
        }
    }
