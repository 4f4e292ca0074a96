using System;
using System.Collections.Generic;
using System.Security.Permissions;
using Sage.Simply;
using Sage.Simply.Common;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Support;

namespace Simply.Domain.Reports.InventoryReports.SerialNumbers
{
    /// <summary>
    /// This is the GenericReportBuilder class for the InvSerialNumbers.
    /// </summary>
    public class InvSerialNumbersReportBuilder : ReportBuilderDrillToReport
    {
        #region Instance properties

        /// <summary>
        /// Report Options
        /// </summary>
        protected InvSerialNumbersOptionsModel SerialNumbersReportOptions
        {
            get
            {
                return OptionsModel as InvSerialNumbersOptionsModel;
            }
        }

        /// <summary>
        /// Overriden to indent subtotal line to match detail line indent.
        /// </summary>
        protected override int DetailIndent
        {
            get
            {
                // This value lines subtotal rows up with the detail rows.
                return 5;
            }
        }

        #endregion

        #region Instance protected methods

        /// <summary>
        /// Build the report title string that will display at the top of the report.
        /// </summary>
        /// <returns>The report title</returns>
        protected override string BuildReportTitle()
        {
            string reportTitle = string.Empty;
            reportTitle = SimplyLanguage.Instance.GetString("NET_Reports", "RPT_INVSNUM");
            string toDsp = SimplyLanguage.Instance.GetString("Misc", "MISCTO");
            DateFormat dateFmt = new DateFormatReport();
            // For example, the title reads "<title>   <start> to <end>", with three spaces before
            // the start date.
            reportTitle += "   " + dateFmt.FormatDate(SerialNumbersReportOptions.DateRange.StartDate)
                + " " + toDsp + " " + dateFmt.FormatDate(SerialNumbersReportOptions.DateRange.EndDate);
            return reportTitle;
        }

        /// <summary>
        /// Implements logic to get the report data from the database and return a raw data that holds the data
        /// to be displayed on the report.
        /// </summary>
        /// <returns>ListData</returns>
        protected override RawData CreateRawData()
        {
            // The data is loaded before the OK check. When no item is selected the list stays
            // empty, because GetReportData skips the load.
            Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList serialData = GetReportData();
            List<object> processedData = new List<object>();

            // Don't process if OK button is not enabled
            if (!OptionsModel.EnableOKButton)
            {
                return new ListData(processedData);
            }

            // Process the data of each serial number
            int progressIndex = 0;
            foreach (InvSerialNumbersRptData data in serialData)
            {
                // Tell user proress of processing the templates
                base.UpdateProgress((++progressIndex) * 1000 / serialData.Count);

                // Process the data
                processedData.Add(ProcessInvtSalesRptData(data));
            }

            // Create the descriptor from all the processed data
            ListData rawData = new ListData(processedData);
            // Sort by serial number, then by record id
            rawData.Sort.Add(new DataSort(new PropertySort("SerialNumber")));

            // Rows for the same serial number are ordered by inventory record ID, which keeps them
            // in a stable order.
            rawData.Sort.Add(new DataSort(new PropertySort("ITRecId")));
            return rawData;
        }

        /// <summary>
        /// Implements logic to process each of the serial number data.
        /// </summary>
        /// <param name="data">the data to process</param>
        /// <returns>the processed data</returns>
        protected object ProcessInvtSalesRptData(InvSerialNumbersRptData data)
        {
            InvSerialNumbersProcessedData processedData = new InvSerialNumbersProcessedData();

            processedData.InventoryId = data.InventId;
            processedData.Date = data.EntDate;
            processedData.PartCode = data.PartCode;
            processedData.Name = data.NameCurrLang;
            // An empty source is replaced with a localized placeholder. A null source is left as
            // it is.
            processedData.Source = data.Source == "" ? SimplyLanguage.Instance.GetString("NET_Reports", "RPT_SNUM_NULLFIELD")
                                                     : data.Source;
            processedData.SerialNumber = data.SerialNum;

            processedData.StatusId = data.Status;
            processedData.Status = SerialNumbersUtil.GetSNumStatus(data.Status);
            // The type text depends on both the journal number and the transfer flag, because
            // journal 14 can be either a transfer or an adjustment.
            processedData.TransactionType = SerialNumbersUtil.GetTransType(data.ITJour, data.TrfLoc);
            processedData.ITJour = data.ITJour;
            processedData.TrfLoc = data.TrfLoc;
            processedData.ITRecId = data.ITRecID;
            processedData.JournalId = data.JourId;
            processedData.SerialNumberId = data.Id;

            processedData.Location = data.LocCode;

            return processedData;
        }

        /// <summary>
        /// Creates a column object for the InvSerialNumbersProcessedData.
        /// </summary>
        /// <param name="col">the serial numbers report column</param>
        /// <returns>the table column with properties set for the serial numbers report.</returns>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn returnCol = null;

            switch (col.ID)
            {
                // Serial numbers column
                case InvSerialNumbersColumns.INVSNUM_SERIALNUM_COL_ID:
                    {
                        returnCol = base.ConvertToTextColumn(col, "SerialNumber");
                        // A repeated serial number is printed only on its first row, which relies
                        // on the serial-number sort.
                        returnCol.SuppressSameValue = true;
                        break;
                    }

                // Status column
                case InvSerialNumbersColumns.INVSNUM_STATUS_COL_ID:
                    {
                        returnCol = base.ConvertToTextColumn(col, "Status");
                        break;
                    }

                // Location column
                case InvSerialNumbersColumns.INVSNUM_LOCATION_COL_ID:
                    {
                        returnCol = base.ConvertToTextColumn(col, "Location");
                        break;
                    }

                // Source Column
                case InvSerialNumbersColumns.INVSNUM_SOURCE_COL_ID:
                    {
                        returnCol = base.ConvertToTextColumn(col, "Source");
                        break;
                    }

                // Transaction type column
                case InvSerialNumbersColumns.INVSNUM_TRNTYPE_COL_ID:
                    {
                        returnCol = base.ConvertToTextColumn(col, "TransactionType");
                        break;
                    }

                // Date column
                case InvSerialNumbersColumns.INVSNUM_DATE_COL_ID:
                    {
                        returnCol = base.ConvertToDateColumn(col, "Date");
                        break;
                    }
            }

            // An unknown column ID returns null.
            return returnCol;
        }

        #endregion

        #region Instance private methods

        /// <summary>
        /// Gets the serial number data.
        /// </summary>
        /// <returns>IBasicList</returns>
        protected Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList GetReportData()
        {
             InvSerialNumbersRptDataList serialData = new InvSerialNumbersRptDataList();

             // When no items are selected, no query runs and an empty list is returned.
             if (SerialNumbersReportOptions.InventorySelect.InventoryList.Count > 0)
             {
                serialData.Load(
                    SerialNumbersReportOptions.InventorySelect.InventoryList,
                    SerialNumbersReportOptions.ReportSortFilter.GetSortCriteria(),
                    SerialNumbersReportOptions.ReportSortFilter.GetFilterCriteria(),
                    SerialNumbersReportOptions.DateRange.StartDate,
                    SerialNumbersReportOptions.DateRange.EndDate);
             }

             return serialData;
        }

        /// <summary>
        /// Creates and initializes the dataviewer descriptor for this report builder.
        /// </summary>
        /// <returns>the initialized descriptor</returns>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            // This assumes the base class returns a TabularDescriptor. Any other type gives null
            // here and fails on the next line.
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;

            // Add the header grouping for part code row.
            descriptor.Groupings = CreateGroups();

            return descriptor;
        }

        /// <summary>
        /// Call this routine to retrieve the drill down info for a specific point on the viewer.
        /// </summary>
        /// <param name="e">Report event args describing the exact point on the viewer drilled to.</param>
        /// <returns>An instance of DrillDownInfo that indicates how to drill to the target.</returns>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Row != -1 && e.Data != null)
            {
                InvSerialNumbersProcessedData sData = e.Data as InvSerialNumbersProcessedData;

                // A click on a group header opens the item, whatever column was clicked.
                if (e.Group != -1)
                {
                    return new DrillDownToInventory(sData.InventoryId);
                }
                else if (e.Column != -1)
                {
                    // Journal 7 opens the purchase entry, 8 the sales entry, and 0 the
                    // serial-numbers window. These numbers match the types in GetTransType.
                    if (sData.ITJour == 7)
                    {
                        return new DrillDownToPurchaseJournal(sData.ITRecId);
                    }
                    else if (sData.ITJour == 8)
                    {
                        return new DrillDownToSalesJournal(sData.ITRecId);
                    }
                    else if (sData.ITJour == 0)
                    {
                        return new DrillDownToSerialNumbersWindow(sData.InventoryId, sData.SerialNumberId);
                    }
                    else if (sData.ITJour == 14 && !sData.TrfLoc)
                    {
                        Simply.Domain.Reports.JourEntriesReports.DrillDownToJourEntriesReports drilldown =
                            new Simply.Domain.Reports.JourEntriesReports.DrillDownToJourEntriesReports(SIMPLY_BOOK_ID.GL, sData.JournalId, sData.JournalId);

                        drilldown.ShowForeign = false;
                        return drilldown;
                    }
                    else if (sData.ITJour == 10)
                    {
                        Simply.Domain.Reports.JourEntriesReports.DrillDownToJourEntriesReports drilldown =
                            new Simply.Domain.Reports.JourEntriesReports.DrillDownToJourEntriesReports(SIMPLY_BOOK_ID.AR, sData.JournalId, sData.JournalId);

                        drilldown.ShowForeign = false;
                        return drilldown;
                    }
                }
            }

            // Other journals, clicks on the first row, and clicks with no data use the base
            // behavior.
            return base.GetDrillDownInfoForArgs(e);
        }

        /// <summary>
        /// Creates the grouping to apply on this report builder's data descriptor.
        /// </summary>
        /// <returns>the coll of groups</returns>
        private System.Collections.Generic.List<DataGrouping> CreateGroups()
        {
            System.Collections.Generic.List<DataGrouping> groups = new List<DataGrouping>(1);
            // Rows are grouped by the InventHeader property, one header per item. The header shows
            // the Item text.
            TabularReportGrouping group = new TabularReportGrouping("InventHeader", "Item", 0);
            group.Style = OptionsModel.CreateTextualStyle(RowType.CompanyNameRow);
            group.RepeatHorizontal = true;
            groups.Add(group);
            return groups;
        }

        /// <summary>
        /// Retrieve the sort value assigned to the inventory key field as a string.
        /// </summary>
        /// <returns>The report sort value as a string.</returns>
        private string GetInventoryKeyField()
        {
            // Any key setting other than 2 uses the item name. Only setting 2 uses the part code.
            if (CompOther.Instance.InvWhichKey != 2)
            {
                return "Name";
            }
            else
            {
                return "PartCode";
            }
        }

        #endregion
    }
}
