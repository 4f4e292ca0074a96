using System.Collections.Generic;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Class that can be used to construct a TabularViewer.
    public class TabularDescriptor : DataViewerDescriptor
    {
        private List<TableColumn> m_columns;
        private List<ColumnGroup> m_columnGroups;
        private List<DataSummary.ReportSummary> m_reportSummaries = new List<DataSummary.ReportSummary>();

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularDescriptor
        //     class.
        //
        // Parameters:
        //   columns:
        //     The columns of a TabularViewer.
        public TabularDescriptor(List<TableColumn> columns)
        {
            // Unlike the other constructor, this one does not rearrange attached columns, so the
            // list is used as given.
            m_columns = columns;
        }

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularDescriptor
        //     class.
        //
        // Parameters:
        //   groupings:
        //     The value grouping of a TabularViewer.
        //
        //   columns:
        //     The columns of a TabularViewer.
        public TabularDescriptor(List<DataGrouping> groupings, List<TableColumn> columns)
            : base(groupings)
        {
            m_columns = RearrangeAttachedColumns(columns);
        }

        //
        // Summary:
        //     The columns of a TabularViewer.
        public List<TableColumn> Columns
        {
            get
            {
                return m_columns;
            }
            set
            {
                m_columns = RearrangeAttachedColumns(value);
            }
        }

        //
        // Summary:
        //     The column group of a TabularViewer.
        public List<ColumnGroup> ColumnGroups
        {
            get
            {
                if (m_columnGroups == null)
                {
                    // Without explicit groups, a fresh single group over all columns is built on
                    // every read, so edits to it are not kept.
                    List<ColumnGroup> columns = new List<ColumnGroup>();
                    columns.Add(new ColumnGroup(Columns));
                    return columns;
                }
                return m_columnGroups;
            }
            set
            {
                m_columnGroups = value;
            }
        }

        //
        // Summary:
        //     The list of summary for typical column value need to calculate during viewer creation.
        public List<DataSummary.ReportSummary> ReportSummmaries
        {
            get { return m_reportSummaries; }
        }

        //
        // Summary:
        //     Adds the the ReportSummary.
        //
        // Parameters:
        //   reportSummary:
        //     The ReportSummary to add.
        public void AddReportSummary(DataSummary.ReportSummary reportSummary)
        {
            m_reportSummaries.Add(reportSummary);
        }

        //
        // Summary:
        //     Gets a column by its ID.
        //
        // Parameters:
        //   ID:
        //     The ID of the TableColumn to search.
        //
        // Returns:
        //     Returns the TableColumn with the specified ID, if it is found; otherwise, null.
        public TableColumn GetColumnByID(int ID)
        {
            foreach (TableColumn tc in m_columns)
            {
                if (tc.ID == ID)
                {
                    return tc;
                }
            }

            return null;
        }

        /// <summary>
        /// Each chain of attached columns is placed together, starting from its leftmost member and
        /// following AttachRight.
        /// </summary>
        private List<TableColumn> RearrangeAttachedColumns(List<TableColumn> columns)
        {
            List<TableColumn> arrangedColumns = new List<TableColumn>();
            foreach (TableColumn tc in columns)
            {
                // Columns with a left neighbour are skipped here because their chain head adds
                // them. A column whose head is not in the list is dropped.
                if (tc.AttachLeft == null)
                {
                    arrangedColumns.Add(tc);
                    // A cycle of AttachRight links would loop here forever.
                    for (TableColumn right = tc.AttachRight; right != null; right = right.AttachRight)
                    {
                        arrangedColumns.Add(right);
                    }
                }
            }

            return arrangedColumns;
        }
    }
}
