/*
 * Extends the tabular report viewer so each detail record can expand into extra rows, one per
 * sub-detail item. AddDetailRowInfo lets the base add the normal detail row, can drop it, then
 * appends a SubDetailRowInfo for each item and can append a blank row. Those row infos build their
 * cells through the SubDetailCellCreator passed to the constructor. HasDrill maps a click on a
 * sub-detail row to that row's item instead of the parent record.
 */
namespace Simply.Framework.Domain.Reports.DataViewers
{
    using System;
    using Sage.Simply.DataViewerFramework.Data;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;
    using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
    using Sage.Simply.Domain.Entities.TransientObjects.Reports;

    public class SubDetailReportViewer : SimplyTabularReportViewer
    {
        /// <summary>
        /// Both flags default to true, so both the parent detail line and a trailing blank line
        /// appear unless a caller turns them off.
        /// </summary>
        private bool m_addDetailLine = true;
        private bool m_addBlankLine = true;

        private ISubDetailCellCreator m_createCellForRow;

        public SubDetailReportViewer(RawData rawData, DataViewerDescriptor descriptor, ISubDetailCellCreator createCellForRow) : base(rawData, descriptor)
        {
            this.m_createCellForRow = createCellForRow;
        }

                /// <summary>
                /// Runs once per raw data record; every record must implement IDataWithSubDetail,
                /// since the cast below is a direct cast that throws otherwise.
                /// </summary>
                protected override void AddDetailRowInfo(int rawDataIdx)
        {
            base.AddDetailRowInfo(rawDataIdx);

            IDataWithSubDetail data = (IDataWithSubDetail)base.RawData.GetData(rawDataIdx);
            // The row just added by the base is captured before it may be removed, so sub-detail
            // rows can still copy its columns, export id start and indent.
            TableRowInfo origRowInfo = base.GeneratedRowInfos[base.GeneratedRowInfos.Count - 1] as TableRowInfo;

            // With AddDetailLine off, only the sub-detail rows represent the record.
            if (!AddDetailLine)
            {
                base.GeneratedRowInfos.RemoveAt(base.GeneratedRowInfos.Count - 1);
            }

            if (data.SubDetailItems != null && data.SubDetailItems.Count > 0)
            {
                for (int i = 0; i < data.SubDetailItems.Count; i++)
                {
                    // i selects which item the row shows; the last argument is the count of
                    // generated rows at the moment this row is created.
                    this.AddGeneratedRowInfo(new SubDetailRowInfo(origRowInfo, this, i, base.GeneratedRowInfos.Count));
                }

                // A blank separator is added only after records that had at least one sub-detail
                // item.
                if (AddBlankLine)
                {
                    this.AddGeneratedRowInfo(new BlankRowInfo(base.DefaultStyle));
                }
            }
        }


        /// <summary>
        /// A null result from the base is returned unchanged; otherwise the Row of the result
        /// indexes into the generated row list.
        /// </summary>
        public override ReportItemEventArgs HasDrill(int x, int y)
        {
            ReportItemEventArgs drillReturn = base.HasDrill(x, y);

            if (drillReturn == null)
            {
                return drillReturn;
            }
            else
            {
                if ((drillReturn.Data != null) && (drillReturn.Row != -1))
                {
                    IDataWithSubDetail dataWithSubDetail = drillReturn.Data as IDataWithSubDetail;

                    SubDetailRowInfo subRowInfo = base.GeneratedRowInfos[drillReturn.Row] as SubDetailRowInfo;

                    if ((dataWithSubDetail != null) && (subRowInfo != null))
                    {
                        // Only for sub-detail rows is Data replaced by the item at that row's
                        // SubDetailIdx; clicks on the parent detail line keep the parent record.
                        drillReturn.Data = dataWithSubDetail.SubDetailItems[subRowInfo.SubDetailIdx];
                    }
                }
            }
            return drillReturn;
        }

        public bool AddDetailLine
        {
            get
            {
                return this.m_addDetailLine;
            }
            set
            {
                this.m_addDetailLine = value;
            }
        }


        public bool AddBlankLine
        {
            get
            {
                return this.m_addBlankLine;
            }
            set
            {
                this.m_addBlankLine = value;
            }
        }

        public ISubDetailCellCreator SubDetailCellCreator
        {
            get
            {
                return this.m_createCellForRow;
            }
        }
    }
}
