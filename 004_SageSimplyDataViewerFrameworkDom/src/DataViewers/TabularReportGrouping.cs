using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Class representing the grouping operation of TabularViewer.
    public class TabularReportGrouping : ReportDataGrouping
    {
        private List<TableColumn> m_groupColumns;
        private bool m_repeatHorizontal;

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping
        //     class.
        //
        // Parameters:
        //   property:
        //     The property to display as value.
        public TabularReportGrouping(string property)
            : base(property)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping
        //     class.
        //
        // Parameters:
        //   property:
        //     The property to group on.
        //
        //   displayProperty:
        //     The property to display on the grouping section.
        //
        //   indent:
        //     The indent space.
        public TabularReportGrouping(string property, string displayProperty, int indent)
            : base(property, displayProperty, indent)
        {
        }

        //
        // Summary:
        //     A grouping with no indent.
        public TabularReportGrouping(string property, string displayProperty)
            : this(property, displayProperty, 0)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping
        //     class.
        //
        // Parameters:
        //   property:
        //     The property to group on.
        //
        //   indent:
        //     The indent space.
        public TabularReportGrouping(string property, int indent)
            : base(property, indent)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping
        //     class.
        //
        // Parameters:
        //   property:
        //     The property to group on.
        //
        //   summaries:
        //     The list of ReportSummary.
        public TabularReportGrouping(string property, List<ReportSummary> summaries)
            : base(property, summaries)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping
        //     class.
        //
        // Parameters:
        //   property:
        //     The property to group on.
        //
        //   displayProperty:
        //     The property to display on the grouping section.
        //
        //   summaries:
        //     The list of ReportSummary.
        //
        //   indent:
        //     The indent space.
        public TabularReportGrouping(string property, string displayProperty, List<ReportSummary> summaries, int indent)
            : base(property, displayProperty, summaries, indent)
        {
        }

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping
        //     class.
        //
        // Parameters:
        //   property:
        //     The property to group on.
        //
        //   summaries:
        //     The list of ReportSummary.
        //
        //   indent:
        //     The indent space.
        public TabularReportGrouping(string property, List<ReportSummary> summaries, int indent)
            : base(property, summaries, indent)
        {
        }

        //
        // Summary:
        //     Gets a value indicating whether this instance group only by columns which are in
        //     the TabularReportViewer.
        //
        // Returns:
        //     Return true if this instance group only by columns which are in the TabularReportViewer;
        //     otherwise, false.
        public bool GroupOnlyByExistingColumns
        {
            get
            {
                foreach (TableColumn col in GroupColumns)
                {
                    // An ID of -1 marks a column made only for the group heading and not found in
                    // the viewer.
                    if (col.ID == -1)
                    {
                        return false;//contains new column
                    }
                }

                return true;
            }
        }

        //
        // Summary:
        //     Gets or sets the specified group columns of the viewer.
        public List<TableColumn> GroupColumns
        {
            get
            {
                if (m_groupColumns == null)
                {
                    // Created on first read: one text column with ID -1 showing DisplayProperty,
                    // 550 wide.
                    m_groupColumns = new List<TableColumn>();
                    m_groupColumns.Add(new TextColumn(-1, "", DisplayProperty, 550));
                }
                return m_groupColumns;
            }
            set
            {
                m_groupColumns = value;
            }
        }

        //
        // Summary:
        //     Gets or sets a value indicating whether to group repeatly on every Horizontal pages.
        public bool RepeatHorizontal
        {
            get
            {
                return m_repeatHorizontal;
            }
            set
            {
                m_repeatHorizontal = value;
            }
        }
    }
}
