/*
 * Builds the inventory synopsis report as at a chosen date, and declares the report-info classes
 * for the as-at and the ordinary synopsis reports. Before handing raw-data creation to its base,
 * the as-at builder gathers item transaction lines for the selected inventory into a lookup keyed
 * by inventory ID. It passes the company's last clear date and the as-at date to that query.
 * SetInvtSynopRptValues adds each matching line's amount and on-hand quantity to a row, then
 * converts the quantity to the reporting unit. The lookup is filled only while base.CreateRawData
 * runs. The report-info classes choose the sort/filter object and which columns are hidden.
 */
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.WebService;
using Simply.Domain.Data;
using Simply.Domain.General;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Reports.InventoryReports.Transactions;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text;


namespace Simply.Domain.Reports.InventoryReports.Synopsis
{
    public class InvtSynopAsAtRptBuilder : InvtSynopRptBuilder
    {
        /// <summary>
        /// key: inventID; Value: list of IT_LINE record contain inventID
        /// </summary>
        private Dictionary<int, List<InvtTransRawData>> m_asAtValueLookup;

        protected override IInvtSynopRptDataList CreateDataList()
        {
            return new InvtSynopAsAtRptDataList();
        }

        protected override RawData CreateRawData()
        {
            // When the options do not enable the OK button, an empty list is returned and no
            // transactions are read.
            if (!OptionsModel.EnableOKButton)
            {
                return new ListData(new List<object>());
            }

            List<IT_JOURTYPES> journalTypes = new List<IT_JOURTYPES>();
            // They are the journal numbers the item transaction records hold: sales and returns,
            // purchases and adjustments, and transfers (item assembly).
            journalTypes.Add(IT_JOURTYPES.SALES);
            journalTypes.Add(IT_JOURTYPES.PURCHASE);
            journalTypes.Add(IT_JOURTYPES.ADJUSTMENT);
            journalTypes.Add(IT_JOURTYPES.IT_ASSMBL_JOURNAL);

            DateTime? lastCloseDate = Company.Instance.ITLstClr;
            DateTime? asAtDate = SynopOptions.RptOnAsAt.ReportAsAtDate.AsAtDate;

            m_asAtValueLookup = InventoryHelper.CreateAsAtTransLookup(SynopOptions.InventorySelect.InventoryList
                , SynopOptions.InvtSelectWithLocUnit, lastCloseDate, asAtDate, journalTypes);
            // The base builds the rows while m_asAtValueLookup is set, so any
            // SetInvtSynopRptValues call it makes during this call sees the lookup.
            RawData rawData = base.CreateRawData();

            //Free memory.
            m_asAtValueLookup = null;
            return rawData;
        }

        protected override void SetInvtSynopRptValues(InvtSynopRptDataBase objData, bool compareLocation)
        {
            InvtSynopAsAtRptData invtSynopData = objData as InvtSynopAsAtRptData;
            // The helper converts stock-unit quantities into the unit chosen in the options, and
            // supplies that unit's name.
            UnitConversionHelperBase helper = InventUnitsSupport.CreateToUnitHelper(invtSynopData, SynopOptions.InvtSelectWithLocUnit.ReportQuantitiesInUnit);

            // This needs to be set after qty has been converted, so that even with unitToUse = 0, we will have the conversion rate.
            invtSynopData.StockUnit = helper.GetUnitName();

            // With no lookup, only the unit conversion is applied; ValAtClr is left as loaded.
            if (m_asAtValueLookup == null || m_asAtValueLookup.Count == 0)
            {
                invtSynopData.QtyAtClr = helper.ConvertFromStockQuantity(invtSynopData.InventId, invtSynopData.QtyAtClr);
                return;
            }

            if (m_asAtValueLookup.ContainsKey(invtSynopData.InventId))
            {
                List<InvtTransRawData> invtTransListForInvtId = m_asAtValueLookup[invtSynopData.InventId];

                foreach (InvtTransRawData rawData in invtTransListForInvtId)
                {
                    // One inventory ID's list can hold lines that do not match this row; SameItem
                    // filters them, with compareLocation passed on.
                    if (InventoryHelper.SameItem(invtSynopData, rawData, compareLocation))
                    {
                        InvtTransReportData itData = new InvtTransReportData();
                        ITRecUtil.ParseITLineInOutData(rawData, itData);
                        // Totals build up in stock units, for example QtyAtClr 10 plus lines of +5
                        // and -3 gives 12 before conversion.
                        invtSynopData.ValAtClr += itData.Amount;
                        invtSynopData.QtyAtClr += itData.QuantityOnHand;
                    }
                }
            }

            // The conversion runs once, on the finished sum, not on each line.
            invtSynopData.QtyAtClr = helper.ConvertFromStockQuantity(invtSynopData.InventId, invtSynopData.QtyAtClr);
        }

        protected override string CostProperty()
        {
            return "Cost";
        }

        /// <summary>
        /// These names tell the base which row properties to read; value and quantity point at the
        /// as-at totals filled above.
        /// </summary>
        protected override string ValueProperty()
        {
            return "ValAtClr";
        }

        protected override string QtyProperty()
        {
            return "QtyAtClr";
        }
    }

    public class InvtSynopAsAtReportInfo : ReportInfoConcreteGeneric<InvtSynopAsAtRptBuilder, InvtSynopReportColumns>
    {
        public InvtSynopAsAtReportInfo(ReportOptionsModel option)
            : base(option, "ExpFiles", "INVSYNASAT_FILE", "Invrep", "INVSYNOP", 
            320, SIMPLY_BOOK_ID.SBINVENTORY) { }

        public override ReportSortFilter CreateReportSortFilter()
        {
                return new InvtSynopAsAtReportSortFilter();
        }

        public override string ReportTitle
        {
            get
            {
                // Appends a localized suffix to the base title; ReportCaption below returns the
                // title without it.
                return base.ReportTitle + " " + SimplyLanguage.Instance.GetString("Vencenag", "VENCENASAT");
            }
        }

        /// <summary>
        /// Summary report caption, used in file export
        /// </summary>
        public override string ReportCaption
        {
            get { return base.ReportTitle; }
        }

        public override void ShowHideColumns()
        {
            ReportColumns cols = ReportColumnsColl[0] as ReportColumns;
            InvtSynopRptOptions options = OptionsModel as InvtSynopRptOptions;
            // Location is hidden according to the inventory selection. Price and margin are always
            // hidden in the as-at report.
            cols.HideColumn(InvtSynopReportColumns.RPTCOL_INVSYN_LOCN, 
                InventoryHelper.HideLocationBasedInvtSelect(options.InvtSelectWithLocUnit));
            cols.HideColumn(InvtSynopReportColumns.RPTCOL_INVSYN_PRICE, true);
            cols.HideColumn(InvtSynopReportColumns.RPTCOL_INVSYN_MARGIN, true);
        }
    }

    /// <summary>
    /// The ordinary synopsis report uses the base builder and hides only the location column, and
    /// only when the selection calls for it.
    /// </summary>
    public class InvtSynopReportInfo : ReportInfoConcreteGeneric<InvtSynopRptBuilder, InvtSynopReportColumns>
    {
        public InvtSynopReportInfo(ReportOptionsModel option) : 
            base(option, "ExpFiles", "ITEMVAL_FILE", "Invrep", "INVSYNOP", 
            267, SIMPLY_BOOK_ID.SBINVENTORY) { }

        public override ReportSortFilter CreateReportSortFilter()
        {
            return new InvtSynopReportSortFilter();
        }
        
        public override void ShowHideColumns()
        {
            (this.ReportColumnsColl[0] as ReportColumns).HideColumn(
                InvtSynopReportColumns.RPTCOL_INVSYN_LOCN
                , InventoryHelper.HideLocationBasedInvtSelect((OptionsModel as InvtSynopRptOptions).InvtSelectWithLocUnit));
        }
    }


}
