/*
 * Base for list reports. Subclasses supply the rows through GetAllReportRows and a label through
 * RecordCountItemString. CreateRawData filters and labels each row while reporting progress, then
 * returns the rows sorted by Name. AddReportRows appends a blank line and a record-count line
 * after them. The viewer is created through CreateListTabularViewerInstance, which subclasses can
 * override.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;

namespace Simply.Domain.Reports.ListReports
{
    public abstract class ListReportBuilder
        : ReportBuilderDrillToReport
    {
        protected override Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportDataViewer CreateReportDataViewerInstance(Sage.Simply.DataViewerFramework.Data.RawData data, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularDescriptor descriptor)
        {
            // Routing through a virtual hook lets subclasses replace the viewer, while the default
            // still comes from the base builder.
            return CreateListTabularViewerInstance(data, descriptor);
        }
        protected override void AddReportRows()
        {
            string recordCountString = RecordCountFormatString;
            string itemString = RecordCountItemString;
            // The count comes from the viewer's raw data, so it covers only rows that survived
            // filtering. The item label is the first format argument and the count the second.
            recordCountString = string.Format(recordCountString, itemString, Viewer.RawData.Count());
            Viewer.AddReportRow("");
            Viewer.AddReportRow(recordCountString, OptionsModel.CreateTextualStyle(RowType.DetailRow));
        }
        protected abstract string RecordCountItemString
        {
            get;
        }

        protected virtual string RecordCountFormatString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Ledlists", "LEDGSUM");
            }
        }

        protected virtual TabularReportViewer CreateListTabularViewerInstance(RawData data, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularDescriptor descriptor)
        {
            // The base viewer is cast with as, so a viewer that is not a TabularReportViewer comes
            // back as null.
            return base.CreateReportDataViewerInstance(data, descriptor) as TabularReportViewer;
        }

        protected virtual List<ColSummary> CreateSummaryCol()
        {
            return null;
        }

        protected override int DetailIndent
        {
            get
            {
                // Grouped list options indent detail rows by 10; any other options give 0.
                GroupedListReportOptions opts = OptionsModel as GroupedListReportOptions;
                if (opts == null)
                    return 0;

                return 10;
            }
        }

        protected override RawData CreateRawData()
        {
            IBasicList allMasterRows = GetAllReportRows();
            List<object> allData = new List<object>();

            int count = 0;
            ListReportOptions opts = OptionsModel as ListReportOptions;
            foreach (ListRptData rptData in allMasterRows)
            {
                // Progress is in thousandths and uses the count before the increment. With 200
                // rows, the third row reports 2 * 1000 / 200 = 10. An empty list skips the loop,
                // so there is no division by zero.
                UpdateProgress((count++ * 1000) / allMasterRows.Count);
                AddListItem(opts, rptData, allData);
            }

            ListData ret = new ListData(allData);

            // Rows are sorted by their Name property, which already carries any label added in
            // AddListItem.
            ISortable sortName = new PropertySort("Name");
            ret.Sort.Add(new Sage.Simply.DataViewerFramework.Data.DataSort(sortName));

            return ret;
        }

        protected virtual void AddListItem(ListReportOptions opts, ListRptData rptData, List<object> allData)
        {
            // Inactive or internal rows are dropped unless the options include them.
            if (!opts.IncludeInactive && rptData.Inactive)
                return;
            if (!opts.IncludeInternal && rptData.Internal)
                return;
            string text = "";
            // A row that is both inactive and internal gets the combined label; otherwise the
            // single matching label is chosen.
            if (rptData.Inactive == true && rptData.Internal)
            {
                text = SimplyLanguage.Instance.GetString("Misc", "MISCINAC_INT1");
            }
            else if (rptData.Inactive == true)
            {
                text = SimplyLanguage.Instance.GetString("Misc", "MISCINACTIVE1");
            }
            else if (rptData.Internal == true)
            {
                text = SimplyLanguage.Instance.GetString("Misc", "MISCINTERNAL1");
            }
            // The label is formatted with the list type name and appended to the row's own Name,
            // only when ListTypeName is not empty. This changes the row object itself.
            if (text != "" && opts.ListTypeName != "")
            {
                rptData.Name += " " + string.Format(text, opts.ListTypeName);
            }
            allData.Add(rptData);
        }

        protected abstract IBasicList GetAllReportRows();
        protected override string ReportAsOfDate()
        {
            string msg = SimplyLanguage.Instance.GetString("Misc", "MISC_ASOF");
            // With no latest transaction date, the as-of text is empty.
            if (CompShared.Instance.DateLatestTrans == null)
                return "";
            // The localized prefix is lower-cased and formatted with a space as its argument, then
            // the formatted date is appended.
            return string.Format(msg.ToLower(), " ") +
                            new DateFormatReport().FormatDate((DateTime)CompShared.Instance.DateLatestTrans);
        }
        private List<DataGrouping> CreateGroups(GroupedListReportOptions opts)
        {
            List<DataGrouping> ret = new List<DataGrouping>(1);
            // Builds one grouping from the group-by option's property and display property, styled
            // as a detail row with no indent and repeated horizontally.
            TabularReportGrouping grp = new TabularReportGrouping(opts.GroupByOption.GroupProperty, opts.GroupByOption.GroupDisplayProperty);
            grp.Style = opts.CreateTextualStyle(RowType.DetailRow);
            grp.Indent = 0;
            grp.RepeatHorizontal = true;
            ret.Add(grp);
            return ret;
        }
    }
}
