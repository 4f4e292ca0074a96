/*
 * Concrete column summaries, the value readers they use, and the footer row definitions built from
 * them. MaxSummary, MeanSummary and SumSummary extend SimpleSummary and differ in how they combine
 * row values and which subtotal function they export; SimpleTextSummary carries a column with no
 * number. PropertySummaryValue and PropertyCountValue read a named property of each row object
 * through ReflectionHelper. ReportTally holds one value per summary column for each ReportSummary,
 * keyed by list position and column ID. ReportSummary groups ColSummary objects with label text
 * and line and blank-row settings, and its subclasses choose which TotalTableRowInfo renders the
 * row.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Data;

using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DataSummary
{
    public class MaxSummary : SimpleSummary
    {
        /// <summary>
        /// Defaults to true, so only the four-argument constructor can turn the export formula off.
        /// </summary>
        bool m_useFormula = true;
        /// <summary>
        /// Marks that no row has been seen yet since the last PreAccumulate, so the first value is
        /// taken whatever its sign.
        /// </summary>
        bool m_first;

        public MaxSummary(int colID, ISummaryValue summaryValue)
            : base(colID, summaryValue)
        {
        }

        public MaxSummary(int colID, int colIDUnderline, ISummaryValue summaryValue)
            : base(colID, colIDUnderline, summaryValue)
        {
        }

        public MaxSummary(int colID, int colIDUnderline, ISummaryValue summaryValue, bool useFormula)
            : base(colID, colIDUnderline, summaryValue)
        {
            m_useFormula = useFormula;
        }



        protected override SubTotalFormula.SubTotals SubTotalType
        {
            get { return SubTotalFormula.SubTotals.MAX; }
        }

        public override void PreAccumulate()
        {
            base.PreAccumulate();
            // Set after the base reset so the next Accumulate overwrites the zeroed Total.
            m_first = true;
        }

        /// <summary>
        /// Keeps the largest value, as the export's MAX does; the first row sets it.
        /// </summary>
        public override void Accumulate(object obj)
        {
            double value = SummaryValue.GetValue(obj);
            // For rows -5 and -2 the first row stores -5, then -2 is larger and replaces it,
            // giving -2; comparing against the reset 0 alone would wrongly leave 0.
            if (m_first || value > Total)
                Total = value;
            m_first = false;
        }

        public override Formula CreateFormula(int startRowID, int endRowID, int summaryRowID,
                                                TabularReportViewer viewer)
        {
            // When turned off, no formula is exported and the computed value is used as it stands.
            if (m_useFormula)
                return base.CreateFormula(startRowID, endRowID, summaryRowID, viewer);
            return null;
        }
    }

    //more of an average really
    public class MeanSummary : SimpleSummary
    {
        /// <summary>
        /// Rows seen since the last PreAccumulate; the base class keeps the sum of their values.
        /// </summary>
        int m_count;

        public MeanSummary(int colID, ISummaryValue summaryValue)
            : base(colID, summaryValue)
        {
        }

        public MeanSummary(int colID, int colIDUnderline, ISummaryValue summaryValue)
            : base(colID, colIDUnderline, summaryValue)
        {
        }

        protected override SubTotalFormula.SubTotals SubTotalType
        {
            get { return SubTotalFormula.SubTotals.AVERAGE; }
        }

        public override void PreAccumulate()
        {
            base.PreAccumulate();
            m_count = 0;
        }

        public override void Accumulate(object obj)
        {
            base.Accumulate(obj);
            m_count++;
        }

        public override double PostAccumulate(List<ColSummary> allSummaries)
        {
            // With no rows it returns 0 instead of 0/0, which would be NaN; for rows 2, 4 and 9
            // the result is 15 / 3 = 5.
            if (m_count == 0) return 0;
            return Total / m_count;
        }
    }

    /// <summary>
    /// A summary column that holds no number, so its footer cell can carry text while Accumulate
    /// and PostAccumulate do nothing.
    /// </summary>
    public class SimpleTextSummary : ColSummary
    {

        public SimpleTextSummary(int colID)
            : base(colID)
        {
        }

        public SimpleTextSummary(int colID, int colIDUnderline)
            : base(colID, colIDUnderline)
        {
        }

        public override void Accumulate(object obj)
        {
            //nothing to accumulate
        }

        public override double PostAccumulate(List<ColSummary> allSummaries)
        {
            //return 0, but as there is no value associated with the actual amount, it really doesn't matter
            return 0;
        }
    }

    /// <summary>
    /// Reads a named property of a row object for comparison.
    /// </summary>
    public class PropertyCountValue : ICountValue
    {
        string m_property;
        int m_id;

        public PropertyCountValue(int id, string property)
        {
            m_property = property;
            m_id = id;
        }

        public IComparable GetCompareValue(object obj)
        {
            // The "as" cast gives null when the property value is not IComparable.
            return ReflectionHelper.GetProperty(obj, m_property) as IComparable;
        }
    }

    /// <summary>
    /// Reads the named property of each row as a double and reports the given ID.
    /// </summary>
    public class PropertySummaryValue : ISummaryValue
    {
        string m_property;
        int m_id;

        public PropertySummaryValue(int id, string property)
        {
            m_property = property;
            m_id = id;
        }

        public double GetValue(object data)
        {
            return ReflectionHelper.GetDoubleValue(data, m_property);
        }

        public int ID
        {
            get { return m_id; }
        }
    }

    public class SumSummary : SimpleSummary
    {
        /// <summary>
        /// Defaults to true, so only the four-argument constructor can turn the export formula off.
        /// </summary>
        bool m_useFormula = true;
        public SumSummary(int colID, ISummaryValue summaryValue)
            : base(colID, summaryValue)
        {
        }

        public SumSummary(int colID, int colIDUnderline, ISummaryValue summaryValue)
            : base(colID, colIDUnderline, summaryValue)
        {
        }

        public SumSummary(int colID, int colIDUnderline, ISummaryValue summaryValue, bool useFormula)
            : base(colID, colIDUnderline, summaryValue)
        {
            m_useFormula = useFormula;
        }

        protected override SubTotalFormula.SubTotals SubTotalType
        {
            get { return SubTotalFormula.SubTotals.SUM; }
        }

        public override Formula CreateFormula(int startRowID, int endRowID, int summaryRowID,
                                                TabularReportViewer viewer)
        {
            if (m_useFormula)
                return base.CreateFormula(startRowID, endRowID, summaryRowID, viewer);
            return null;
        }
    }



    /// <summary>
    /// Holds one value per summary column for each ReportSummary; the outer key is the summary's
    /// position in the list passed in, not any ID of its own.
    /// </summary>
    class ReportTally
    {
        Dictionary<int, Dictionary<int, object>> m_tally;


        public ReportTally(List<ReportSummary> summaries)
        {
            m_tally = new Dictionary<int, Dictionary<int, object>>(summaries.Count);
            for (int n = 0; n < summaries.Count; n++)
            {
                ReportSummary rptSum = summaries[n];
                m_tally.Add(n, new Dictionary<int, object>(rptSum.Summaries.Count));
                foreach (ColSummary summary in rptSum.Summaries)
                {
                    // Each cell starts as a boxed float 0, so a reader that unboxes must expect
                    // float until SetTally replaces it. Two ColSummary entries with the same
                    // ColumnID in one ReportSummary make Add throw.
                    m_tally[n].Add(summary.ColumnID, 0.0f);
                }
            }
        }


        public void SetTally(int reportSummaryID, int columnID, object value)
        {
            // The dictionary indexer adds an unknown column ID to the inner table, but an unknown
            // summary position throws.
            m_tally[reportSummaryID][columnID] = value;
        }

        public object GetTally(int reportSummaryID, int columnID)
        {
            // Both keys must exist, or the dictionary throws KeyNotFoundException.
            return m_tally[reportSummaryID][columnID];
        }

        /// <summary>
        /// Returns the live inner dictionary, so changes to it show in later GetTally calls.
        /// </summary>
        internal Dictionary<int, object> GetDictionary(int reportSummaryID)
        {
            return m_tally[reportSummaryID];
        }
    }

    //represents data that goes into the footer of the report...calculations are made from group data 
    public class ReportSummary
    {
        TextualStyle m_summaryTextStyle;
        /// <summary>
        /// Starts empty; TotalTableRowInfo skips the label cell when the text is empty.
        /// </summary>
        string m_totalText = "";
        bool m_searchForUnderlineRow;
        /// <summary>
        /// Defaults to true; the other layout flags default to false and UnderLineAfter to its enum
        /// default.
        /// </summary>
        bool m_singleLineBefore = true;

        /// <summary>
        /// SingleLineAfter and DoubleLineAfter are views over this one field, so only one kind of
        /// underline can be set at a time.
        /// </summary>
        CellUnderline m_underLineAfter;
        bool m_blankRowBefore;
        bool m_blankRowAfter;

        bool m_suppressForSingleItem;     //suppress this summary row when there is only one item in the totals

        List<ColSummary> m_summaries = new List<ColSummary>();

        public ReportSummary(List<ColSummary> summaries)
        {
            m_summaries = summaries;
        }

        public ReportSummary(string totalText, List<ColSummary> summaries)
            : this(summaries)
        {
            m_totalText = totalText;
        }

        public ReportSummary(string totalText, TextualStyle style, List<ColSummary> summaries)
            : this(totalText, summaries)
        {
            m_summaryTextStyle = style;
        }


        public string SummaryText
        {
            get { return m_totalText; }
            set { m_totalText = value; }
        }

        public TextualStyle SummaryTextStyle
        {
            get { return m_summaryTextStyle; }
            set { m_summaryTextStyle = value; }
        }

        public bool SingleLineBefore
        {
            get { return m_singleLineBefore; }
            set { m_singleLineBefore = value; }
        }

        public bool SearchForUnderlineRow
        {
            get { return m_searchForUnderlineRow; }
            set { m_searchForUnderlineRow = value; }
        }

        public CellUnderline UnderLineAfter
        {
            get { return m_underLineAfter; }
            set { m_underLineAfter = value; }
        }

        public bool SingleLineAfter
        {
            get { return UnderLineAfter == CellUnderline.Single; }
            // Setting false clears any underline, even a double one: after DoubleLineAfter = true,
            // SingleLineAfter = false leaves None.
            set { UnderLineAfter = value ? CellUnderline.Single : CellUnderline.None; }
        }

        public bool DoubleLineAfter
        {
            get { return UnderLineAfter == CellUnderline.Double; }
            // Setting false clears any underline, even a single one.
            set { UnderLineAfter = value ? CellUnderline.Double : CellUnderline.None; }
        }

        public bool BlankRowBefore
        {
            get { return m_blankRowBefore; }
            set { m_blankRowBefore = value; }
        }

        public bool BlankRowAfter
        {
            get { return m_blankRowAfter; }
            set { m_blankRowAfter = value; }
        }

        public bool SuppressForSingleItem
        {
            get { return m_suppressForSingleItem; }
            set { m_suppressForSingleItem = value; }
        }


        public List<ColSummary> Summaries
        {
            get { return m_summaries; }
            set { m_summaries = value; }
        }

        /// <summary>
        /// The subclasses override this to pick a row type that renders the label differently; this
        /// one uses the text as it stands.
        /// </summary>
        public virtual TotalTableRowInfo CreateRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals)
        {
            return new TotalTableRowInfo(viewer, totals, this);
        }

        /// <summary>
        /// Does nothing in this class; subclasses can override it.
        /// </summary>
        public virtual void GetOtherInformation(ColSummary summary)
        {
            
        }
    }




    //like ReportSummary, but the label actually represents something that needs to be pulled from the 
    //underlying data
    public class ReportSummaryProperty : ReportSummary
    {
        /// <summary>
        /// Name of the property whose value, read from a row of the group, is formatted into the
        /// label.
        /// </summary>
        string m_displayProperty;

        public ReportSummaryProperty(List<ColSummary> summaries, string displayProperty)
            : base(summaries)
        {
            m_displayProperty = displayProperty;
        }

        public ReportSummaryProperty(string totalText, List<ColSummary> summaries, string displayProperty)
            : base(totalText, summaries)
        {
            m_displayProperty = displayProperty;
        }

        public ReportSummaryProperty(string totalText, TextualStyle style, List<ColSummary> summaries, string displayProperty)
            : base(totalText, style, summaries)
        {
            m_displayProperty = displayProperty;
        }

        public string DisplayProperty
        {
            get { return m_displayProperty; }
            set { m_displayProperty = value; }
        }

        /// <summary>
        /// The row info formats the label with DisplayProperty read from the first row of the
        /// group.
        /// </summary>
        public override TotalTableRowInfo CreateRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals)
        {
            return new TotalTablePropertyLabelRowInfo(viewer, totals, this);
        }
    }

    /// <summary>
    /// The label row it creates holds only formatted text, filled with the totals, and no
    /// per-column cells.
    /// </summary>
    public class ReportSummaryLabel : ReportSummary
    {
        public ReportSummaryLabel(List<ColSummary> summaries)
            : base(summaries)
        {
        }

        public ReportSummaryLabel(string totalText, List<ColSummary> summaries)
            : base(totalText, summaries)
        {
        }

        public ReportSummaryLabel(string totalText, TextualStyle style, List<ColSummary> summaries)
            : base(totalText, style, summaries)
        {
        }

        public override TotalTableRowInfo CreateRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals)
        {
            return new TotalTableLabelRowInfo(viewer, totals, this);
        }
    }
}
