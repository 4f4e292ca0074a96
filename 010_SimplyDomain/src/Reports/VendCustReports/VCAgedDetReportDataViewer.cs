using System.Collections.Generic;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;


using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.VendCustReports
{
	/// <summary>
	/// Detail viewer for aged reports that swaps the summary lines per customer or vendor group,
	/// depending on whether that group holds invoices, deposits or both.
	/// </summary>
	public class VCAgedDetReportDataViewer : SimplyTabularReportViewer
	{
		private List<ReportSummary> m_VCSimpleSummaries;
		private List<ReportSummary> m_VCBreakDownSummaries;

		/// <summary>
		/// Initializes a new instance of the <see cref="VCAgedDetReportDataViewer"/> class.
		/// </summary>
		/// <param name="rawData">The raw data.</param>
		/// <param name="descriptor">The descriptor.</param>
		/// <param name="vcSimpleSummaries">Summaries to be used for VCs without breakdowns for invoices and deposits</param>
		/// <param name="vcBreakDownSummaries">Summaries to be used for VCs with breakdowns for invoices and deposits</param>
		public VCAgedDetReportDataViewer(RawData rawData, DataViewerDescriptor descriptor,
			List<ReportSummary> vcSimpleSummaries, List<ReportSummary> vcBreakDownSummaries)
			:base(rawData, descriptor)
		{
			m_VCSimpleSummaries = vcSimpleSummaries;
			m_VCBreakDownSummaries = vcBreakDownSummaries;
		}

		/// <summary>
		/// This method KNOWS that the group is a report grouping and that the subitem is VCName.
		/// For these casses, we need to change the summaries from which to pull the
		/// makeup of the summary lines, depending on whether the VC has both
		/// invoices AND deposits, or just one or the other
		/// </summary>
		protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
		{
			// A negative group index means there is no grouping, so the report-level summaries
			// apply.
			TabularReportGrouping group = null;

			if (groupIdx >= 0)
			{
				group = this.TabularDescriptor.Groupings[groupIdx] as TabularReportGrouping;
			}

			if (group == null)
			{
				// With more than one summary line, the group start moves to the next generated row
				// so that the subtotal block begins after the rows already produced.
				if (TabularDescriptor.ReportSummmaries.Count > 1)
				{
					int subtotalrow = GeneratedRowInfos.Count;
					groupStartRowID = subtotalrow + RowsBeforeData();
				}
				base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
				return;
			}
			else if (group.Property == "VCName")
			{
				// Check rows to see if there is an invoice, a deposit, or both
				bool isInvoice = false;
				bool isDeposit = false;

				// Every row in the range is expected to be a VCAgedOverdueDetRptRecord; any other
				// record type leaves rec null here.
				for (int rowId = startDataId; rowId < startDataId + count; rowId++)
				{
					VCAgedOverdueDetRptRecord rec = RawData.GetData(rowId) as VCAgedOverdueDetRptRecord;
					isInvoice = isInvoice || !rec.IsDeposit;
					isDeposit = isDeposit || rec.IsDeposit;
				}

				if (isInvoice && isDeposit)
				{
					// We have both, so we need the  breakdown
					group.Summaries = m_VCBreakDownSummaries;
					// The breakdown set only needs the start row moved when it has more than one
					// line, the same rule used for the other groupings.
					if (group.Summaries.Count > 1)
					{
						int subtotalrow = GeneratedRowInfos.Count;
						groupStartRowID = subtotalrow + RowsBeforeData();
					}
				}
				else
				{
					// We only have one, not both, so use the simple summaries
					group.Summaries = m_VCSimpleSummaries;
				}
			}
			else if (group.Property == "DepartmentId")
			{
				if (TabularDescriptor.ReportSummmaries.Count > 1)
				{
					int subtotalrow = GeneratedRowInfos.Count;
					groupStartRowID = subtotalrow + RowsBeforeData();
				}
			}
			base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
		}
	}
}
