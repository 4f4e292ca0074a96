/*
 * Builds the grouped project list report. It loads project rows with the chosen sort and filter
 * criteria, binds each column ID to a row property, and fills each row's status text as the row is
 * added. Status codes become strings through a per-builder cache, so each distinct code is looked
 * up only once. The record count uses the configured project name. A different format string is
 * used when that name differs from the localized default. Drilling into a row opens the allocation
 * detail for that project.
 */
namespace Simply.Domain.Reports.GroupedListReports {
    using Simply.Domain.Reports.ListReports;
    
    using System.Collections.Generic;
    
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Reports;

    using Simply.Framework.Domain;
    using Simply.Framework.Domain.Reports;
    using Simply.Domain.Data;
    using Simply.Domain.Reports.Support;
    using Simply.Domain.Utility;
    
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;

    using Sage.Simply.DataViewerFramework.Domain.DataViewers;

    public class ProjectGroupedListReportBuilder : ListReportBuilder {
        /// <summary>
        /// Maps a project status code to its display string. It is filled lazily in AddListItem and
        /// kept for the builder's lifetime.
        /// </summary>
        Dictionary<int, string> m_statusLookup = new Dictionary<int, string>();

        protected override string RecordCountItemString {
            get {
                return CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName;
            }
        }
        
        /// <summary>
        /// If the configured project name equals the localized default name, the standard ledger
        /// summary format is used; otherwise the user-defined variant is used. String.CompareTo is
        /// culture-sensitive.
        /// </summary>
        protected override string RecordCountFormatString {
            get {
                string defaultProjName = SimplyLanguage.Instance.GetString("Misc", "DEFPROJNAME");
                return defaultProjName.CompareTo(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName) == 0 ? SimplyLanguage.Instance.GetString("Ledlists", "LEDGSUM") : SimplyLanguage.Instance.GetString("Ledlists", "LEDGSUMUSERDEF");
            }
        }

        /// <summary>
        /// A row with data drills into that project's allocation detail. An event without data uses
        /// the base behaviour.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e) {
            if (e.Data != null) {
                var rptData = e.Data as PrjGrpListRptData;
                return new ProjectAllocationDetailDrillDown(rptData.ID);

            }
            return base.GetDrillDownInfoForArgs(e);
        }
        
        /// <summary>
        /// Start and End are bound as date columns. The status column binds to the StatusString
        /// filled in AddListItem, not to the raw code.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col) {
            TableColumn createdCol = null;

            switch (col.ID) {
                case (int)ProjectGroupedListColumns.ColumnID.Name: {
                        createdCol = ConvertToTextColumn(col, "Name");
                        break;
                    }
                case (int)ProjectGroupedListColumns.ColumnID.StartDate: {
                        createdCol = ConvertToDateColumn(col, "Start");
                        break;
                    }
                case (int)ProjectGroupedListColumns.ColumnID.EndDate: {
                        createdCol = ConvertToDateColumn(col, "End");
                        break;
                    }
                case (int)ProjectGroupedListColumns.ColumnID.Status: {
                        createdCol = ConvertToTextColumn(col, "StatusString");
                        break;
                    }
                default: {
                        // User-defined IDs run from UserDefinedStart to UserDefinedStart +
                        // NumTitles - 1. With UserDefinedStart at 4, ID 5 gives titleNumber 2 and
                        // binds to UsrDfnd2. IDs outside every case return null.
                        if ((col.ID >= (int)ProjectGroupedListColumns.ColumnID.UserDefinedStart) && (col.ID <= ((int)ProjectGroupedListColumns.ColumnID.UserDefinedStart + CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectTitles.NumTitles - 1))) {
                            int titleNumber = col.ID - (int)ProjectGroupedListColumns.ColumnID.UserDefinedStart + 1;
                            createdCol = ConvertToTextColumn(col, "UsrDfnd" + titleNumber);
                        }

                        break;
                    }
            }

            return createdCol;
        }

        protected override void AddListItem(ListReportOptions opts, ListRptData rptData, List<object> allData) {
            // The base handling runs first, and then the status text is set on the same row
            // object.
            base.AddListItem(opts, rptData, allData);

            PrjGrpListRptData item = rptData as PrjGrpListRptData;
            if(null != item) {
                // For rows with statuses 1, 1 and 2, GetStatusString is called twice, once for
                // each distinct code.
                if(!m_statusLookup.ContainsKey(item.Status)) {
                    m_statusLookup.Add(item.Status, Project.GetStatusString(item.Status));
                }
                item.StatusString = m_statusLookup[item.Status];
            }
        }
        
        protected override IBasicList GetAllReportRows() {
            ListReportOptions options = OptionsModel as ListReportOptions;

            // Rows are loaded straight from the options' sort and filter criteria, with a single
            // load path.
            IBasicList sortCriteria = options.GetSortCriteria();
            IBasicList filterCriteria = options.GetFilterCriteria();

            PrjGrpListRptDataList allRows = new PrjGrpListRptDataList();
            allRows.Load(sortCriteria, filterCriteria);
                
            return allRows;
        }
    }
}
