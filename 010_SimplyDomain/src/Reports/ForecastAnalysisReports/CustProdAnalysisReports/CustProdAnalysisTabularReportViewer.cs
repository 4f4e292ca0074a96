/*
 * Decides when customer/product analysis tabular reports add group summary rows. The shared parent
 * skips a summary when the group index yields no TabularReportGrouping and there is at most one
 * sub-item. The summary viewer always defers to that rule and then appends a blank row after its
 * named grouping when that grouping has at most one sub-item. The detail viewer drops summaries
 * for groups of at most one data row before applying the parent rule.
 */
using System.Windows.Forms;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;

using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
	#region CustProdAnalysisReportViewer

	public class CustProdAnalysisReportViewer : Simply.Framework.Domain.Reports.DataViewers.SimplyTabularReportViewer
	{
		public CustProdAnalysisReportViewer( Sage.Simply.DataViewerFramework.Data.RawData rawData, Sage.Simply.DataViewerFramework.Domain.DataViewers.DataViewerDescriptor descriptor )
			: base( rawData, descriptor )
		{
		}

		/// <summary>
		/// A negative groupIdx, or a grouping of another type, leaves grouping null. For example,
		/// groupIdx -1 with subItems 1 adds no summary, while subItems 3 adds one.
		/// </summary>
		protected override void AddSummaryRowInfo ( int groupIdx, int startDataId, int count, int groupStartRowID, int subItems )
		{
			Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping grouping = null;
			if (groupIdx >= 0)
				grouping = this.TabularDescriptor.Groupings[groupIdx] as Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping;

			if (grouping == null && subItems <= 1)
				return;

			base.AddSummaryRowInfo ( groupIdx, startDataId, count, groupStartRowID, subItems );
		}

	}
	#endregion

	#region CustProdAnalysisSummaryReportViewer

	public class CustProdAnalysisSummaryReportViewer : CustProdAnalysisReportViewer
	{
		public CustProdAnalysisSummaryReportViewer( Sage.Simply.DataViewerFramework.Data.RawData rawData, Sage.Simply.DataViewerFramework.Domain.DataViewers.DataViewerDescriptor descriptor, string groupName )
			: base ( rawData, descriptor )
		{
			m_groupName = groupName;
		}

        /// <summary>
        /// Compared with each grouping's Property to pick where blank rows go.
        /// </summary>
        private string m_groupName;





		/// <summary>
		/// The blank row is added after the parent call, whether or not that call added a summary.
		/// For a grouping whose Property equals m_groupName, subItems 1 gives one blank row and
		/// subItems 2 gives none.
		/// </summary>
		protected override void AddSummaryRowInfo ( int groupIdx, int startDataId, int count, int groupStartRowID, int subItems )
		{
			Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping grouping = null;
			if (groupIdx >= 0)
				grouping = this.TabularDescriptor.Groupings[groupIdx] as Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping;

			base.AddSummaryRowInfo ( groupIdx, startDataId, count, groupStartRowID, subItems );

			if ( grouping != null && grouping.Property == this.m_groupName  && subItems <= 1 )
				this.AddBlankRows ( 1 );
		}
	}
	#endregion

	#region CustProdAnalysisDetailReportViewer

	public class CustProdAnalysisDetailReportViewer : CustProdAnalysisReportViewer
	{
		public CustProdAnalysisDetailReportViewer( Sage.Simply.DataViewerFramework.Data.RawData rawData, Sage.Simply.DataViewerFramework.Domain.DataViewers.DataViewerDescriptor descriptor )
			: base( rawData, descriptor )
		{
		}

		protected override void AddSummaryRowInfo ( int groupIdx, int startDataId, int count, int groupStartRowID, int subItems )
		{
			if (groupIdx >= 0)
			{
				Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping grouping = this.TabularDescriptor.Groupings[groupIdx] as Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularReportGrouping;
			}
			// A group with count 1 or 0 gets no summary; count 2 goes on to the parent's grouping
			// and sub-item rule.
			if (count <= 1)
				return;

			base.AddSummaryRowInfo ( groupIdx, startDataId, count, groupStartRowID, subItems );
		}
	}	
	#endregion
}
