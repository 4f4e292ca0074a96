using System;
using System.Collections.Generic;
using System.ComponentModel;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Journals.APARJournals;

namespace Simply.Domain.Support.SerialNumbers
{
	/// <summary>
	/// The model for SelectSerialNumberDlg dialog.
	/// </summary>
	public class SelectSerialNumberModel : SerialNumberModelBase
	{
		private const int DEFAULT_COLUMN_LENGTH_SERIALNUMBER = 380;
		private const int DEFAULT_COLUMN_LENGTH_STATUS = 100;

        /// <summary>
        /// The constructor of the model for SelectSerialNumberDlg dialog.
        /// </summary>
		public SelectSerialNumberModel(APARInvoiceRow row) : base(row)
		{
        }

        /// <summary>
        /// The operational method in the handler for the click event of OK button.
        /// </summary>
		public override void OnOKClicked(object sender, CancelEventArgs e)
		{
            // The validation result is ignored, so OK always commits and closes, unlike the enter
            // dialog.
            SerialNumInvoiceUtil.ValidSerialNumbers();
			// Runs on OK as well as on Cancel, so getting serial numbers is ended whichever way
			// the dialog closes.
			SerialNumInvoiceUtil.EndGetSerialNumbers();
		}

        /// <summary>
        /// The operational method in the handler for the click event of Cancel button.
        /// </summary>
		public override void OnCancelClicked()
		{
			// Ends getting serial numbers without validating, closing the session opened by
			// GetSerialNumbers.
			SerialNumInvoiceUtil.EndGetSerialNumbers();
		}
	
		/// <summary>
		/// Get the dialog title.
		/// </summary>
		public override string GetDialogTitle()
		{
			string title = SimplyLanguage.Instance.GetString("SerialNumber","SELECT_SNUM_WINCAPTION");
			title = string.Format(title, this.InvoiceRow.ItemRecord.PartCode, this.InvoiceRow.ItemRecord.NameInCurrentLang);
			return title;
		}
        /// <summary>
        /// Create a new serial number grid line.
        /// </summary>
        public override SerialNumberLineGridData CreateSerialNumberGridLine()
        {
            return new SelectDlgSerialNumberLineGridData(new SerialNumberLine(), this);
        }

        /// <summary>
        /// Fill the data grid with the serial number string list and sort the data grid line.
        /// </summary>
		public override bool FillDataGridWithSerialNumberList(List<string> serialNumStringList, int quantityCheck)
		{
			// Adds nothing to the base fill; unlike the enter dialog, no strings are placed into
			// grid lines here.
			return base.FillDataGridWithSerialNumberList(serialNumStringList, quantityCheck);
		}

        /// <summary>
        /// Initialize the data grid lines.
        /// </summary>
        public override void InitDataGridLines()
		{
            // Loads the row's serial numbers before PopulateSerialNumber builds the grid lines;
            // the duplicate flag is not used.
            SerialNumInvoiceUtil.GetSerialNumbers();
			bool hasDuplicateSn;
			this.SerialNumListDataLines = SerialNumInvoiceUtil.PopulateSerialNumber(out hasDuplicateSn);
			// Adds one more line after the loaded ones for the next entry.
			AddOneLineAtPosition(this.SerialNumListDataLines.Count);
		}


		protected override int DefaultSortType
		{
			get { return (int)E_SortType.ST_BySerialNumberAsceding; }
		}

        /// <summary>
        /// Initialize some member variable.
        /// </summary>
		protected override void Initialize()
		{
			// The util is created before base.Initialize, which may rely on it being set.
			SerialNumInvoiceUtil = CreateSerialNumberInvoiceUtil();
			base.Initialize();
		}

        /// <summary>
        /// Create a new SerialNumberInvoiceUtil instance.
        /// </summary>
        protected override SerialNumberInvoiceUtil CreateSerialNumberInvoiceUtil()
		{
			return new SelectSerialNumberInvoiceUtil(this);
		}

        /// <summary>
        /// Create a new SortType list.
        /// </summary>
        protected override void CreateSortTypeList()
		{
			base.CreateSortTypeList();
			SortByList.AddOneDataLine(SimplyLanguage.Instance.GetString("Containr", "CNT_SERIALNUMBER"),
				(int)E_SortType.ST_BySerialNumberAsceding,
				new SerialNumberModelBase.CompareBySerialNumberString(SortByList.Descending));
			SortByList.AddOneDataLine(SimplyLanguage.Instance.GetString("Containr", "CNT_STATUS"),
				(int)E_SortType.ST_BySerialNumberStatus,
				new SerialNumberModelBase.CompareBySerialNumberStatus(SortByList.Descending));

		}

        /// <summary>
        /// Fill the DataGridViewInfoColumnList with the default GridColumnInfos.
        /// </summary>
		protected override void FillDefaultGridInfo()
		{
			DataGridViewInfo.ColumnList.Add(CreateSerialNumberColumnInfo());
			DataGridViewInfo.ColumnList.Add(CreateStatusColumnInfo());
			DataGridViewInfo.SetDefaultDisplayOrder();
		}

        /// <summary>
        /// Create a GridColumnInfo for DataGridViewInfo.ColumnList to store serial number string.
        /// </summary>
		private GridColumnInfo CreateSerialNumberColumnInfo()
		{
			// Uses the inventory select column, so serial numbers are picked here rather than
			// typed as free text.
			InventorySerialNumberSelectColumnInfo colSerialNumber = new InventorySerialNumberSelectColumnInfo();
			colSerialNumber.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNT_SERIALNUMBER");
			colSerialNumber.DataPropertyName = "SerialNumberString";

			colSerialNumber.Width = DEFAULT_COLUMN_LENGTH_SERIALNUMBER;
			// Cell input is limited to the longest serial number SerialNumberCreator allows.
			colSerialNumber.MaxLength = (short)SerialNumberCreator.MaxSerialNumberLength();
			colSerialNumber.ReadOnly = false;
			colSerialNumber.CellValidating += new GridValidEventHandler(SerialNumber_Validating);
			return colSerialNumber;
		}

        /// <summary>
        /// Create a GridColumnInfo for DataGridViewInfo.ColumnList to describe whether the serial number is duplicate or not.
        /// </summary>
 		private GridColumnInfo CreateStatusColumnInfo()
		{
			TextGridColumnInfo colStatus = new TextGridColumnInfo();
			colStatus.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNT_STATUS");
			colStatus.DataPropertyName = "Status";
			colStatus.ReadOnly = true;
			colStatus.Width = DEFAULT_COLUMN_LENGTH_STATUS;
			colStatus.CellFormatting += new GridEventHandler(Status_Formatting);
			return colStatus;
		}
	}
}
