using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Data;
using System.Collections.Generic;
using System;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
	///<summary>
	///Custom count summary for RemittanceReport to filter the employees with emptitle
	///of 0. This list must be passed in from RawData.
	///</summary>
	public class RemittanceReportCountSummary
	:
		CountSummary
	{
		#region Constructor, destructor
		///<summary> Constructor
		///</summary>
		public RemittanceReportCountSummary(int colID, 
			int colIDUnderline, ICountValue countValue, List<IComparable> exemptItems)
		:
		base(colID, colIDUnderline, countValue)
		{
			// The list is kept as passed, so later changes the caller makes to it affect this
			// summary.
			m_exemptItems = exemptItems;
		}
		#endregion
		
		#region Public Methods
		///<summary> Accumulates the given object's count into this summary if it
		/// has not been encountered yet.
		///</summary>
		public override void Accumulate(object obj)
		{
			// Items are matched by their compare value, so two objects with the same value count
			// once.
			IComparable compVal = CountValue.GetCompareValue(obj);

			//do not count duplicates
			foreach (IComparable uniqueItem in UniqueItems)
			{
				// Duplicates are found with CompareTo in a linear scan, so each call costs time in
				// proportion to the number of items already counted.
				if (uniqueItem.CompareTo(compVal) == 0)
				{
					return;
				}
			}

			//do not count exempted items
			if (m_exemptItems.Contains(compVal))
			{
				return;
			}

			UniqueItems.Add(compVal);
		}
		
		///<summary>Returns null because there should be no formula associated
		///with this summary.
		///</summary>
		///<param name="startRowID">Start row number for the group.</param>
		///<param name="endRowID">End row number for the group.</param>
		///<param name="summaryRowID">Summary row number to be added to.</param>
		///<param name="viewer">Report viewer.</param>
		public override Formula CreateFormula(
			int startRowID, 
			int endRowID, 
			int summaryRowID,
			TabularReportViewer viewer)
		{
			// The count is only ever built through Accumulate, and no spreadsheet formula is
			// produced.
			return null;
		}
		#endregion
		
		#region Private/Protected data
		private List<IComparable> m_exemptItems = new List<IComparable>();
		#endregion
	}
}
