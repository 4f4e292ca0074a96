using System;
using System.Collections.Generic;
using System.ComponentModel;
using Simply.Domain.Utility;
using Simply.Domain.Journals.APARJournals;

namespace Simply.Domain.Support.SerialNumbers
{
	/// <summary>
	/// The model for EnterSerialNumberDlg dialog.
	/// </summary>
	public class EnterSerialNumberModel : SerialNumberModelBase
	{
		private const int DEFAULT_COLUMN_LENGTH_SERIALNUMBER = 400;
		private const int DEFAULT_COLUMN_LENGTH_STATUS = 110;

		private string m_serialNumQauntityString;

        /// <summary>
        /// The constructor of the model for EnterSerialNumberDlg dialog.
        /// </summary>
		public EnterSerialNumberModel(APARInvoiceRow row) : base(row)
		{
		}
  
        #region Properties

		public int CountSerialNumCreate
		{
			// Throws if the string is null, empty or not a whole number, so only read it after
			// InitSerialNumCreator has set it or the user has entered a valid count.
			get{return int.Parse(CountSerialNumCreateString);}
		}

        /// <summary>
        /// The serial number count by string.
        /// </summary>
		public string  CountSerialNumCreateString
		{
			get{return m_serialNumQauntityString;}
			set
			{
				// Setting the same value again raises no PrePropertySet or PostPropertySet
				// notification.
				if(m_serialNumQauntityString != value)
				{
					PrePropertySet("CountSerialNumCreateString", m_serialNumQauntityString, value);
					// The finally block makes PostPropertySet run for every PrePropertySet, even
					// if the assignment throws.
					try
					{
						m_serialNumQauntityString = value;
					}
					finally
					{
						PostPropertySet("CountSerialNumCreateString", m_serialNumQauntityString);
					}
				}
			}
		}
		
		#endregion

		/// <summary>
		/// Get the dialog title.
		/// </summary>
		public override string GetDialogTitle()
		{
			string title = SimplyLanguage.Instance.GetString("SerialNumber","ENTER_SNUM_WINCAPTION");
			title = string.Format(title, this.InvoiceRow.ItemRecord.PartCode, this.InvoiceRow.ItemRecord.NameInCurrentLang);
			return title;
		}

		#region Custom functions

		/// <summary>
		/// Set the initial serial number count.
		/// </summary>
		public override void InitSerialNumCounter()
		{
			base.InitSerialNumCounter();
			// Caps the remaining count at 999, so an invoice line needing 1500 serial numbers
			// starts this dialog at 999.
			if (NumberRemain > 999)
			{
				NumberRemain = 999;
			}
		}

		#region Count
		
		/// <summary>
		/// Set the initial serial number count to calculate.
		/// </summary>
        public void InitSerialNumCreator()
		{
			// Seeds the count box with the remaining number, already capped at 999 by
			// InitSerialNumCounter.
			this.CountSerialNumCreateString = NumberRemain.ToString();
		}

        /// <summary>
        /// Generate the serial numbers list and obtain serial numbers count error sign. 
        /// </summary>
        public void OnCreateClicked(out bool anyDuplicate)
		{
			// CountSerialNumCreate parses the count string here, so a blank or non-numeric count
			// throws before anything is generated.
			SerialNumInvoiceUtil.GenerateFillSerialNumbersByStringAndCount(this.SerialNumPrefix, this.CountSerialNumCreate, out anyDuplicate);
		}

		#endregion

		/// <summary>
		/// The operational method in the handler for the click event of OK button.
		/// </summary>
		public override void OnOKClicked(object sender, CancelEventArgs e)
		{
			// A failed validation cancels the close and leaves the dialog open, and the numbers
			// are committed only when validation passes.
			bool isSuccessfull = SerialNumInvoiceUtil.ValidSerialNumbers();
			if (!isSuccessfull)
			{
				e.Cancel = true;
				return;
			}
			SerialNumInvoiceUtil.EndGetSerialNumbers();
		}

        /// <summary>
        /// Create a new serial number grid line.
        /// </summary>
        public override SerialNumberLineGridData CreateSerialNumberGridLine()
        {
            return new EnterDlgSerialNumberLineGridData(new SerialNumberLine(), this);
        }

        /// <summary>
        /// Fill the data grid with the serial number string list and sort the data grid line.
        /// </summary>
        public override bool FillDataGridWithSerialNumberList(List<string> serialNumStringList, int quantityCheck)
		{
			// When the base check rejects the list, no lines are added and false is returned.
			if (!base.FillDataGridWithSerialNumberList(serialNumStringList, quantityCheck))
				return false;

			int countSerial = 0;
			foreach (SerialNumberLineGridData dataLine in this.SerialNumListDataLines)
			{
				// Empty grid lines are reused first, in grid order, so entered numbers fill gaps
				// before new lines are appended.
				if ((dataLine.SerialNumberString.Length == 0) && (serialNumStringList.Count > countSerial))
				{
                    dataLine.InitSerialNumLine();
					dataLine.SerialNumberString = serialNumStringList[countSerial];
					countSerial++;
				}
			}
			// Whatever the empty lines could not hold goes on new lines at the end; countSerial
			// then equals the list size.
			for (int i = countSerial; i < serialNumStringList.Count; i++)
			{
				SerialNumberLineGridData dataLine = CreateSerialNumberGridLine();
                dataLine.InitSerialNumLine();
				dataLine.SerialNumberString = serialNumStringList[i];
				this.SerialNumListDataLines.Add(dataLine);
				countSerial++;
			}
			// Keeps one more line at the end of the grid for the next entry.
			AddOneLineAtPosition(this.SerialNumListDataLines.Count);
			// Counts only the strings just placed, not lines that already held a number.
			UpdateNumberEntered(countSerial);
			return true;
		}

        /// <summary>
        /// Initialize the data grid lines.
        /// </summary>
        public override void InitDataGridLines()
		{
            // Loads the row's serial numbers before PopulateSerialNumber builds the grid lines
            // from them; the duplicate flag is not used here.
            SerialNumInvoiceUtil.GetSerialNumbers();
			bool hasDuplicateSn;
			this.SerialNumListDataLines = SerialNumInvoiceUtil.PopulateSerialNumber(out hasDuplicateSn);
			// Adds one more line after the loaded ones for the next entry.
			AddOneLineAtPosition(this.SerialNumListDataLines.Count);
		}
		#endregion

		protected override int DefaultSortType
		{
			get { return (int)E_SortType.ST_BySerialNumberAsceding; }
		}
        
        /// <summary>
        /// Initialize some member variable.
        /// </summary>
		protected override void Initialize()
		{
			// The util must exist before base.Initialize runs, which may use it.
			SerialNumInvoiceUtil = CreateSerialNumberInvoiceUtil();
			base.Initialize();
		}

        /// <summary>
        /// Create a new SerialNumberInvoiceUtil instance.
        /// </summary>
		protected override SerialNumberInvoiceUtil CreateSerialNumberInvoiceUtil()
		{
			return new EnterSerialNumberInvoiceUtil(this);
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
			TextGridColumnInfo colSerialNumber = new TextGridColumnInfo();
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
			// Status shows the duplicate state, so it is display only and set by
			// Status_Formatting.
			colStatus.ReadOnly = true;
			colStatus.Width = DEFAULT_COLUMN_LENGTH_STATUS;
			colStatus.CellFormatting += new GridEventHandler(Status_Formatting);
			return colStatus;
		}
	}
}
