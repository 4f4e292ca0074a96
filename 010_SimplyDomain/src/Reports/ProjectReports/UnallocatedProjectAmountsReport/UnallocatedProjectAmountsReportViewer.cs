/*
 * Tabular viewer that the builder creates in CreateReportDataViewerInstance. It differs from its
 * base only in building group header row information as UnallocDispGroupTableRowInfo.
 */
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.ProjectReports.UnallocatedProjectAmountsReport
{
	//*********************** UnallocatedProjectAmountsReportViewer class ****************************

	//This class is the viewer class for the UnallocatedProjectAmounts Report.

	public class UnallocatedProjectAmountsReportViewer : SimplyTabularReportViewer
	{
		public UnallocatedProjectAmountsReportViewer(RawData rawData, DataViewerDescriptor descriptor)
			: base(rawData, descriptor)
		{
		}

		/// <summary>
		/// Passes the original row index, group index, column index and viewer through unchanged.
		/// </summary>
		protected override GroupTableRowInfo CreateGroupTableRowInfo(int origRowIdx, int grpIdx, short colIdx, TabularReportViewer viewer)
		{
			return new UnallocatedDispGroupTableRowInfo(origRowIdx, grpIdx, colIdx, viewer);
		}
	}	//*********************** End of UnallocatedProjectAmountsReportViewer class ****************************
}
