/*
 * Backs a dialog for picking serial numbers for one invoice row, layered on the select model that
 * opens it. The constructor passes the row to the base, keeps the opener as SelectSerialNumModel,
 * then creates a SelectedSerialNumberInvoiceUtil, clears the grid lines and builds the sort list.
 * InitDataGridLines fills the grid from the util's lot list, and InitSerialNumCounter takes its
 * required count from the opener's counters. Checkbox clicks adjust the entered and
 * available-for-creation counters. OK runs the util's validation, which rejects duplicates and
 * saves non-blank lines into lots, and only then copies the data back to the select dialog.
 */
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Support.SerialNumbers {
using System;
using System.Collections.Generic;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;

using Simply.Domain.Utility;
using Simply.Domain.Journals.APARJournals;

/// <summary>
/// Defines the unique features for assigning serial numbers window
/// </summary>
public class SelectedSerialNumberModel : SelectSerialNumberModel
{
    /// <summary>
    /// Default pixel widths for the three grid columns, used when the columns are built and again
    /// by RestoreDataGridWindow.
    /// </summary>
    private const int DEFAULT_COLUMN_LENGTH_SELECT = 30;
    private const int DEFAULT_COLUMN_LENGTH_SERIALNUMBER = 380;
    private const int DEFAULT_COLUMN_LENGTH_AVAILABLEDATE = 100;

    /// <summary>
    /// Hold number of serial numbers available for creation
    /// </summary>
    private int m_numAvailForCreation;
    /// <summary>
    /// The opening model when it is a SelectSerialNumberModel, otherwise null; InitSerialNumCounter
    /// reads its required and entered counts.
    /// </summary>
    private SelectSerialNumberModel m_selectSerialNumModel;
    /// <summary>
    /// Set by InitDataGridLines to true when any populated line has a blank serial number.
    /// </summary>
    private bool m_hideCtrlsByAnyEmptySerialNums;
    private string m_findItem = string.Empty;

    /// <summary>
    /// Constructor of the model
    /// </summary>
    /// <param name="model">corresponding model that opens the window</param>
    public SelectedSerialNumberModel(SerialNumberModelBase model) : base(model.InvoiceRow)
    {
        m_selectSerialNumModel = model as SelectSerialNumberModel;

        Initialize(m_selectSerialNumModel);
    }

    #region Properties

    public string FindItem
    {
        get
        {
            return m_findItem;
        }
        set
        {
            // Notifications fire only on a real change, and PostPropertySet sits in finally so it
            // is always paired with the PrePropertySet call.
            if (FindItem != value)
            {
                PrePropertySet("FindItem", FindItem, value);
                try
                {
                    m_findItem = value;
                }
                finally
                {
                    PostPropertySet("FindItem", value);
                }
            }
        }
    }

    /// <summary>
    /// Control the number of serial numbers can be available, should be less than required
    /// </summary>
    public int NumberAvailForCreation
    {
        get
        {
            return m_numAvailForCreation;
        }
        set
        {
            // Same change-only pattern as FindItem; Select_Clicked moves this value up and down by
            // one.
            if (NumberAvailForCreation != value)
            {
                PrePropertySet("NumberAvailForCreation", NumberAvailForCreation, value);
                try
                {
                    m_numAvailForCreation = value;
                }
                finally
                {
                    PostPropertySet("NumberAvailForCreation", value);
                }
            }
        }
    }

    /// <summary>
    /// Decides if any serial number is available for creation
    /// </summary>
    [Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes.DependsOn("NumberAvailForCreation")]
    public bool AnySerialNumberAvailable
    {
        get
        {
            // True only for a positive count, so zero or a negative value both read as nothing
            // available.
            return (NumberAvailForCreation > 0);
        }
    }

    public bool HideControlsByAnyEmptySerialNums
    {
        get
        {
            return m_hideCtrlsByAnyEmptySerialNums;
        }
        set
        {
            m_hideCtrlsByAnyEmptySerialNums = value;
        }
    }

    public SelectSerialNumberModel SelectSerialNumModel
    {
        get
        {
            return m_selectSerialNumModel;
        }
        set
        {
            m_selectSerialNumModel = value;
        }
    }
    #endregion Properties

    #region Overridden Methods

    public override void OnOKClicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
        // Returning false leaves the dialog open through e.Cancel. The util rejects duplicates
        // first; otherwise it strips trailing blanks and regroups non-blank lines into lots before
        // the data is handed back.
        if (!SerialNumInvoiceUtil.ValidSerialNumbers())
        {
            e.Cancel = true;
            return;
        }

        // save data to the lot, and back into the list
        (SerialNumInvoiceUtil as SelectedSerialNumberInvoiceUtil).AddDataToSelectDialog();
    }

    public override void OnCancelClicked()
    {
    }

    /// <summary>
    /// Get dialog title 
    /// </summary>
    /// <returns></returns>
    public override string GetDialogTitle()
    {
        // The localized caption is a format string filled with the item's part code and its name
        // in the current language.
        string titleString = SimplyLanguage.Instance.GetString("SerialNumber", "ASSANDSELECT_SNUM_WINCAPTION");
        titleString = string.Format(titleString, InvoiceRow.ItemRecord.PartCode, InvoiceRow.ItemRecord.NameInCurrentLang);
        return titleString;
    }

    /// <summary>
    /// Get dialog sort string collection
    /// </summary>
    /// <returns></returns>
    public SortableListItems GetInitSortListItems()
    {
        // Points the sort list at the current grid lines first, because InitDataGridLines replaces
        // that list object.
        SortByList.ListToSort = SerialNumListDataLines;
        return SortByList;
    }

    /// <summary>
    /// Initialize serial number counters
    /// </summary>
    public override void InitSerialNumCounter()
    {
        // The dialog only needs what the opener still lacks: 5 required with 2 entered leaves 3
        // required here.
        NumberRequired = SelectSerialNumModel.NumberRequired -  SelectSerialNumModel.NumberEntered;
        UpdateNumberEntered(0);
        NumberAvailForCreation = 0;
    }

    /// <summary>
    /// Find serial number in the grid by the serial number string in FindItem
    /// </summary>
    /// <returns>Return the line number of serial number. -1 if serial number is not found.</returns>
    public int FindSerialNumberInGridBySerialNumber()
    {
        string searchString = FindItem.ToUpper();
        return FindSerialNumberInGridBySerialNumber(searchString);
    }

    /// <summary>
    /// Find serial number in the grid by the serial number
    /// </summary>
    /// <param name="searchString">Serial number string to be searched</param>
    /// <returns>Return the line number of serial number. -1 if serial number is not found.</returns>
    public int FindSerialNumberInGridBySerialNumber(string searchString)
    {
        // Both sides are uppercased, so the match is a case-insensitive substring test. The first
        // line whose serial contains the text wins: searching "ab" when the third row holds
        // "XAB12" returns 3. An empty search string matches the first row.
        string searchSerialNumString = searchString.ToUpper();
        // Starts at 0 so that after the final increment a match on the first row returns 1 and a
        // match on the n-th row returns n.
        int lineNum = 0;
        bool serialNumberFound = false;
        foreach (SerialNumberLineGridData line in SerialNumListDataLines)
        {
            string serialNumString = line.SerialNumLine.SerialNumberData.SerialNum.ToUpper();
            if (serialNumString.IndexOf(searchSerialNumString) >= 0)
            {
                serialNumberFound = true;
                break;
            }
            else
            {
                lineNum++;
            }
        }

        if (serialNumberFound)
        {
            // line number in the grid is not 0 based, add one to make it consistent with the grid
            return ++lineNum;
        }
        else
        {
            // Returned when no line contains the text, including when the grid is empty.
            return -1;
        }
    }

    /// <summary>
    /// Method that creates a new line for serial number
    /// </summary>
    /// <returns>Created SerialNumberLineGridData object</returns>
    public override SerialNumberLineGridData CreateSerialNumberGridLine()
    {
        return new SelectedDlgSerialNumberLineGridData(new SerialNumberLine(), this);
    }
  
    public override bool FillDataGridWithSerialNumberList(System.Collections.Generic.List<string> serialNumStringList, int quantityCheck)
    {
        // The extra assignment runs only when the base fill succeeds.
        if (!base.FillDataGridWithSerialNumberList(serialNumStringList, quantityCheck))
        {
            return false;
        }

        // now save serial numbers in correct file, and image edits/backups
        int index = 0;
        int count = SerialNumListDataLines.Count;
        foreach (string serialNum in serialNumStringList)
        {
            while (index < count)
            {
                SerialNumberLineGridData gridData = SerialNumListDataLines[index] as SerialNumberLineGridData;
                if (gridData == null)
                {
                    // A line of another type ends the scan for this string, and for every later
                    // string, because the index does not advance.
                    break;
                }

                if ((gridData.SerialNumLine.SerialNumberData.SerialNum.Length == 0) && (gridData.IsSelected))
                {
                    gridData.SerialNumLine.IsNewAssigned = true;
                    gridData.SerialNumLine.SerialNumberData.SerialNum = serialNum;
                    
                    break;
                }

                index++;
            }
        }

        return true;
    }

    public override void InitDataGridLines()
    {
        bool hideControl;
        // The util builds one line per serial number in each lot of its LotList. The out flag is
        // true if any of those serials is blank.
        SerialNumListDataLines = SerialNumInvoiceUtil.PopulateSerialNumber(out hideControl);
        HideControlsByAnyEmptySerialNums = hideControl;
    }

    public void RestoreDataGridWindow()
    {
        // Assumes indexes 0, 1 and 2 are the select, serial number and date columns, in the order
        // FillDefaultGridInfo adds them.
        DataGridViewInfo.SetDefaultDisplayOrder();

        DataGridViewInfo.ColumnList[0].Width = DEFAULT_COLUMN_LENGTH_SELECT;
        DataGridViewInfo.ColumnList[1].Width = DEFAULT_COLUMN_LENGTH_SERIALNUMBER;
        DataGridViewInfo.ColumnList[2].Width = DEFAULT_COLUMN_LENGTH_AVAILABLEDATE;
    }
    #endregion

    protected override int DefaultSortType
    {
        get
        {
            // The default sort matches the first entry added in CreateSortTypeList.
            return (int) Modes.SORT_BY_SELECTEDBUTNOTASSIGNED;
        }
    }

    /// <summary>
    /// Initialize model
    /// </summary>
    protected override void Initialize()
    {
    }

    protected virtual void Initialize(SerialNumberModelBase selectModel)
    {
        // The util's constructor gives this model type a SelectedSerialNumberValidator, and the
        // util must exist before the grid is populated through it.
        SerialNumInvoiceUtil = CreateSerialNumberInvoiceUtil();
        SerialNumPrefix = string.Empty;

        // The grid lines are cleared before SortByList wraps them, so the sort list starts empty.
        SerialNumListDataLines.Clear();
        SortByList = new SortableListItems(SerialNumListDataLines);

        CreateSortTypeList();
    }

    protected override Simply.Domain.Support.SerialNumbers.SerialNumberInvoiceUtil CreateSerialNumberInvoiceUtil()
    {
        return new SelectedSerialNumberInvoiceUtil(this);
    }

    protected override void CreateSortTypeList()
    {

        // Clearing first keeps repeated calls from adding duplicate sort entries.
        SortByList.ListCollection.Clear();

        SortByList.AddOneDataLine(SimplyLanguage.Instance.GetString("Containr", "CNT_SNUM_SEL_NOTASS"),
                                      (int)Modes.SORT_BY_SELECTEDBUTNOTASSIGNED,
                                      new CompareBySelectedButNotAssigned(SortByList.Descending));
        SortByList.AddOneDataLine(SimplyLanguage.Instance.GetString("Containr", "CNT_SERIALNUMBER"),
                                      (int)Modes.SORT_BY_SERIALNUMSTRING,
                                      new CompareBySerialNumberString(SortByList.Descending));
        SortByList.AddOneDataLine(SimplyLanguage.Instance.GetString("Containr", "CNT_SNUM_SELECT"),
                                      (int)Modes.SORT_BY_ISSELECTED,
                                      new CompareByCheck(SortByList.Descending));
        SortByList.AddOneDataLine(SimplyLanguage.Instance.GetString("Containr", "CNT_AVAILABLE_SINCE"),
                                      (int)Modes.SORT_BY_DATE,
                                      new CompareByDate(SortByList.Descending));

        // After the four entries are added, sorting is reset to the default type in ascending
        // order.
        SortByList.SortingType = DefaultSortType;
        SortByList.Descending = false;
    }

    /// <summary>
    /// Fill the default grid view information
    /// </summary>
    protected override void FillDefaultGridInfo()
    {
        // The order of these adds fixes the ColumnList indexes that RestoreDataGridWindow relies
        // on.
        DataGridViewInfo.ColumnList.Add(CreateSelectColumnInfo());
        DataGridViewInfo.ColumnList.Add(CreateSerialNumberColumnInfo());
        DataGridViewInfo.ColumnList.Add(CreateAvailableDateColumnInfo());

        DataGridViewInfo.SetDefaultDisplayOrder();
    }

    #region Column and Cell initializations

    private GridColumnInfo CreateSelectColumnInfo()
    {
        BooleanImageHeaderGridColumnInfo column = new BooleanImageHeaderGridColumnInfo();

        column.DataPropertyName = "IsSelected";
        column.Width = DEFAULT_COLUMN_LENGTH_SELECT;
        column.ReadOnly = false;
        // The checkbox column keeps its fixed width because the user cannot resize it.
        column.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        column.HeaderImageFileName = "CheckSNum.bmp";
        column.HeaderImageTransparent = true;
        column.CellClicked += new GridEventHandler(Select_Clicked);

        return column;
    }

    private GridColumnInfo CreateSerialNumberColumnInfo()
    {
        TextGridColumnInfo column = new TextGridColumnInfo();
        column.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNT_SERIALNUMBER");
        column.DataPropertyName = "SerialNumberString";
        column.Width = DEFAULT_COLUMN_LENGTH_SERIALNUMBER;

        // Typed serials are capped at the same maximum length the generator uses.
        column.MaxLength = (short)SerialNumberCreator.MaxSerialNumberLength();

        column.ReadOnly = false;
        // Whether a cell can be edited is decided row by row in SerialNumber_Editable.
        column.CellEditable += new GridValidEventHandler(SerialNumber_Editable);
        column.CellValidating += new GridValidEventHandler(SerialNumber_Validating);

        return column;
    }

    private GridColumnInfo CreateAvailableDateColumnInfo()
    {
        DateGridColumnInfo column = new DateGridColumnInfo();
        column.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNT_AVAILABLE_SINCE");
        column.DataPropertyName = "AvailableSinceDate";
        // The available-since date is shown for information only and cannot be edited.
        column.ReadOnly = true;
        column.Width = DEFAULT_COLUMN_LENGTH_AVAILABLEDATE;
        return column;
    }
    #endregion

    #region Private Events

    /// <summary>
    /// Method that is called when user changes the check mark in the grid
    /// </summary>
    private void Select_Clicked(object sender, GridEventArgs args)
    {
        SerialNumberLineGridData gridData = args.SelectedLine as SerialNumberLineGridData;
        if (gridData == null)
        {
            return;
        }

        // CurrentItem holds the new check state after the click.
        bool isSelected = (bool)args.CurrentItem;
        if (isSelected)
        {
            // Checking a line flagged IsNewAssigned also raises the count available for creation,
            // and every check adds one entered.
            if (gridData.SerialNumLine.IsNewAssigned)
            {
                NumberAvailForCreation++;
            }

            UpdateNumberEntered(1);
        }
        else
        {
            // Unchecking a blank new-assigned line lowers the creation count. Unchecking a
            // new-assigned line that already holds a value clears its serial instead. Every
            // uncheck removes one entered.
            if (gridData.SerialNumLine.SerialNumberData.SerialNum.Length == 0)
            {
                if (gridData.SerialNumLine.IsNewAssigned)
                {
                    NumberAvailForCreation--;
                }
            }
            else 
            {
                if (gridData.SerialNumLine.IsNewAssigned)
                {
                    gridData.SerialNumLine.SerialNumberData.SerialNum = string.Empty;
                }
            }

            UpdateNumberEntered(-1);
        }
    }

    /// <summary>
    /// Check if the cell should be editable
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    private void SerialNumber_Editable(object sender, GridValidEventArgs args)
    {
        SerialNumberLineGridData gridData = args.SelectedLine as SerialNumberLineGridData;

        if (gridData == null)
        {
            return;
        }

        // Only checked lines flagged IsNewAssigned can have their serial typed or changed.
        if ((gridData.IsSelected) && (gridData.SerialNumLine.IsNewAssigned))
        {
            args.Valid = true;
        }
        else
        {
            args.Valid = false;
        }
    }
    #endregion Private Events
}
}
