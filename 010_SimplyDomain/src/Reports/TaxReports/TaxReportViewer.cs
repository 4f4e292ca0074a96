/*
 * Renders both tax reports. The summary flag chooses which grouping to suppress and which column
 * IDs count as the other-taxes, taxable-including-taxes and total columns. Detail rows for records
 * with TaxGrouping 3 and TaxCodeId 3 become TaxPre90TableRowInfo rows. After the base adds a group
 * header or summary, the code deletes what was just added when the grouping is the suppressed one
 * and the record's TaxGrouping is 3.
 */
using System;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataViewerFramework;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.TaxReports
{
    public class TaxReportViewer : TabularReportViewer
    {
        int m_OtherTaxesPaidCol;
        int m_TaxableAmtInclTaxesCol;
        int m_TotalAmtInclTaxesCol;
        string m_GroupToSupress = string.Empty;

        public TaxReportViewer(RawData rawData, DataViewerDescriptor descriptor, bool summary)
            : base(rawData, descriptor)
        {
            // The column numbers match each layout's column constants: the summary layout uses 3,
            // 4 and 5 from TaxSummaryReportColumns, and the detail layout uses 5, 6 and 7 from
            // TaxDetailReportColumns.
            if (summary)
            {
                //For the summarized tax report, suppress the 'Rate' grouping
                m_GroupToSupress = "Rate";
                m_OtherTaxesPaidCol = 4;
                m_TaxableAmtInclTaxesCol = 3;
                m_TotalAmtInclTaxesCol = 5;
            }
            else
            {
                //For the detailed tax report, suppress the 'TaxCode' grouping
                m_GroupToSupress = "TaxCodeId";
                m_OtherTaxesPaidCol = 6;
                m_TaxableAmtInclTaxesCol = 5;
                m_TotalAmtInclTaxesCol = 7;
            }
        }

        #region TabularReportViewer
        protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
        {
            TableRowInfo info;
            TaxSummaryReportRecord rec = RawData.GetData(rawDataIdx) as TaxSummaryReportRecord;
            // For module 1 the second replaced column is taxable-including-taxes, otherwise it is
            // total-including-taxes. In the detail layout that is 5 or 7, alongside 6 for other
            // taxes.
            int dontShowNoLastPaidIfEmptyCol = 1 == rec.Module ? m_TaxableAmtInclTaxesCol : m_TotalAmtInclTaxesCol;

            //Pre 9.0 or older, the pinned row for GST, PST, HST
            if (3 == rec.TaxGrouping && 3 == rec.TaxCodeId)
            {
                info = new TaxPre90TableRowInfo(rawDataIdx, this, m_OtherTaxesPaidCol, dontShowNoLastPaidIfEmptyCol);
            }
            else
            {
                info = base.CreateDetailRowInfo(rawDataIdx);
            }

            return info;
        }

        protected override void AddGroupHeaderRowInfo(int rawDataIdx, int groupIdx)
        {
            base.AddGroupHeaderRowInfo(rawDataIdx, groupIdx);
            // A negative group index has no entry in Descriptor.Groupings to look up, so it is
            // skipped.
            if (groupIdx >= 0)
            {
                TabularReportGrouping group = Descriptor.Groupings[groupIdx] as TabularReportGrouping;
                TaxSummaryReportRecord rec = RawData.GetData(rawDataIdx) as TaxSummaryReportRecord;

                // Removes the last generated row info, taken to be the header the base call just
                // appended.
                if (m_GroupToSupress.Equals(group.Property) && 3 == rec.TaxGrouping)
                {
                    //Remove this group header description because its in the wrong place, there is
                    //a unique one for TaxCodeID and we'll recreate them in summary
                    if (GeneratedRowInfos.Count > 0)
                        GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                }
            }
        }

        protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
            if (groupIdx >= 0)
            {
                TabularReportGrouping group = TabularDescriptor.Groupings[groupIdx] as TabularReportGrouping;
                // Reads the group's last record, startDataId + count - 1; for example, start 10
                // with count 4 reads record 13.
                TaxSummaryReportRecord rec = RawData.GetData(startDataId + count - 1) as TaxSummaryReportRecord;

                if (m_GroupToSupress.Equals(group.Property) && 3 == rec.TaxGrouping)
                {
                    //Remove this group header summary because its in the wrong place, there is
                    //a unique one for TaxCodeID and we'll recreate them in summary
                    if (GeneratedRowInfos.Count > 0)
                    {
                        // Removing index Count-2 and then the new Count-1 drops the last two row
                        // infos, taken as the summary rows the base call just appended.
                        GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 2);
                        GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
                    }
                }
            }
        }
        #endregion TabularReportViewer
    }
}
