/*
 * Base for a per-column summary keyed by a column ID, plus an underline column ID that starts
 * equal to it and can be changed later through its setter. Subclasses must supply PostAccumulate,
 * which yields a double from the list of all summaries. The PreAccumulate and Accumulate hooks do
 * nothing by default, CreateFormula returns null, and the display value is the boxed
 * PostAccumulate result.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataSummary
{
	public abstract class ColSummary
	{

		#region Fields

		private int m_colID;
		private int m_colIDUnderline;

		#endregion Fields

		#region Constructors

		public ColSummary(int colID)
		{
			m_colID = colID;
			// The single-ID form makes the underline column the same as the summarized column.
			m_colIDUnderline = colID;
		}

		public ColSummary(int colID, int colIDUnderline)
		{
			m_colID = colID;
			m_colIDUnderline = colIDUnderline;
		}

		#endregion Constructors

		#region Properties

		public int ColumnID
		{
			get
			{
				return m_colID;
			}
		}

		public int ColumnUnderlineID
		{
			get
			{
				return m_colIDUnderline;
			}
			set
			{
				m_colIDUnderline = value;
			}
		}


		#endregion Properties

		#region Methods

		public virtual Formula CreateFormula(int startRowID, int endRowID, int summaryRowID, TabularReportViewer viewer)
		{
			return null;
		}

		public virtual void PreAccumulate()
		{
		}

		public virtual void Accumulate(Object data)
		{
		}

		public abstract double PostAccumulate(List<ColSummary> allSummaries);

		public virtual object PostAccumulateDisplay(List<ColSummary> allSummaries)
		{
			return PostAccumulate(allSummaries);
		}

		#endregion Methods
	}
}
