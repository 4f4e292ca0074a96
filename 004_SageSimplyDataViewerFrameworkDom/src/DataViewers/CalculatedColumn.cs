using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
	/// <summary>
	/// A column whose cell and summary values are derived from other columns.
	/// </summary>
	public abstract class CalculatedColumn : TableColumn, ISummaryValue
	{
		public CalculatedColumn(int id, string header, int width) : base(id, header, width)
		{
		}

		/// <summary>
		/// Adds up the colsummaries values of any columns that this column depends on.
		/// </summary>
		public abstract double CalculateSummary(List<ColSummary> allSummary);

		/// <summary>
		/// Gets a numeric version of the value of this object for this column to base its calculation on. 
		/// </summary>
		public abstract double GetValue(object obj);

		/// <summary>
		/// Only used for summary creation, not to be confused with the value of a cell
		/// </summary>
		public virtual Formula CreateFormula(int rowIndex, TabularReportViewer viewer)
		{
			// Returning null means no formula is exported for this summary.
			return null;
		}
	}
}
