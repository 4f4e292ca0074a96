/*
 * Grouping definition for a report that adds to the base grouping an indent, a text style, a
 * spacing setting, a header-line switch and the summaries to show for the group.
 */
using System.Collections.Generic;

using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
	public class ReportDataGrouping : DataGrouping
	{
		private int m_indent;
		private TextualStyle m_style;
		private ReportSpacing m_reportSpacing = ReportSpacing.SingleBetween;
		/// <summary>
		/// Starts as an empty list so that AddSummary works. The constructors and the setter that
		/// take a list store the caller's list itself, so later AddSummary calls change that list,
		/// and a null list makes AddSummary throw.
		/// </summary>
		private List<ReportSummary> m_summaries = new List<ReportSummary>();
        private bool m_showHeaderLine = true;

		public ReportDataGrouping(string property) : base(property) { }

		public ReportDataGrouping(string property, string displayProperty, int indent) : base(property, displayProperty)
		{
			m_indent = indent;
		}

		public ReportDataGrouping(string property, int indent) : base(property)
		{
			m_indent = indent;
		}

		public ReportDataGrouping(string property, List<ReportSummary> summaries) : base(property)
		{
			m_summaries = summaries;
		}

		public ReportDataGrouping(string property, string displayProperty, List<ReportSummary> summaries, int indent) : base(property, displayProperty)
		{
			m_summaries = summaries;
			m_indent = indent;
		}

		/// <summary>
		/// Chains through the summaries constructor and then sets the indent; every constructor
		/// without an indent argument leaves the indent at 0.
		/// </summary>
		public ReportDataGrouping(string property, List<ReportSummary> summaries, int indent) : this(property, summaries)
		{
			m_indent = indent;
		}

        public bool ShowHeaderLine
        {
            get { return m_showHeaderLine; }
            set { m_showHeaderLine = value; }
        }

		public List<ReportSummary> Summaries
		{
			get { return m_summaries; }
			set { m_summaries = value; }
		}

		public int Indent
		{
			get { return m_indent; }
			set { m_indent = value; }
		}

		public ReportSpacing ReportSpacing
		{
			get { return m_reportSpacing; }
			set { m_reportSpacing = value; }
		}

		public TextualStyle Style
		{
			get { return m_style; }
			set { m_style = value; }
		}

		public void AddSummary(ReportSummary summary)
		{
			m_summaries.Add(summary);
		}
	}
}
