/*
 * Builds the Chart of Accounts report, with one section per selected fiscal year split into
 * account groups and optional department rows for each account. CreateRawData loads the accounts
 * for each selected year, adds five group rows per year, tags every row with its year and group,
 * and sorts by Id then DeptCode. CreateDescriptor groups the rows first by year and then by group.
 * The nested viewer and row-info classes insert blank rows before headings, restyle heading and
 * total rows with the first grouping's style, and break pages before each new group at index 0.
 * Clicking an account row for year ID 1000 or 1001 drills down to the general ledger report.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.ListReports
{
    public class ChartOfAcctsReportBuilder : ReportBuilderDrillToReport
    {
        /// <summary>
        /// Tabular viewer that adds blank rows and swaps in ChartOfAcctsRowInfo for some rows. It
        /// also records the rows that end each index-0 group and uses them as page breaks.
        /// </summary>
        protected class ChartOfAcctsReportViewer : SimplyTabularReportViewer
        {
            public ChartOfAcctsReportViewer(RawData rawData, DataViewerDescriptor descriptor)
                : base(rawData, descriptor)
            {
                m_groupLastRows = new List<int>();
            }

            protected override void AddDetailRowInfo(int rawDataIdx)
            {
                // A Func "H" row gets a blank row before it. After that, "H" and "T" rows are
                // rebuilt as ChartOfAcctsRowInfo.
                ChartOfAcctsRptData data = RawData.GetData(rawDataIdx) as ChartOfAcctsRptData;

                //Add a blank row before headings
                if (data.Func == "H")
                    AddBlankRows(1);

                //Normal Details are added
                base.AddDetailRowInfo(rawDataIdx);

                // This must follow the base call. It takes the row info the base just appended as
                // the last entry of GeneratedRowInfos, copies it into a ChartOfAcctsRowInfo and
                // puts that in its place.
                if ((data.Func == "H") ||
                    (data.Func == "T"))
                {
                    // Replace the new rowinfo with a ChartOfAcctsRowInfo
                    TableRowInfo baseInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TableRowInfo;
                    ChartOfAcctsRowInfo rowInfo = new ChartOfAcctsRowInfo(baseInfo, this);
                    GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);

                    AddGeneratedRowInfo(rowInfo);

                }
            }

            /// <summary>
            /// Indexes into GeneratedRowInfos of the last row before each new group at index 0.
            /// </summary>
            List<int> m_groupLastRows;

            protected override void AddGroupHeaderRowInfo(int rawDataIdx, int groupIdx)
            {
                // At rawDataIdx 0 no rows precede the group, so nothing is recorded. Headers for
                // groups above index 0 are not recorded either.
                if ((rawDataIdx != 0) && (groupIdx == 0))
                    m_groupLastRows.Add(GeneratedRowInfos.Count - 1);   // Store the row before any new group starts

                base.AddGroupHeaderRowInfo(rawDataIdx, groupIdx);
            }

            /// <summary>
            /// The pageBreaksOn list passed in is ignored, and the base calculation always receives
            /// m_groupLastRows instead.
            /// </summary>
            protected override void CalculateHorizontalPageBreaks(List<int> pageBreaksOn)
            {

                // Add the rows indicating end of group to the pageBreaks so that Groups
                //are not split between pages
                base.CalculateHorizontalPageBreaks(m_groupLastRows);
            }
        }

        /// <summary>
        /// Row info for heading and total rows. It keeps the original row's columns, export ID
        /// start and indent, but styles every cell with the style of the descriptor's first
        /// grouping.
        /// </summary>
        protected class ChartOfAcctsRowInfo : TableRowInfo
        {
            public ChartOfAcctsRowInfo(TableRowInfo rowInfo, TabularReportViewer viewer)
                : base(rowInfo.OrigRowIdx, viewer)
            {
                ColumnsToInclude = rowInfo.ColumnsToInclude;
                ExportIdStart = rowInfo.ExportIdStart;
                Indent = rowInfo.Indent;
            }

            protected override CellComponent CreateCellForColumn(Sage.Simply.DataViewerFramework.Data.RawData data, Sage.Simply.DataViewerFramework.Domain.DataViewers.TableColumn col, int x, int y, DisplayInfo displayInfo)
            {
                CellComponent toRet = base.CreateCellForColumn(data, col, x, y, displayInfo);
                if (toRet != null)
                {
                    // Both groupings share one style object (see CreateDescriptor). Right-aligned
                    // columns get a clone before HAlignment is changed, so the alignment change
                    // does not alter the shared style used elsewhere.
                    toRet.Style = ((this.TabularViewer.Descriptor.Groupings[0] as TabularReportGrouping).Style);
                    if (col.DataAlign == Sage.Simply.DataViewerFramework.Domain.HAlign.Right)
                    {
                        toRet.Style = (this.TabularViewer.Descriptor.Groupings[0] as TabularReportGrouping).Style.Clone();
                        toRet.Style.HAlignment = Sage.Simply.DataViewerFramework.Domain.HAlign.Right;
                    }
                }
                return toRet;
            }
        }

        protected override int DetailIndent { get { return 20; } }  // We are using indenting on the descriptions as well as Total/Heading alignment

        /// <summary>
        /// Returns null, so nothing is drilled into, unless the clicked item is a detail row for an
        /// account whose Func is L or R, whose year ID is 1000 or 1001 and which has no department
        /// code. Year 1000 opens the GL report from Company.ConversionDate to the session date.
        /// Year 1001 opens it from CDateLY to FiscalEndLY. Each DrillDownToGLReport also receives
        /// the year ID.
        /// </summary>
        protected override Simply.Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportItemEventArgs e)
        {
            if (e.Group != -1)  // If not a row, nothing to do
                return null;

            if (e.Data != null)
            {
                ChartOfAcctsRptData data = e.Data as ChartOfAcctsRptData;
                if ((data.Func != "L") && (data.Func != "R"))
                    return null;    // We only have data for these account types

                if ((data.YearId != 1001) && (data.YearId != 1000))
                    return null;    // We only have data for this year and last year

                if (data.DeptCode != "")
                    return null;    // We have no drilldown data for Departments

                if (data.YearId != 1001)
                    return new DrillDownToGLReport(data.IntrnalId, Company.Instance.ConversionDate, CompShared.Instance.SessionDate, 1000);
                else
                    return new DrillDownToGLReport(data.IntrnalId, Company.Instance.CDateLY, Company.Instance.FiscalEndLY, 1001);
            }

            return null;
        }

        /// <summary>
        /// IDs other than the four chart columns fall through to the base builder.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            switch (col.ID)
            {
                case ChartOfAcctsReportColumns.NOCOLID:
                    return ConvertToTextColumn(col, "AcctId");
                case ChartOfAcctsReportColumns.NAMECOLID:
                    return ConvertToTextColumn(col, "Description");
                case ChartOfAcctsReportColumns.FUNCCOLID:
                    return ConvertToTextColumn(col, "FuncStr");
                case ChartOfAcctsReportColumns.CLASSCOLID:
                    return ConvertToTextColumn(col, "AcctClassStr");
                default:
                    return base.CreateColumnForID(col);
            }
        }

        /// <summary>
        /// The name column carries the type column attached to it (see ChartOfAcctsReportColumns),
        /// and ConnectLineToAttached is set on it. If the name column is not among the created
        /// columns, nothing changes.
        /// </summary>
        protected override List<TableColumn> CreateColumns()
        {
            List<TableColumn> toRet = base.CreateColumns();

            TableColumn cardInfoCol = null;
            foreach (TableColumn col in toRet)
            {
                if (col.ID == ChartOfAcctsReportColumns.NAMECOLID)
                    cardInfoCol = col;
            }

            if(cardInfoCol != null)
                cardInfoCol.ConnectLineToAttached = true;

            return toRet;
        }

        protected override DataViewerDescriptor CreateDescriptor()
        {
            // The base groupings are discarded and replaced by exactly two. The first is year,
            // keyed by YearIdx and labelled by YearStr; the second is account group, keyed by
            // Group and labelled by GroupStr.
            TabularDescriptor desc = (base.CreateDescriptor() as TabularDescriptor);
            desc.Groupings = new List<DataGrouping>();

            ChartOfAcctsReportOptions options = OptionsModel as ChartOfAcctsReportOptions;

            // Initialize a year header
            TextualStyle yearStyle = options.CreateTextualStyle(RowType.CompanyNameRow);

            TabularReportGrouping yearGrouping = new TabularReportGrouping("YearIdx", "YearStr", 0);
            yearGrouping.Style = yearStyle;
            yearGrouping.ReportSpacing = ReportSpacing.singleSpace;

            // Initialize Group header with the same style
            TabularReportGrouping headerGrouping = new TabularReportGrouping("Group", "GroupStr",10);
            headerGrouping.Style = yearStyle;
            headerGrouping.ReportSpacing = ReportSpacing.singleSpace;

            desc.Groupings.Add(yearGrouping);
            desc.Groupings.Add(headerGrouping);

            return desc;
        }

        protected override RawData CreateRawData()
        {
            List<object> rawData = new List<object>();
            ChartOfAcctsReportOptions optionsModel = OptionsModel as ChartOfAcctsReportOptions;

            // The progress upper bound is the number of selected years times all accounts.
            // Department rows and the five group rows per year are not counted, and progress
            // advances once per account row.
            RecCount = (optionsModel.FiscYearCategory.SelectedItemIdList.Count * (int)Account.CountAll());  // Max Rows

            int yearID = 0;
            // Loop index -1 maps to year ID 1000, 0 maps to 1001, and 1 to 99 map to themselves,
            // while YearIdx keeps the loop index. For example, selecting IDs 1001 and 3 loads data
            // at loop indexes 0 and 3.
            for (int yearIdx = -1; yearIdx <= 99; yearIdx++)
            {
                if (yearIdx == -1)
                    yearID = 1000;
                else if (yearIdx == 0)
                    yearID = 1001;
                else
                    yearID = yearIdx;

                if (optionsModel.FiscYearCategory.IsIDSelected(yearID))
                {
                    ChartOfAcctsRptDataList data = new ChartOfAcctsRptDataList();

                    data.Load(yearID);

                    // A selected year with no accounts contributes no rows at all, not even group
                    // rows.
                    if (data.Count > 0)
                    {
                        // Adds one row per group number 1 to 5 with only the year and group set.
                        // Each group therefore has a row for the year whether or not any of its
                        // accounts were loaded.
                        for (short i = 1; i <= 5; i++)
                        {
                            ChartOfAcctsRptData groupVal = new ChartOfAcctsRptData();
                            groupVal.YearIdx = yearIdx;
                            groupVal.YearId = yearID;
                            groupVal.Group = i;
                            rawData.Add(groupVal);
                        }


                        foreach (ChartOfAcctsRptData val in data)
                        {
                            // The group comes from the range the account number falls in, not from
                            // the loaded data. FuncStr is built from the first character of Func.
                            AccountGroup ag = AccountRanges.Instance.GetAccountGroup(new AcctNum(val.Id));

                            val.YearIdx = yearIdx;
                            val.YearId = yearID;
                            val.Group = ag.AccountGroupNum();
                            val.FuncStr = ReportMiscUtil.GetFuncChar(val.Func[0]).ToString();

                            // Department rows need both the option checked and departments in use
                            // for the company. Each one is a clone of the account row with the
                            // department's code and description and an empty FuncStr. They are
                            // added before the account row, but the final sort decides where they
                            // appear.
                            if (optionsModel.IncludeDepartments &&
                                optionsModel.ShowIncludeDepartments)
                            {
                                Sage.Simply.Domain.Entities.Collections.AccountDeptList deptData = new Sage.Simply.Domain.Entities.Collections.AccountDeptList();
                                deptData.SortAndFilter(new Sage.Simply.DataAccess.EntityFilters.AccountDeptByInternalIdFilter(val.IntrnalId));
                                foreach (AccountDept dept in deptData)
                                {
                                    ChartOfAcctsRptData deptVal = val.Clone() as ChartOfAcctsRptData;
                                    deptVal.DeptCode = dept.DeptCode;
                                    deptVal.DeptDesc = dept.DeptDescToUse;
                                    deptVal.FuncStr = "";
                                    rawData.Add(deptVal);
                                }
                            }

                            rawData.Add(val);

                            CalculateAndUpdateProgress();
                        }
                    }
                }
            }

            // Rows are sorted by Id and then by DeptCode, so rows sharing an Id are ordered by
            // department code regardless of the order in which they were added.
            Sage.Simply.DataViewerFramework.Data.ListData rawVal = new Sage.Simply.DataViewerFramework.Data.ListData(rawData);
            rawVal.Sort.Add(new Sage.Simply.DataViewerFramework.Data.DataSort(new PropertySort("Id")));
            rawVal.Sort.Add(new Sage.Simply.DataViewerFramework.Data.DataSort(new PropertySort("DeptCode"))); 
            return rawVal;
        }

        /// <summary>
        /// Returns the nested viewer so that the blank-row, row-swap and page-break overrides take
        /// effect.
        /// </summary>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            return new ChartOfAcctsReportViewer(data, descriptor);
        }
    }
}
