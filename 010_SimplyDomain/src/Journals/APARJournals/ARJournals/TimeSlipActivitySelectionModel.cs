/*
 * Backs a dialog that lists the current customer's time slip activities for a date range in a
 * grid. The user can change each line's status, quantity and amount there, and the chosen
 * activities are then written as rows into the sales model's journal lines. The constructor reads
 * the saved sort preference and loads the grid through ReloadTimeSlipLines. That reload runs again
 * whenever the date range or the non-billable filter changes, and it re-marks activities already
 * on the invoice. Column definitions route cell-editable and validating callbacks back into this
 * model, so grid edits change lines in place and set their Adjusted flag. On OK,
 * HandleAddButtonClick saves adjusted time slip lines, can first strip earlier time slip rows, and
 * then SetupTSEntriesOnSales inserts header, consolidated and no-charge rows at a position tracked
 * in static state.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.General;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Journals.ProjectAlloc;
using Simply.Domain.Ledgers;
using Simply.Domain.SalesTax;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using GridColumnInfo = Simply.Domain.Support.GridColumnInfo;
using GridValidEventHandler = Simply.Domain.Utility.GridValidEventHandler;
using SelectColumnInfo = Simply.Domain.Support.SelectColumnInfo;

namespace Simply.Domain.Journals.APARJournals.ARJournals
{
    public class TimeSlipActivitySelectionModel : GenericDialogModel
    {
        /// <summary>
        /// Sales model that owns the journal lines, currency, exchange rate and lookup or adjust
        /// mode this dialog reads and writes; the non-billable filter also lives there.
        /// </summary>
        private SalesModel m_salesModel;
        /// <summary>
        /// Built on first read of TimeSlipsGridInfo, not in the constructor.
        /// </summary>
        private GridViewInfo m_gridViewInfo;
        /// <summary>
        /// Built once in the constructor; each item's id is one of the TS_SORTBY_* values, and
        /// ConsolidateOntoString looks up the current sort here.
        /// </summary>
        private ListItemCollection m_sortList;
        /// <summary>
        /// One of TS_SORTBY_*; it decides both the grid order and how SetupTSEntriesOnSales groups
        /// and merges rows on the invoice.
        /// </summary>
        private int m_selectedSortByField;

        /// <summary>
        /// Order matters here: the sort list must exist before anything reads
        /// ConsolidateOntoString, and m_gridLines must exist before ReloadTimeSlipLines, which
        /// clears and refills it.
        /// </summary>
        public TimeSlipActivitySelectionModel(SalesModel model)
        {
            m_salesModel = model;
            CreateSortByList();
            m_selectedSortByField = UserPreference.Instance.TSActSort;
            // A stored preference of 0 is treated as unset and falls back to sorting by date.
            if (m_selectedSortByField == 0)
            {
                m_selectedSortByField = TS_SORTBY_DATE;
            }
            m_gridLines = new BasicList<TimeSlipActivitySelectionGridLine>();
            // The first load uses the lazy FromDate and ToDate defaults: day 1 of the month before
            // the session date, through the session date itself.
            ReloadTimeSlipLines();

            // Reset after the initial load, so a true value raised by ReselectTimeSlipActivities
            // while constructing does not survive construction.
            ClearSJEntries = false;
        }

        public bool IsLookupMode
        {
            get { return m_salesModel.InvoiceUtility.IsLookupMode; }
        }

        public bool IsAdjustMode
        {
            get { return m_salesModel.InvoiceUtility.IsAdjustMode; }
        }

        public ListItemCollection SortByList
        {
            get { return m_sortList; }
        }

        public GridViewInfo TimeSlipsGridInfo
        {
            get
            {
                // m_gridViewInfo is assigned before FillDefaultGridInfo runs, because that method
                // reads this same property; with the order reversed, each read would create
                // another instance and recurse.
                if (m_gridViewInfo == null)
                {
                    m_gridViewInfo = new GridViewInfo();
                    FillDefaultGridInfo();
                }
                return m_gridViewInfo;
            }
        }

        public bool UpdateButtonVisible
        {
            // Visible only when the sales model already holds time activities, that is, when this
            // dialog is updating an invoice that has time slip rows.
            get { return m_salesModel.HasTimeActivities(); }
        }

        /// <summary>
        /// Set by ReloadTimeSlipLines to whether any grid lines were loaded.
        /// </summary>
        private bool m_addUpdateButtonEnabled;

        public bool AddUpdateButtonEnabled
        {
            // Lookup mode forces the button off, whatever the stored flag says.
            get { return (m_addUpdateButtonEnabled && !IsLookupMode); }
            set
            {
                if (m_addUpdateButtonEnabled != value)
                {
                    // PrePropertySet and PostPropertySet bracket the change; the finally block
                    // makes sure PostPropertySet runs even if the assignment throws.
                    PrePropertySet("AddUpdateButtonEnabled", m_addUpdateButtonEnabled, value);
                    try
                    {
                        m_addUpdateButtonEnabled = value;
                    }
                    finally
                    {
                        PostPropertySet("AddUpdateButtonEnabled", value);
                    }
                }
            }
        }

        public int SelectedSortByField
        {
            get { return m_selectedSortByField; }
            set
            {
                if (m_selectedSortByField != value)
                {
                    PrePropertySet("SelectedSortByField", m_selectedSortByField, value);
                    try
                    {
                        m_selectedSortByField = value;
                        // Only re-sorts the existing lines in place with the comparer for the new
                        // field; nothing is reloaded and the journal is untouched until the user
                        // adds.
                        m_gridLines.Sort(TimeSlipGridLineComparer.CreateTSGridLineComparer(SelectedSortByField));
                    }
                    finally
                    {
                        PostPropertySet("SelectedSortByField", value);
                    }
                }
            }
        }

        /// <summary>
        /// Declared as depending on SelectedSortByField, so its text follows the sort choice.
        /// </summary>
        [DependsOn("SelectedSortByField")]
        public string ConsolidateOntoString
        {
            get
            {
                // The display text of the current sort option is looked up by its id in SortByList
                // and placed into the localized consolidate format string.
                string sortString = ((SortByList.FindById(m_selectedSortByField) as ListItemBase).DisplayString);
                string consolidateFormat = SimplyLanguage.Instance.GetString("TimeSlip", "TS_CONSOLIDATEBY");
                return String.Format(consolidateFormat, sortString);
            }
        }

        private IBasicList m_gridLines;

        public IBasicList TSGridLines
        {
            get { return m_gridLines; }
        }

        private BasicList<DateTime?> m_dateList;

        /// <summary>
        /// Two entries that match the FromDate and ToDate defaults: day 1 of the month before the
        /// session date, and the session date. For a session date in month M, the first entry is
        /// day 1 of month M-1.
        /// </summary>
        public BasicList<DateTime?> DateList {
            get
            {
                if (m_dateList == null) {
                    m_dateList = new BasicList<DateTime?>();
                    // DecreaseMonths(1) then SetDay(1) gives day 1 of the previous month.
                    m_dateList.Add(CompShared.Instance.SessionDate.DecreaseMonths(1).SetDay(1));
                    m_dateList.Add(CompShared.Instance.SessionDate);
                }
                return m_dateList;
            }
        }

        private SimplyDate m_fromDate;

        public SimplyDate FromDate {
            get
            {
                if (m_fromDate == null) {
                    m_fromDate = new SimplyDate(CompShared.Instance.SessionDate.DecreaseMonths(1).SetDay(1));
                }
                return m_fromDate;
            }
            set
            {
                // Compares through the FromDate getter so the lazy default exists before the
                // comparison; the stored value is the Clone result, not the instance passed in.
                if (!FromDate.Equals(value)) {
                    PrePropertySet("FromDate", m_fromDate, value);
                    m_fromDate = value.Clone() as SimplyDate;
                    PostPropertySet("FromDate", m_fromDate);
                    // Reloading rebuilds every grid line from the data source. Unlike
                    // ShowNonBillable, this setter does not offer to save adjustments first.
                    ReloadTimeSlipLines();
                }
            }
        }

        private SimplyDate m_toDate;

        public SimplyDate ToDate {
            get
            {
                if (m_toDate == null) {
                    m_toDate = new SimplyDate(CompShared.Instance.SessionDate);
                }
                return m_toDate;
            }
            set
            {
                // Same pattern as FromDate: compare through the getter, store the Clone result,
                // notify, then rebuild the lines.
                if (!ToDate.Equals(value)) {
                    PrePropertySet("ToDate", m_toDate, value);
                    m_toDate = value.Clone() as SimplyDate;
                    PostPropertySet("ToDate", m_toDate);
                    ReloadTimeSlipLines();
                }
            }
        }

        public bool ShowNonBillable
        {
            // Backed by the sales model rather than this dialog, so the filter value comes from
            // the model each time the dialog is built.
            get { return m_salesModel.ShowNonBillableInTS; }
            set
            {
                if (m_salesModel.ShowNonBillableInTS != value) {
                    PrePropertySet("ShowNonBillable", m_salesModel.ShowNonBillableInTS, value);
                    try
                    {
                        // The model flag changes before the save prompt. The reload in the finally
                        // block then loads with the new filter value.
                        m_salesModel.ShowNonBillableInTS = value;
                        // If any line is adjusted and the user answers Yes, adjustments are
                        // written before the reload discards the current grid lines. Answering No
                        // loses them.
                        if (DataModified() && AlertResult.Yes == SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.None, "Alert", "ALRT_SAVETSCHANGES"))) {
                            SaveTimeSlipAdjustments();
                        }

                    }
                    finally
                    {
                        PostPropertySet("ShowNonBillable", value);
                        // Runs in finally, so the grid is rebuilt even if saving throws.
                        ReloadTimeSlipLines();
                    }
                }
            }
        }

        /// <summary>
        /// Read by IsNewConsolidation. When false, no activity is merged with another, so each
        /// selected activity gets its own journal row.
        /// </summary>
        private bool m_consolidateOntoInvoice;

        public bool ConsolidateOntoInvoice
        {
            get { return m_consolidateOntoInvoice; }
            set { m_consolidateOntoInvoice = value; }
        }

        /// <summary>
        /// Static, so it is shared by every instance of this dialog. It becomes true when an
        /// invoiced line's status is changed or when ReselectTimeSlipActivities cannot match an
        /// activity. While it is true, HasItemSelected treats invoiced lines as selected, and
        /// HandleAddButtonClick removes existing time slip rows before inserting new ones.
        /// </summary>
        private static bool m_clearSJEntries;

        public static bool ClearSJEntries
        {
            get { return m_clearSJEntries; }
            set { m_clearSJEntries = value; }
        }

        /// <summary>
        /// Static journal index where SetupTSEntriesOnSales starts inserting when no order or quote
        /// is loaded. It starts at 0 and changes only through the values ClearTimeSlipEntries
        /// returns.
        /// </summary>
        private static int m_SJInsRecPos;

        /// <summary>
        /// Only ever clears Valid, and only for billable lines whose inventory type is flat fee, so
        /// their quantity stays fixed. Other lines keep whatever Valid the caller supplied.
        /// </summary>
        public void Quantity_Editable(object sender, Simply.Domain.Utility.GridValidEventArgs args)
        {
            TimeSlipActivitySelectionGridLine gridLine = args.SelectedLine as TimeSlipActivitySelectionGridLine;
            if (gridLine.Status == BILLABLE_TIME && gridLine.InventoryType == BILL_FLATFEE) {
                args.Valid = false;
            }
        }

        public void Amount_Editable(object sender, Simply.Domain.Utility.GridValidEventArgs args)
        {
            TimeSlipActivitySelectionGridLine gridLine = args.SelectedLine as TimeSlipActivitySelectionGridLine;
            // Amount is locked for non-billable and no-charge lines and open for every other
            // status.
            if (gridLine.Status == NON_BILLABLE || gridLine.Status == NO_CHARGE) {
                args.Valid = false;
            } else {
                args.Valid = true;
            }
        }

        public void Selected_Editable(object sender, Simply.Domain.Utility.GridValidEventArgs args)
        {
            TimeSlipActivitySelectionGridLine gridLine = args.SelectedLine as TimeSlipActivitySelectionGridLine;
            // Only non-billable lines cannot be ticked; no-charge lines can still be added to the
            // invoice.
            if (gridLine.Status == NON_BILLABLE) {
                args.Valid = false;
            } else {
                args.Valid = true;
            }
        }

        /// <summary>
        /// Returns early only when nothing is selected, some line is adjusted, and the user
        /// declines to save. In every other case adjustments are saved without a further prompt.
        /// Example: one line ticked and two adjusted saves both adjustments and then adds the
        /// ticked line.
        /// </summary>
        public void HandleAddButtonClick()
        {
            if (!HasItemSelected() && DataModified() && AlertResult.No == SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.None, "Alert", "ALRT_SAVETSCHANGES"))) {
                return; // User did not want to save changes.
            }

            // User chose to save the changes or clicked OK instead.
            SaveTimeSlipAdjustments();

            // After an invoiced activity changed, every time slip row is removed from the journal.
            // The insert position is shifted left by the number of removed rows that stood before
            // it.
            if (ClearSJEntries) {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.TimeSlip_ActivitySelection_ReinsertActivity, "TimeSlip", "ALRT_REINSERT_TS"));
                m_SJInsRecPos = ClearTimeSlipEntries(m_SJInsRecPos);
            }

            if (!SetupTSEntriesOnSales(ConsolidateOntoInvoice)) {
                m_SJInsRecPos = ClearTimeSlipEntries(m_SJInsRecPos);
                ClearSJEntries = false;
                return;
            }

            // The date range and sort preference are stored only when both dates are valid.
            // ClearSJEntries is also cleared only here, so invalid dates leave it true for the
            // next attempt.
            if (FromDate.IsValidDate() && ToDate.IsValidDate()) {
                m_salesModel.TSStartDate = FromDate.Date;
                m_salesModel.TSEndDate = ToDate.Date;
                // SaveTimeSlipSortByField is run as the transaction body; it writes the sort id
                // into the user preference.
                SimplySystem.Instance.TransactionManager.DoTransaction(SaveTimeSlipSortByField);
                ClearSJEntries = false;
            }
        }

        public override void OnOKClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The add logic runs first, and the base OK handling follows whatever the add did.
            HandleAddButtonClick();
            base.OnOKClicked(sender, e);
        }

        public override bool EnableOKButton {
            // OK is always enabled, even with no lines loaded or selected.
            get { return true; }
        }

        /// <summary>
        /// A null selection restores the line's original status and places a list item for it back
        /// in the cell, so the comparison below finds no change. A real change on an already
        /// invoiced line raises ClearSJEntries, so Add rebuilds every time slip row.
        /// UpdateGridLineStatus then applies the side effects of the new status.
        /// </summary>
        public void TimeSlipStatus_Validating(object sender, Simply.Domain.Utility.GridValidEventArgs args)
        {
            TimeSlipActivitySelectionGridLine gridLine = args.SelectedLine as TimeSlipActivitySelectionGridLine;
            int originalStatus = gridLine.Status;
            int selectedStatus;

            if (args.CurrentItem == null) {
                gridLine.Status = selectedStatus = originalStatus; //the status will be reset back later, but makes this if statement return false.
                args.CurrentItem = new ListItemBase("", originalStatus); // replace with the original status
            } else {
                selectedStatus = (args.CurrentItem as IListItem).ID;
            }

            if (originalStatus != selectedStatus) {
                if (gridLine.Invoiced) {
                    ClearSJEntries = true;
                }

                gridLine.Status = selectedStatus;
                UpdateGridLineStatus(gridLine);
            }
        }

        #region Private Methods

        /// <summary>
        /// Three options, whose ids are the TS_SORTBY_* values; the constructor uses the date
        /// option when no preference is saved.
        /// </summary>
        private void CreateSortByList()
        {
            m_sortList = new ListItemCollection();
            m_sortList.AddOneItem(new ListItemBase(SimplyLanguage.Instance.GetString("TimeSlip", "SORTBY_DATEACTIVITY"), TS_SORTBY_DATE));
            m_sortList.AddOneItem(new ListItemBase(SimplyLanguage.Instance.GetString("TimeSlip", "SORTBY_EMPLACTIVITY"), TS_SORTBY_EMPLOYEE));
            m_sortList.AddOneItem(new ListItemBase(SimplyLanguage.Instance.GetString("TimeSlip", "SORTBY_ACTIVITY"), TS_SORTBY_ACTIVITY));
        }

        private void FillDefaultGridInfo()
        {
            // Columns are added in this order before SetDefaultDisplayOrder is called. Each
            // DataPropertyName must match a property on TimeSlipActivitySelectionGridLine.
            TimeSlipsGridInfo.ColumnList.Add(CreateDateColumnInfo());
            TimeSlipsGridInfo.ColumnList.Add(CreateItemColumnInfo());
            TimeSlipsGridInfo.ColumnList.Add(CreateQuantityColumnInfo());
            TimeSlipsGridInfo.ColumnList.Add(CreateUnitColumnInfo());
            TimeSlipsGridInfo.ColumnList.Add(CreateDescriptionColumnInfo());
            TimeSlipsGridInfo.ColumnList.Add(CreatePriceColumnInfo());
            TimeSlipsGridInfo.ColumnList.Add(CreateAmountColumnInfo());
            TimeSlipsGridInfo.ColumnList.Add(CreateAddColumnInfo());
            TimeSlipsGridInfo.ColumnList.Add(CreateStatusColumnInfo());
            TimeSlipsGridInfo.ColumnList.Add(CreateEmployeeColumnInfo());
            TimeSlipsGridInfo.ColumnList.Add(CreateTSNumberColumnInfo());
            TimeSlipsGridInfo.SetDefaultDisplayOrder();
        }

        private Simply.Domain.Support.GridColumnInfo CreateDateColumnInfo()
        {
            DateGridColumnInfo columnInfo = new DateGridColumnInfo();
            columnInfo.DataPropertyName = "Date";
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_COL_SNUM_DATE");
            columnInfo.Width = GRID_WIDTH_DATE;
            return columnInfo;
        }

        private Simply.Domain.Support.GridColumnInfo CreateItemColumnInfo()
        {
            TextGridColumnInfo columnInfo = new TextGridColumnInfo();
            columnInfo.DataPropertyName = "Item";
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("Custsale", "CSINVITEM");
            columnInfo.Width = GRID_WIDTH_ITEM;
            return columnInfo;
        }

        private Simply.Domain.Support.GridColumnInfo CreateQuantityColumnInfo()
        {
            DoubleGridColumnInfo columnInfo = new DoubleGridColumnInfo();
            columnInfo.DataPropertyName = "Quantity";
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTQTY");
            columnInfo.Width = GRID_WIDTH_QUANTITY;
            // Four decimals. Editability is decided per row by Quantity_Editable, and accepted
            // values go to the line through Quantity_Validating.
            columnInfo.Decimals = 4;
            columnInfo.CellEditable += Quantity_Editable;
            // CellValidating is assigned, so it replaces any earlier handler, while CellEditable
            // above is subscribed with +=.
            columnInfo.CellValidating = Quantity_Validating;
            return columnInfo;
        }

        private Simply.Domain.Support.GridColumnInfo CreateUnitColumnInfo()
        {
            TextGridColumnInfo columnInfo = new TextGridColumnInfo();
            columnInfo.DataPropertyName = "Unit";
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("Custsale", "CSUNIT");
            columnInfo.Width = GRID_WIDTH_UNIT;
            return columnInfo;
        }

        private Simply.Domain.Support.GridColumnInfo CreateDescriptionColumnInfo()
        {
            TextGridColumnInfo columnInfo = new TextGridColumnInfo();
            columnInfo.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            columnInfo.DataPropertyName = "Description";
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_CHARTOFACCTS_ACCOUNTNAME");
            columnInfo.Width = GRID_WIDTH_DESCRIPTION;
            return columnInfo;
        }

        private Simply.Domain.Support.GridColumnInfo CreatePriceColumnInfo()
        {
            DoubleGridColumnInfo columnInfo = new DoubleGridColumnInfo();
            columnInfo.DataPropertyName = "Price";
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTPRICE");
            columnInfo.Width = GRID_WIDTH_PRICE;
            // Read-only with four decimals; a zero price is shown as zero, not blank.
            columnInfo.Decimals = 4;
            columnInfo.UseGridViewFormat = false;
            columnInfo.ZeroAsBlank = false;
            columnInfo.ReadOnly = true;
            return columnInfo;
        }

        private Simply.Domain.Support.GridColumnInfo CreateAmountColumnInfo()
        {
            MoneyGridColumnInfo columnInfo = new MoneyGridColumnInfo();
            columnInfo.DataPropertyName = "Amount";
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTBILLABLEAMT");
            columnInfo.Width = GRID_WIDTH_AMOUNT;
            // Editability is decided per row by Amount_Editable; an accepted value is pushed into
            // the line by Amount_Validating.
            columnInfo.CellEditable += Amount_Editable;
            columnInfo.CellValidating = Amount_Validating;
            return columnInfo;
        }

        private Simply.Domain.Support.GridColumnInfo CreateAddColumnInfo()
        {
            BooleanGridColumnInfo columnInfo = new BooleanGridColumnInfo();
            // Bound to the line's Selected flag. Selected_Editable keeps non-billable lines from
            // being ticked.
            columnInfo.DataPropertyName = "Selected";
            columnInfo.HeaderText = "bmp";
            columnInfo.Width = GRID_WIDTH_ADD;
            columnInfo.CellEditable += Selected_Editable;
            return columnInfo;
        }

        private Simply.Domain.Support.GridColumnInfo CreateStatusColumnInfo()
        {
            SelectColumnInfo columnInfo = new SelectColumnInfo();
            // Unbound column whose drop-down list is built per row by Status_BuildList. A choice
            // is applied through TimeSlipStatus_Validating.
            columnInfo.UnboundProperty = "Status";
            columnInfo.RecordName = SimplyLanguage.Instance.GetString("Containr", "CNTSTATUS");
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTSTATUS");
            columnInfo.Width = GRID_WIDTH_STATUS;
            columnInfo.BuildList = Status_BuildList;
            columnInfo.CellValidating = TimeSlipStatus_Validating;
            return columnInfo;
        }

        private GridColumnInfo CreateEmployeeColumnInfo()
        {
            TextGridColumnInfo columnInfo = new TextGridColumnInfo();
            columnInfo.DataPropertyName = "EmployeeName";
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("NET_ReportType", "REPORT_EMPLOYEE");
            columnInfo.Width = GRID_WIDTH_EMPLOYEE;
            return columnInfo;
        }

        private GridColumnInfo CreateTSNumberColumnInfo()
        {
            TextGridColumnInfo columnInfo = new TextGridColumnInfo();
            columnInfo.DataPropertyName = "TSNumber";
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTTSLIP");
            columnInfo.Width = GRID_WIDTH_NUMBER;
            return columnInfo;
        }

        /// <summary>
        /// The first entry depends on the line's inventory type: billable time shows the billable
        /// text, flat fee shows the flat-fee text. Both carry the id BILLABLE_TIME, so either
        /// choice sets the status to BILLABLE_TIME. Non-billable and no charge are always appended,
        /// so a line of any other inventory type gets only those two. INVOICED is never offered.
        /// </summary>
        private void Status_BuildList(object sender, Simply.Domain.Utility.GridEventArgs args)
        {
            ListItemCollection listitem = new ListItemCollection();
            TimeSlipActivitySelectionGridLine gridLine = (args.SelectedLine as TimeSlipActivitySelectionGridLine);
            switch (gridLine.InventoryType) {
                case BILLABLE_TIME:
                    listitem.AddOneDataLine(SimplyLanguage.Instance.GetString("Misc", "TBBILLABLE"), TimeSlipActivitySelectionModel.BILLABLE_TIME);
                    break;
                case BILL_FLATFEE:
                    listitem.AddOneDataLine(SimplyLanguage.Instance.GetString("Misc", "TBFLATFEE"), TimeSlipActivitySelectionModel.BILLABLE_TIME);
                    break;
            }
            listitem.AddOneDataLine(SimplyLanguage.Instance.GetString("Misc", "TBNONBILLABLE"), TimeSlipActivitySelectionModel.NON_BILLABLE);
            listitem.AddOneDataLine(SimplyLanguage.Instance.GetString("Misc", "TBNOCHARGE"), TimeSlipActivitySelectionModel.NO_CHARGE);
            args.CurrentItem = listitem;
        }

        private void ReloadTimeSlipLines()
        {
            // Any unsaved grid edits are discarded here; the lines are rebuilt from stored data.
            m_gridLines.Clear();
            TimeSlipActivityDataList tsList = new TimeSlipActivityDataList();

            // Loads activities for this customer, the current date range, the current invoice's
            // record id and the non-billable filter.
            tsList.Load(m_salesModel.APARLedgerID, FromDate.Date, ToDate.Date, m_salesModel.CurrentJournalLookupOption.ITRecordID, ShowNonBillable);
            foreach (TimeSlipActivityData data in tsList) {
                m_gridLines.Add(new TimeSlipActivitySelectionGridLine(data, m_salesModel.APARInvoiceUtil.PreferredLanguage));
            }
            // Sorted with the same comparer the sort setter uses. SetupTSEntriesOnSales relies on
            // lines of one date or employee being adjacent when it starts a new group.
            m_gridLines.Sort(TimeSlipGridLineComparer.CreateTSGridLineComparer(SelectedSortByField));

            //reselect the time slip activities if re-loading when time slips is already selected (changing the sort by matrix combo box)
            if (m_salesModel.HasTimeActivities()) {
                // Activities already recorded on journal rows are marked invoiced and unticked, so
                // they are not added twice.
                ReselectTimeSlipActivities();
            }

            // Add or Update is enabled only when at least one activity was loaded.
            AddUpdateButtonEnabled = (m_gridLines.Count > 0);
        }

        // Gridcolumninfo delegates
        private void Quantity_Validating(object sender, Simply.Domain.Utility.GridValidEventArgs args)
        {
            TimeSlipActivitySelectionGridLine gridLine = args.SelectedLine as TimeSlipActivitySelectionGridLine;
            // CurrentItem is unboxed straight to Double, so the grid must supply a boxed double
            // here, or the cast throws InvalidCastException.
            Double value = (Double)args.CurrentItem;

            gridLine.SetupNewQuantity(value);
        }

        private void Amount_Validating(object sender, Simply.Domain.Utility.GridValidEventArgs args)
        {
            TimeSlipActivitySelectionGridLine gridLine = args.SelectedLine as TimeSlipActivitySelectionGridLine;
            // Same unboxing as Quantity_Validating; SetupNewAmount takes the edited amount.
            double value = (Double)args.CurrentItem;

            gridLine.SetupNewAmount(value);
        }

        /// <summary>
        /// True as soon as any line carries the Adjusted flag that UpdateGridLineStatus and the
        /// grid-line setters raise.
        /// </summary>
        private bool DataModified()
        {
            foreach (TimeSlipActivitySelectionGridLine gridLine in m_gridLines) {
                if (gridLine.Adjusted) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Writes status, time, amount and price changes back to time slip lines not yet tied to an
        /// invoice record. Each such line is locked with a concurrency check, and the method
        /// returns false at the first lock failure, leaving earlier lines saved and later ones
        /// untouched. Adjusted lines already tied to the current invoice record are collected in
        /// the sales model's TSActivityLines instead of being written.
        /// </summary>
        private bool SaveTimeSlipAdjustments()
        {
            int itRecId = m_salesModel.CurrentJournalLookupOption.ITRecordID;
            if (m_salesModel.IsAdjustMode) {
                // In adjust mode the model's list is rebuilt from the current grid state, not
                // appended to.
                m_salesModel.TSActivityLines.Clear();
            }

            foreach (TimeSlipActivitySelectionGridLine gridLine in m_gridLines) {
                if (gridLine.Adjusted && gridLine.ITRecordId == 0) {
                    TimeSlipLine timeSlipLine = new TimeSlipLine(gridLine.TSRecordId, gridLine.TSLineId);
                    timeSlipLine.AuditStamp = gridLine.AuditStamp;
                    // The grid line's audit stamp is set first, so the concurrency check compares
                    // against the version this dialog loaded.
                    if (!timeSlipLine.LockAndCheckConcurrency()) {
                        return false;
                    }

                    timeSlipLine.BillableTime = gridLine.BillableTime;
                    timeSlipLine.BillableAmount = gridLine.Amount.Amount;
                    if (gridLine.InventoryType != BILL_FLATFEE) {
                        // Flat-fee lines keep the edited price. Every other inventory type writes
                        // back the original price, since only time and amount change for them.
                        timeSlipLine.Price = gridLine.OriginalPrice;
                    } else {
                        timeSlipLine.Price = gridLine.Price;
                    }
                    timeSlipLine.InvoicedAmount = 0.0;
                    // OriginalStatus holds the accepted new status, because UpdateGridLineStatus
                    // copies each accepted status into it.
                    timeSlipLine.BillingStatus = (short)gridLine.OriginalStatus;
                    timeSlipLine.Save();

                    TimeSlipTransRecord transRecord = new TimeSlipTransRecord(gridLine.TSRecordId);
                    // The transaction record of the same time slip is locked and saved after its
                    // line. A lock failure here leaves the line already saved.
                    if (!transRecord.Lock()) {
                        return false;
                    }
                    transRecord.Save();
                    gridLine.Adjusted = false;
                    // Taking the new audit stamp lets a later save or reselect match this line
                    // again.
                    gridLine.AuditStamp = timeSlipLine.AuditStamp;

                } else if (gridLine.Adjusted && gridLine.ITRecordId == itRecId) {
                    m_salesModel.TSActivityLines.Add(gridLine);
                }
            }

            return true;
        }

        private bool HasItemSelected()
        {
            foreach (TimeSlipActivitySelectionGridLine gridLine in m_gridLines) {
                // When ClearSJEntries is set, invoiced lines count as selected, because their
                // journal rows are about to be removed and must be rebuilt.
                if (gridLine.Selected || (ClearSJEntries && gridLine.Invoiced)) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Walks the sorted grid lines and turns every selected activity into journal rows inserted
        /// at recPos, which advances by one per insert. Pending rows are kept in two lists:
        /// no-charge activities and all others. For date and employee sorts, a change of key
        /// flushes both lists and starts a new header. Within a list an activity merges into the
        /// first compatible row, otherwise it starts a new row. Rows still pending are flushed
        /// after the loop.
        /// </summary>
        private bool SetupTSEntriesOnSales(bool consolidate)
        {
            BasicList<SalesRow> consolidatedTS = new BasicList<SalesRow>();
            BasicList<SalesRow> noChargedTS = new BasicList<SalesRow>();
            SalesRow lastCreatedRow;
            int recPos;
            bool itemOK = true;
            bool consolidated = false;

            int currencyId = 0;
            // lastDate and empId hold the key of the current group; the first line whose date or
            // employee differs from them opens a new group.
            DateTime? lastDate = new DateTime(1899, 1, 1); //to match the employee or date...?
            int empId = 0;
            currencyId = m_salesModel.CurrencyUsed.ID;

            if (HasItemSelected()) {
                bool gridDistributed = false;

                lastCreatedRow = new SalesRow(m_salesModel.InvoiceUtility);
                if (m_salesModel.IsOrderQuoteLoaded) {
                    // With an order or quote loaded, rows are appended after the existing journal
                    // lines; otherwise insertion starts at the shared static position.
                    recPos = m_salesModel.JournalLines.Count;
                } else {
                    recPos = m_SJInsRecPos;
                }

                // Activity and employee sorts get a single header row giving the FromDate to
                // ToDate range before any activity rows.
                if (SelectedSortByField == TS_SORTBY_ACTIVITY || SelectedSortByField == TS_SORTBY_EMPLOYEE) // we consolidated under Date and Employee no need to add activities in.
                {
                    string headerString = SimplyLanguage.Instance.GetString("TimeSlip", "TSHDR_DATERANGE");
                    lastCreatedRow.Description = String.Format(headerString, FromDate.DateString, ToDate.DateString);

                    lastCreatedRow.TaxCodeID = 1;
                    lastCreatedRow.TaxRevision = m_salesModel.InvoiceUtility.TaxRevision;
                    lastCreatedRow.IsTimeSlipLine = true;

                    m_salesModel.JournalLines.Insert(recPos++, lastCreatedRow);
                }

                for (int i = 0; itemOK && i < m_gridLines.Count; i++) {
                    TimeSlipActivitySelectionGridLine gridLine = m_gridLines[i] as TimeSlipActivitySelectionGridLine;

                    consolidated = false;
                    // Same selection rule as HasItemSelected, so invoiced lines whose rows were
                    // just cleared are inserted again.
                    if (gridLine.Selected || (ClearSJEntries && gridLine.Invoiced)) {
                        int foundInventPosition = -1;
                        // Makes sure the item is in the inventory list cache before GetRecById. If
                        // it is missing, the item is loaded and its list record refreshed.
                        if (!InventListRecMgr.Instance.FindNdxById(gridLine.InventoryId, ref foundInventPosition)) // new SJ line item, which isn't in list.lst, re-load list.lst
                        {
                            Invent inventItem = new Invent(gridLine.InventoryId);
                            inventItem.Load();
                            InventRecallUtil inventRecallUtil = new InventRecallUtil();
                            inventRecallUtil.AddRefreshOneLstRec(inventItem);
                        }

                        ListRec inventRecord = InventListRecMgr.Instance.GetRecById(gridLine.InventoryId);
                        bool inventOK;
                        // For an inactive item the user is asked. If they decline, this activity
                        // is skipped and the loop carries on with the rest.
                        if (inventRecord.Inactive) {
                            inventOK = InventListRecMgr.Instance.AskIndAlertInActive(inventRecord, new SimplyString("Alert", "ALRTNOLOADITEMINACT"));
                        } else {
                            inventOK = true;
                        }


                        if (inventOK) {
                            // Group breaks happen only for employee and date sorts; with the
                            // activity sort every row accumulates until the flush after the loop.
                            // Example, date sort with dates D1, D1, D2: the first line opens a D1
                            // header, the second joins it, and the third flushes the D1 rows, adds
                            // a spacer and opens a D2 header.
                            if ((SelectedSortByField == TS_SORTBY_EMPLOYEE && !(empId == gridLine.EmployeeId))
                                || (SelectedSortByField == TS_SORTBY_DATE && !(lastDate == gridLine.Date))) {
                                // step 1. add all the consolidated TS together
                                if (consolidatedTS.Count > 0) {
                                    foreach (SalesRow row in consolidatedTS) {
                                        SetSalesRowTaxInfo(row, m_salesModel.APARLedgerID);
                                        m_salesModel.JournalLines.Insert(recPos++, row);
                                    }
                                    consolidatedTS.Clear();
                                }
                                // step 2. add all the no charged TS together
                                if (noChargedTS.Count > 0) {
                                    lastCreatedRow = CreateBlankTSSalesRow();
                                    lastCreatedRow.Description = SimplyLanguage.Instance.GetString("Misc", "TBNOCHARGE");
                                    m_salesModel.JournalLines.Insert(recPos++, lastCreatedRow);

                                    foreach (SalesRow row in noChargedTS) {
                                        SetSalesRowTaxInfo(row, m_salesModel.APARLedgerID);
                                        m_salesModel.JournalLines.Insert(recPos++, row);
                                    }
                                    noChargedTS.Clear();
                                }

                                // A blank spacer row is inserted unless the insert position equals
                                // the last existing journal index.
                                if (recPos != m_salesModel.JournalLines.Count - 1) {
                                    lastCreatedRow = CreateBlankTSSalesRow();
                                    m_salesModel.JournalLines.Insert(recPos++, lastCreatedRow);
                                }

                                lastCreatedRow = CreateBlankTSSalesRow();
                                if (SelectedSortByField == TS_SORTBY_EMPLOYEE) {
                                    lastCreatedRow.Description = SimplyLanguage.Instance.GetString("TimeSlip", "TSHDR_EMPL");
                                    lastCreatedRow.Description = string.Format(lastCreatedRow.Description, gridLine.EmployeeName);
                                    // The group key is updated together with the header, so later
                                    // lines with this employee or date join this group.
                                    empId = gridLine.EmployeeId;
                                } else {
                                    String desc = SimplyLanguage.Instance.GetString("TimeSlip", "TSHDR_DATE");
                                    desc = String.Format(desc, new SimplyDate(gridLine.Date).DateString);
                                    lastCreatedRow.Description = desc;
                                    lastDate = gridLine.Date;
                                }
                                m_salesModel.JournalLines.Insert(recPos++, lastCreatedRow);
                            }

                            if (itemOK && !consolidated) {
                                // No-charge activities only merge into no-charge rows and all
                                // others only into billable rows. The first pending row's
                                // allocation list is the reference that UpdateSJLine compares
                                // against.
                                if (gridLine.OriginalStatus == NO_CHARGE) {
                                    BasicList<ProjectAllocLine> flatFeeProjAllocs = new BasicList<ProjectAllocLine>();
                                    if (itemOK && !consolidated && noChargedTS.Count > 0) {
                                        flatFeeProjAllocs = noChargedTS[0].ProjAllocLines as BasicList<ProjectAllocLine>;
                                    }

                                    for (int m = 0; itemOK && !consolidated && m < noChargedTS.Count; m++) {
                                        lastCreatedRow = noChargedTS[m];
                                        // Rows that differ in price, currency, item or group key
                                        // are skipped. The first compatible row takes the
                                        // activity, and setting consolidated ends the search.
                                        if (IsNewConsolidation(lastCreatedRow, gridLine)) {
                                            continue;
                                        }

                                        UpdateSJLine(lastCreatedRow, gridLine, currencyId, flatFeeProjAllocs);
                                        AddTimeSlipEntry(lastCreatedRow.TimeslipEntries, gridLine);
                                        if (!gridDistributed) {
                                            // Raised when any merged activity has project
                                            // distributions, which produces the missing-activities
                                            // alert at the end. Activities that start a new row do
                                            // not raise it.
                                            gridDistributed = gridLine.Distributed;
                                        }
                                        consolidated = true;
                                    }
                                } else {
                                    BasicList<ProjectAllocLine> billableProjAllocs = new BasicList<ProjectAllocLine>();
                                    if (itemOK && !consolidated && consolidatedTS.Count > 0) {
                                        billableProjAllocs = consolidatedTS[0].ProjAllocLines as BasicList<ProjectAllocLine>;
                                    }

                                    for (int n = 0; itemOK && (!consolidated && n < consolidatedTS.Count); n++) {
                                        lastCreatedRow = consolidatedTS[n];
                                        if (IsNewConsolidation(lastCreatedRow, gridLine)) {
                                            continue;
                                        }

                                        UpdateSJLine(lastCreatedRow, gridLine, currencyId, billableProjAllocs);
                                        AddTimeSlipEntry(lastCreatedRow.TimeslipEntries, gridLine);
                                        if (!gridDistributed) {
                                            gridDistributed = gridLine.Distributed;
                                        }
                                        consolidated = true;
                                    }
                                }

                                if (itemOK && !consolidated) {
                                    // No compatible pending row was found, so the activity starts
                                    // a new row that later activities may merge into.
                                    lastCreatedRow = new SalesRow(m_salesModel.InvoiceUtility);
                                    InitializeNewSalesJourLine(lastCreatedRow, gridLine, currencyId);
                                    AddTimeSlipEntry(lastCreatedRow.TimeslipEntries, gridLine);
                                    if (gridLine.OriginalStatus == NO_CHARGE) {
                                        noChargedTS.Add(lastCreatedRow);
                                    } else {
                                        consolidatedTS.Add(lastCreatedRow);
                                    }
                                }
                            }
                        }
                    }
                }

                // The last group's pending rows are flushed in the same order as a group break:
                // billable rows, then a no-charge header and its rows, then a spacer.
                if (itemOK && consolidatedTS.Count > 0) {
                    for (int k = 0; k < consolidatedTS.Count; k++) {
                        SetSalesRowTaxInfo(consolidatedTS[k], m_salesModel.APARLedgerID);
                        m_salesModel.JournalLines.Insert(recPos++, consolidatedTS[k]);
                    }
                    consolidatedTS.Clear();
                }

                if (itemOK && noChargedTS.Count > 0) {
                    lastCreatedRow = CreateBlankTSSalesRow();
                    lastCreatedRow.Description = SimplyLanguage.Instance.GetString("Misc", "TBNOCHARGE");
                    m_salesModel.JournalLines.Insert(recPos++, lastCreatedRow);
                    for (int l = 0; l < noChargedTS.Count; l++) {
                        SetSalesRowTaxInfo(noChargedTS[l], m_salesModel.APARLedgerID);
                        m_salesModel.JournalLines.Insert(recPos++, noChargedTS[l]);
                    }
                    noChargedTS.Clear();
                }

                if (recPos != m_salesModel.JournalLines.Count - 1) {
                    lastCreatedRow = CreateBlankTSSalesRow();
                    m_salesModel.JournalLines.Insert(recPos++, lastCreatedRow);
                }

                if (gridDistributed) {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.TimeSlip_ActivitySelection_MissingActivities, "TimeSlip", "TS_MISSINGACTIVITIES"));
                }
            }

            return itemOK;
        }

        /// <summary>
        /// Uses the invoice's current tax revision and last tax code for the row and resolves the
        /// code id from the cache. Taxes are calculated on the pre-tax line amount. The calculator
        /// updates taxedAmount and the tax amounts through ref arguments, and these become
        /// RealAmount and TaxLineAmount in the invoice currency.
        /// </summary>
        private void SetSalesRowTaxInfo(SalesRow salesRow, int customerId)
        {
            salesRow.TaxRevision = m_salesModel.InvoiceUtility.TaxRevision;
            salesRow.TaxCodeString = m_salesModel.InvoiceUtility.LastTaxCode;
            salesRow.TaxCodeID = TaxInfoCache.Instance.GetTaxCodeId(salesRow.TaxCodeString, salesRow.TaxRevision);

            salesRow.RealAmount = salesRow.LineAmount;
            double taxedAmount = salesRow.RealAmount.Amount;
            double amountLessTax = 0.0;
            double taxAmount = 0.0;
            double taxAmountCad = 0.0;
            salesRow.TaxDetails.LineTaxCalcResult = new SalesTaxCalculator(m_salesModel.APARLedgerID).CalculateTaxes(ref taxedAmount, salesRow.TaxCodeID, salesRow.ItemRecord.ID, salesRow.TaxRevision, Sage.Simply.Domain.Entities.Currencies.Instance.GetCurrencyDec(0), ref amountLessTax, ref taxAmount, ref taxAmountCad);
            salesRow.RealAmount = new Money(taxedAmount, m_salesModel.CurrencyUsed);
            salesRow.TaxLineAmount = new Money(taxAmountCad, m_salesModel.CurrencyUsed);
        }

        /// <summary>
        /// Returns true when the activity must not be merged into this row. With consolidation off,
        /// or a row with no entries yet, it is always true. Otherwise price and currency must
        /// match, and then the sort decides: date needs the same date as the row's first entry and
        /// the same item, employee needs the same employee and item, activity needs only the same
        /// item. Example: activity sort, two slips for the same item at the same price merge even
        /// on different dates.
        /// </summary>
        private bool IsNewConsolidation(SalesRow row, TimeSlipActivitySelectionGridLine gridLine)
        {
            //we don't consolidate under any conditions of SalesRow TimeslipSalesEntries count or the SelectedSortByField
            if (!ConsolidateOntoInvoice) {
                return true;
            }
            if (row.TimeslipEntries.Count > 0) {
                if (row.TSPrice != gridLine.Price || row.TSCurrencyID != gridLine.CurrencyId) {
                    return true;
                }

                TimeslipSalesEntry firstTSEntry = row.TimeslipEntries[0];
                switch (SelectedSortByField) {
                    case TS_SORTBY_DATE:
                        return !firstTSEntry.Date.Equals(gridLine.Date) || row.InventID != gridLine.InventoryId;
                    case TS_SORTBY_EMPLOYEE:
                        return !(firstTSEntry.EmployeeID == gridLine.EmployeeId) || row.InventID != gridLine.InventoryId;
                    case TS_SORTBY_ACTIVITY:
                        return row.InventID != gridLine.InventoryId;
                }
            }

            return true;
        }

        /// <summary>
        /// Adds one activity to an existing row. Quantity grows, backorder shrinks but not below
        /// zero, and TSAmount accumulates in the activity's currency. A same-currency amount is
        /// added directly. A foreign amount is divided by the exchange rate and trimmed to the
        /// activity currency's decimals, so 100 at a rate of 1.25 adds 80. A zero exchange rate
        /// sets the whole line amount to zero.
        /// </summary>
        private void UpdateSJLine(SalesRow row, TimeSlipActivitySelectionGridLine gridLine, int currencyId, BasicList<ProjectAllocLine> allocLines)
        {
            Double value;
            row.Quantity += gridLine.Quantity;
            row.BackOrdered = Math.Max(0, MiscDll.DiscardDecs(row.BackOrdered - gridLine.Quantity, 4));
            row.TSAmount += gridLine.Amount.Amount;
            if (gridLine.CurrencyId == currencyId) {
                value = row.LineAmount.Amount + gridLine.Amount.Amount;
                row.LineAmount = new Money(value, currencyId);
            } else if (m_salesModel.ExchRate != 0.0) {
                value = row.LineAmount.Amount +
                        MiscDll.DiscardDecs(gridLine.Amount.Amount/m_salesModel.ExchRate,
                                            Currencies.Instance.GetCurrencyDec(gridLine.CurrencyId));
                row.LineAmount = new Money(value, currencyId);
            } else {
                row.LineAmount = new Money(0.0, currencyId);
            }
            // RealAmount is reset to the pre-tax amount; SetSalesRowTaxInfo applies tax when the
            // row is flushed.
            row.RealAmount = new Money(row.LineAmount.Amount, currencyId);

            if (row.RealAmount.Amount > 0) {
                // Consolidate the Project Distributions int this TS entry into the SalesJournal entry.
                BasicList<ProjectAllocLine> lineAllocs = GetSalesJourProjAllocFromDB(gridLine, row, currencyId != gridLine.CurrencyId);

                // When this activity's allocations have the same projects and percents as the
                // reference list, amounts are added position by position. Any mismatch clears
                // every allocation on the row.
                if (SalesJourProjAllocsEqual(allocLines, lineAllocs)) {
                    for (int i = 0; i < lineAllocs.Count; ++i) {
                        value = ((row.ProjAllocLines[i] as ProjectAllocLine).Amount.Amount + lineAllocs[i].Amount.Amount);
                        (row.ProjAllocLines[i] as ProjectAllocLine).Amount = new Money(value, row.TSCurrencyID);
                    }
                } else {
                    row.ProjAllocLines.Clear(); // give up!
                }
            }
        }

        /// <summary>
        /// Loads the project allocations of one time slip line within the current date range and
        /// converts them to row allocations. The first invalid project stops the loop; it is not
        /// added, and the allocations after it are dropped, so the result can be partial. Foreign
        /// amounts are divided by the exchange rate and trimmed to home-currency decimals.
        /// </summary>
        private BasicList<ProjectAllocLine> GetSalesJourProjAllocFromDB(TimeSlipActivitySelectionGridLine gridLine, SalesRow row, bool useForeignCurrency)
        {
            bool valid = true;
            BasicList<ProjectAllocLine> lineAllocs = new BasicList<ProjectAllocLine>();
            SalesJournalProjectAllocationsList tsProjAllocsList = new SalesJournalProjectAllocationsList();
            tsProjAllocsList.Load(gridLine.TSRecordId, gridLine.TSLineNumber, FromDate.Date, ToDate.Date);

            foreach (SalesJournalProjectAllocations projAllocData in tsProjAllocsList) {
                if (!valid) {
                    break;
                }

                ProjectAllocLine lineAlloc = new ProjectAllocLine(row);
                lineAlloc.ProjectID = projAllocData.ProjId;

                valid = ProjectLedgerModel.IsProjectValid(lineAlloc.ProjectID);
                if (valid) {
                    if (!useForeignCurrency) {
                        lineAlloc.Amount = new Money(projAllocData.BillAmt, m_salesModel.CurrencyUsed);
                    } else {
                        lineAlloc.Amount = new Money(MiscDll.DiscardDecs(projAllocData.BillAmt / m_salesModel.ExchRate, Currencies.Instance.GetHomeCurrencyDec()), m_salesModel.CurrencyUsed);
                    }
                    lineAlloc.Percent = projAllocData.Percent;
                    lineAllocs.Add(lineAlloc);
                }
            }
            return lineAllocs;
        }

        /// <summary>
        /// Equal only when the counts match and every project in the first list appears in the
        /// second with the same percent; order does not matter. Two empty lists return false,
        /// because match is only set inside the loop, so UpdateSJLine then clears the row's
        /// allocations.
        /// </summary>
        private bool SalesJourProjAllocsEqual(BasicList<ProjectAllocLine> allocLines1, BasicList<ProjectAllocLine> allocLines2)
        {
            if (allocLines1.Count != allocLines2.Count) {
                return false;
            }

            bool match = false;
            for (int i = 0; i < allocLines1.Count; i++) {
                bool projFound = false;
                for (int j = 0; j < allocLines2.Count; j++) {
                    if (allocLines1[i].ProjectID == allocLines2[j].ProjectID) {
                        projFound = true;

                        if (allocLines1[i].Percent != allocLines2[j].Percent) {
                            return false;
                        }
                        match = true;
                        break;
                    }
                }
                if (!projFound) {
                    return false;
                }
            }

            return match;
        }

        /// <summary>
        /// Records which time slip line fed the row, including its audit stamp and ids.
        /// ReselectTimeSlipActivities uses these to re-mark lines, and IsNewConsolidation reads the
        /// first entry's date and employee.
        /// </summary>
        private void AddTimeSlipEntry(BasicList<TimeslipSalesEntry> entryList, TimeSlipActivitySelectionGridLine gridLine)
        {
            TimeslipSalesEntry timeslipSalesEntry = new TimeslipSalesEntry();
            timeslipSalesEntry.TSRecID = gridLine.TSRecordId;
            timeslipSalesEntry.TSLineID = gridLine.TSLineId;
            timeslipSalesEntry.TSLineNumber = gridLine.TSLineNumber;
            // Amount and AmountInv both start as the activity's amount in its own currency.
            timeslipSalesEntry.Amount = timeslipSalesEntry.AmountInv = gridLine.Amount.Amount;
            timeslipSalesEntry.Time = gridLine.BillableTime;
            timeslipSalesEntry.EmployeeID = gridLine.EmployeeId;
            timeslipSalesEntry.Date = gridLine.Date;
            timeslipSalesEntry.AuditStamp = gridLine.AuditStamp;

            entryList.Add(timeslipSalesEntry);
        }

        /// <summary>
        /// Fills a new service row from one activity. The TS fields keep the activity's own
        /// currency, price and amount, while Price and LineAmount are converted to the invoice
        /// currency when the currencies differ. IsDefaultBasePrice is true only when the price is
        /// nonzero and equals the item's stored price for the activity's currency. Project
        /// allocations are loaded only for positive, distributed amounts.
        /// </summary>
        private void InitializeNewSalesJourLine(SalesRow row, TimeSlipActivitySelectionGridLine gridLine, int currencyId)
        {
            row.InventID = gridLine.InventoryId;
            row.UnitType = 1;
            row.IsService = true;
            row.Description = gridLine.Description;
            row.InventNumber = gridLine.Item;
            row.Unit = gridLine.Unit;
            row.UnitRelation = 1.0;
            row.TSCurrencyID = gridLine.CurrencyId;
            row.TSAmount = gridLine.Amount.Amount;
            row.TSPrice = gridLine.Price;

            if (gridLine.CurrencyId == currencyId) {
                row.Price = row.BasePrice = gridLine.Price;
                row.LineAmount = new Money(gridLine.Amount.Amount, currencyId);
            } else if (m_salesModel.ExchRate != 0.0) {
                // Price is trimmed to four decimals and the amount to the invoice currency's
                // decimals, after dividing each by the exchange rate.
                row.Price = row.BasePrice = MiscDll.DiscardDecs(gridLine.Price/m_salesModel.ExchRate, 4);
                row.LineAmount = new Money(MiscDll.DiscardDecs((gridLine.Amount.Amount/m_salesModel.ExchRate), Currencies.Instance.GetCurrencyDec(currencyId)), currencyId);
            } else {
                row.BasePrice = row.BasePrice = 0.0;
                row.LineAmount = new Money(0.0, currencyId);
            }

            row.DiscPercent = 0;
            InvPrice invPrice = new InvPrice();
            invPrice.Load(gridLine.InventoryId, gridLine.CurrencyId, 0); //load the base price
            if (row.Price != 0 && row.Price == invPrice.Price) {
                row.IsDefaultBasePrice = true;
            } else {
                row.IsDefaultBasePrice = false;
            }
            row.IsDefaultUnitPrice = true;

            row.Quantity = gridLine.Quantity;
            row.AccountNum = VersionFactoryDomainData.Instance.CreateAccountNum(gridLine.Inventory.AcNRev);
            row.IsTimeSlipLine = true;
            // Cleared so the caller's AddTimeSlipEntry call leaves exactly one entry on the new
            // row.
            row.TimeslipEntries.Clear();
            row.ItemRecord = gridLine.Inventory;

            if (row.LineAmount.Amount > 0 && gridLine.Distributed) {
                row.ProjAllocLines = GetSalesJourProjAllocFromDB(gridLine, row, currencyId != gridLine.CurrencyId);
            }
        }

        /// <summary>
        /// Removes every journal row flagged IsTimeSlipLine, including headers and spacers, and
        /// returns the insert position shifted for removed rows before it. The index advances only
        /// past kept rows, since RemoveAt shifts the next row into place. Example: position 5 with
        /// flagged rows at 1 and 7 returns 4.
        /// </summary>
        private int ClearTimeSlipEntries(int insertPos)
        {
            for (int index = 0; index < m_salesModel.JournalLines.Count; ) {
                if ((m_salesModel.JournalLines[index] as SalesRow).IsTimeSlipLine) {
                    if (index < insertPos) {
                        insertPos -= 1;
                    }
                    m_salesModel.JournalLines.RemoveAt(index);
                } else {
                    index += 1;
                }
            }

            return insertPos;
        }

        //ReselectTimeSlipActivities will check for the activities in the sales journal line items and re-select them if necessary
        private void ReselectTimeSlipActivities()
        {
            bool activitiesMissing = false;
            foreach (SalesRow salesLine in m_salesModel.JournalLines) {
                if (salesLine.IsTimeSlipLine && salesLine.TimeslipEntries.Count > 0) {
                    //check each time slip activity stored on the sales journal line and then find the matching time slip grid line (to refresh status's)
                    foreach (TimeslipSalesEntry timeSlipActivity in salesLine.TimeslipEntries) {
                        bool activityFound = false;
                        TimeSlipActivitySelectionGridLine timeSlipGridLine;

                        //loop through all the grid lines (all activites)
                        foreach (Object obj in this.TSGridLines) {
                            //find the TS that was stored on the sales journal line, so we can select it and change the status (done in the cs page) to grey it out
                            timeSlipGridLine = (obj as TimeSlipActivitySelectionGridLine);
                            if (timeSlipActivity.AuditStamp.Equals(timeSlipGridLine.AuditStamp)
                                && timeSlipActivity.TSRecID == timeSlipGridLine.TSRecordId
                                && timeSlipActivity.TSLineID == timeSlipGridLine.TSLineId) {

                                activityFound = true;
                                timeSlipGridLine.Selected = false;
                                timeSlipGridLine.Status = TimeSlipActivitySelectionModel.INVOICED;
                                timeSlipGridLine.Invoiced = true;
                                break;
                            }
                        }

                        //the sales journal line had a time slip activity (and was consolidated) but it has been edited since.  time to start over!
                        if (!activityFound) {
                            // The time slip used to load does not exist, or it may have been changed since it was loaded.
                            activitiesMissing = true;
                        }
                    }
                }
            }

            if (activitiesMissing) {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.TimeSlip_ActivitySelection_MissingActivities, "TimeSlip", "TS_MISSINGACTIVITIES"));
                ClearSJEntries = true;
            }
        }

        /// <summary>
        /// Header and spacer rows carry the time slip flag, so ClearTimeSlipEntries removes them
        /// along with the activity rows.
        /// </summary>
        private SalesRow CreateBlankTSSalesRow()
        {
            SalesRow row = new SalesRow(m_salesModel.InvoiceUtility);
            row.TaxCodeID = 1;
            row.TaxRevision = m_salesModel.InvoiceUtility.TaxRevision;
            row.IsTimeSlipLine = true;
            return row;
        }

        /// <summary>
        /// Applies the side effects of a status just chosen in the grid. Accepted changes are
        /// committed by copying Status into OriginalStatus, which SaveTimeSlipAdjustments later
        /// writes.
        /// </summary>
        private void UpdateGridLineStatus(TimeSlipActivitySelectionGridLine gridLine)
        {
            switch (gridLine.Status) {
                case TimeSlipActivitySelectionModel.INVOICED:
                    // Invoiced lines are only re-ticked; nothing is marked adjusted.
                    gridLine.Selected = true;
                    return;
                case TimeSlipActivitySelectionModel.NO_CHARGE:
                case TimeSlipActivitySelectionModel.NON_BILLABLE:
                    gridLine.Selected = false;
                    gridLine.Adjusted = true;
                    gridLine.OriginalStatus = gridLine.Status;
                    // Non-billable and no-charge lines drop to zero price and zero amount in the
                    // invoice currency.
                    gridLine.Amount = new Money(0.0, m_salesModel.CurrencyUsed);
                    gridLine.Price = 0.0;
                    return;
                case TimeSlipActivitySelectionModel.BILLABLE_TIME:
                    gridLine.Selected = false;
                    // Internal services, and lines that cannot be charged, cannot become billable,
                    // so the status reverts and nothing is adjusted.
                    if (gridLine.Inventory.InternalServ || (!gridLine.CanCharge)) {
                        gridLine.Status = gridLine.OriginalStatus;
                        return;
                    }
                    gridLine.Adjusted = true;
                    if (gridLine.InventoryType == TimeSlipActivitySelectionModel.BILL_FLATFEE) {
                        gridLine.Quantity = gridLine.FlatFeeQuantity;
                    }
                    // Coming back from no charge or non-billable, the price is restored and the
                    // amount recomputed from price times quantity, trimmed to the line currency's
                    // decimals. Example: price 50 and quantity 1.5 give 75.
                    if (gridLine.OriginalStatus == TimeSlipActivitySelectionModel.NO_CHARGE || gridLine.OriginalStatus == TimeSlipActivitySelectionModel.NON_BILLABLE) {
                        gridLine.Price = gridLine.OriginalPrice;
                        gridLine.Amount = new Money(
                            MiscDll.DiscardDecs(gridLine.Price*gridLine.Quantity,
                                                Currencies.Instance.GetCurrencyDec(gridLine.CurrencyId)),
                            gridLine.CurrencyId);
                    }
                    gridLine.OriginalStatus = gridLine.Status;
                    return;
                default:
                    // Any other status value reverts to the last committed status.
                    gridLine.Status = gridLine.OriginalStatus;
                    return;
            }
        }

        /// <summary>
        /// Transaction body for HandleAddButtonClick; it always reports success.
        /// </summary>
        private bool SaveTimeSlipSortByField()
        {
            UserPreference.Instance.TSActSort = (short)m_selectedSortByField;
            return true;
        }

        #region Private Classes

        /// <summary>
        /// Maps a sort id to a comparer; any id other than date or employee falls back to activity.
        /// Date and employee comparers order by their own key and defer ties to the activity
        /// comparison, item then time slip number. The factory creates every comparer ascending.
        /// </summary>
        private abstract class TimeSlipGridLineComparer : ComparerBase
        {
            protected TimeSlipGridLineComparer(bool descending) : base(descending) { }

            public static TimeSlipGridLineComparer CreateTSGridLineComparer(int sortById)
            {
                switch (sortById) {
                    case TS_SORTBY_DATE:
                        return new DateComparer(false);
                    case TS_SORTBY_EMPLOYEE:
                        return new EmployeeComparer(false);
                    case TS_SORTBY_ACTIVITY:
                    default:
                        return new ActivityComparer(false);
                }
            }

            protected override int CompareInAscending(object x, object y)
            {
                // Direct casts, so a list holding any other object type throws
                // InvalidCastException while sorting.
                TimeSlipActivitySelectionGridLine firstTS = (TimeSlipActivitySelectionGridLine)x;
                TimeSlipActivitySelectionGridLine secondTS = (TimeSlipActivitySelectionGridLine)y;
                return CompareTimeSlipGridLines(firstTS, secondTS);
            }

            protected abstract int CompareTimeSlipGridLines(TimeSlipActivitySelectionGridLine first,
                                                            TimeSlipActivitySelectionGridLine second);
        }

        private class DateComparer : ActivityComparer
        {
            public DateComparer(bool descending) : base(descending) { }

            protected override int CompareTimeSlipGridLines(TimeSlipActivitySelectionGridLine first, TimeSlipActivitySelectionGridLine second)
            {
                int result;
                if (first.Date < second.Date) {
                    result = -1;
                } else if (first.Date > second.Date) {
                    result = 1;
                } else {
                    // Ties are returned straight from the activity comparison, which applies
                    // Descending itself, so the flag is not applied twice.
                    return base.CompareTimeSlipGridLines(first, second);
                }

                return Descending ? -1*result : result;
            }
        }

        private class EmployeeComparer : ActivityComparer
        {
            public EmployeeComparer(bool descending) : base(descending) { }

            protected override int CompareTimeSlipGridLines(TimeSlipActivitySelectionGridLine first, TimeSlipActivitySelectionGridLine second)
            {
                // String.CompareTo orders names by the current culture's rules.
                int result = first.EmployeeName.CompareTo(second.EmployeeName);
                if (result == 0) {
                    return base.CompareTimeSlipGridLines(first, second);
                }

                return Descending ? -1*result : result;
            }
        }

        private class ActivityComparer : TimeSlipGridLineComparer
        {
            public ActivityComparer(bool descending) : base(descending) { }

            protected override int CompareTimeSlipGridLines(TimeSlipActivitySelectionGridLine first, TimeSlipActivitySelectionGridLine second)
            {
                // Item first, then time slip number, both as plain CompareTo results.
                int result = first.Item.CompareTo(second.Item);
                if (result == 0) {
                    result = first.TSNumber.CompareTo(second.TSNumber);
                }

                return Descending ? -1*result : result;
            }
        }
        #endregion
        #endregion

        //constants
        private const int GRID_WIDTH_DATE = 71;
        /// <summary>
        /// Column widths used by the Create*ColumnInfo methods.
        /// </summary>
        private const int GRID_WIDTH_ITEM = 60;
        private const int GRID_WIDTH_QUANTITY = 60;
        private const int GRID_WIDTH_UNIT = 60;
        private const int GRID_WIDTH_DESCRIPTION = 90;
        private const int GRID_WIDTH_PRICE = 60;
        private const int GRID_WIDTH_AMOUNT = 70;
        private const int GRID_WIDTH_ADD = 25;
        private const int GRID_WIDTH_STATUS = 72;
        private const int GRID_WIDTH_EMPLOYEE = 120;
        private const int GRID_WIDTH_NUMBER = 60;

        /// <summary>
        /// Sort ids shared by the sort list items, the comparer factory and the stored user
        /// preference.
        /// </summary>
        private const int TS_SORTBY_DATE = 1;
        private const int TS_SORTBY_EMPLOYEE = 2;
        private const int TS_SORTBY_ACTIVITY = 3;
        /// <summary>
        /// BILLABLE_TIME and BILL_FLATFEE are compared with InventoryType, and BILLABLE_TIME also
        /// with Status. NON_BILLABLE, NO_CHARGE and INVOICED are compared only with Status, so
        /// NON_BILLABLE sharing its value with BILL_FLATFEE causes no clash.
        /// </summary>
        public const int BILLABLE_TIME = 0;
        public const int BILL_FLATFEE = 1;
        private const int NON_BILLABLE = 1;
        private const int NO_CHARGE = 2;
        private const int INVOICED = 4;
    }
}
