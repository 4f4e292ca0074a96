using Sage.Simply.Common;

namespace Simply.Domain.Support.SerialNumbers
{
	/// <summary>
	/// The base class of serial numbers in richclient 
	/// </summary>
	public abstract class SerialNumberLineGridData : DataGridLine
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="line">the serial number line</param>
		/// <param name="model">the data model</param>
		public SerialNumberLineGridData(SerialNumberLine line, SerialNumberModelBase model)
		{
			m_serialNumLine = line;
			m_serialNumModel = model;
			m_errorState = false;
			// A line opened in lookup mode starts read-only; the ReadOnly setter keeps it that
			// way.
			m_readOnly = model.SerialNumInvoiceUtil.IsLookupMode;
		}

		/// <summary>
		/// Serial number line
		/// </summary>
		public SerialNumberLine SerialNumLine { get { return m_serialNumLine; } }

		/// <summary>
		/// data model
		/// </summary>
		public SerialNumberModelBase SerialNumModel { get { return m_serialNumModel; } }

		#region Override DataGridLine

		/// <summary>
		/// ReadOnly flag. If SerialNumInvoiceUtil's IsLookupMode is true the ReadOnly flag is on, you cannot change it off.
		/// </summary>
		public override bool ReadOnly
		{
			get { return m_readOnly; }
			// OR-ing with lookup mode means a caller can set the flag on but never clear it while
			// lookup mode is active.
			set { m_readOnly = value || SerialNumModel.SerialNumInvoiceUtil.IsLookupMode; }
		}
		/// <summary>
		/// Error flag.
		/// </summary>
		public override bool IsErrorState
		{
			get { return m_errorState; }
			set { m_errorState = value; }
		}
		#endregion

		/// <summary>
		/// Check status of serial number 
		/// </summary>
		public bool IsSelected
		{
			get { return SerialNumLine.IsSelected; }
			set
			{
				// IsEdited is raised only on a real change, so re-assigning the same value leaves
				// the line unedited.
				bool changed = SerialNumLine.IsSelected != value;
				SerialNumLine.IsSelected = value;
				if (changed)
					IsEdited = true;
			}
		}
		/// <summary>
		/// Serial number string.
		/// </summary>
		public string SerialNumberString
		{
			get { return SerialNumLine.SerialNumberData.SerialNum; }
			set
			{
				// Same rule as IsSelected: only a differing string marks the line as edited.
				bool changed = SerialNumLine.SerialNumberData.SerialNum != value;
				SerialNumLine.SerialNumberData.SerialNum = value;
				if (changed)
					IsEdited = true;
			}
		}
		/// <summary>
		/// Serial number status.
		/// </summary>
		public string Status { get { return SerialNumLine.Status; } }
		/// <summary>
		/// Date from which the serial number is available.
		/// </summary>
		public Sage.Simply.Domain.Entities.Support.SimplyDate AvailableSinceDate
		{
			get { return SerialNumLine.DateAvailableSince; }
			set { SerialNumLine.DateAvailableSince = value; }
		}

		/// <summary>
		/// Intializes the serial line.
		/// </summary>
		public void InitSerialNumLine()
		{
			SerialNumLine.Initialize();
		}

		/// <summary>
		/// Check the serial number string is empty.
		/// </summary>
		/// <returns>true - the serial number string is empty, false - not empty.</returns>
		public override bool IsEmpty()
		{
			// Throws if the serial number string is null; Initialize does not set it, so callers
			// rely on it being assigned first.
			return (SerialNumberString.Length == 0);
		}

		/// <summary>
		/// Add new datagridline at position.
		/// </summary>
		/// <param name="position">the position to be added.</param>
		/// <returns>A SerialNumberLine which is newly added.</returns>
		public override DataGridLine AddDataGridLineAtPosition(int position)
		{
			return SerialNumModel.AddOneLineAtPosition(position);
		}
		/// <summary>
		/// Compare by lot id.
		/// </summary>
		public virtual int CompareByLotId(SerialNumberLineGridData second)
		{
			// Plain int subtraction; ids far apart in sign and magnitude could overflow and invert
			// the order.
			return this.SerialNumLine.SerialNumberData.InvLotId - second.SerialNumLine.SerialNumberData.InvLotId;
		}

		/// <summary>
		/// Compare by LotId and serial number id.
		/// </summary>
		public virtual int CompareByLotIdSerialNumId(SerialNumberLineGridData second)
		{
			// Orders by lot first and by serial number id only within the same lot.
			if (this.SerialNumLine.SerialNumberData.InvLotId == second.SerialNumLine.SerialNumberData.InvLotId)
				return this.SerialNumLine.SerialNumberData.Id - second.SerialNumLine.SerialNumberData.Id;
			else
				return this.SerialNumLine.SerialNumberData.InvLotId - second.SerialNumLine.SerialNumberData.InvLotId;
		}

		/// <summary>
		/// Try to assign a new serial number to the serial number line.
		/// </summary>
		/// <param name="newSerialNumber">the new serial number.</param>
		/// <returns>false - the parameters are not right, or the serial number is unavailable.</returns>
		public bool SetupNewSerialNumber(string newSerialNumber)
		{
			// Captured before validation so the subclass can release or reverse the old number
			// after the swap.
			string oldSerialNumber = SerialNumberString;
			if (!IsNewSerialNumberValid(newSerialNumber))
				return false;
			// Assigned only after validation passes; on failure the line keeps its old number and
			// IsEdited is untouched.
			SerialNumberString = newSerialNumber;
			SetupValidNewSerialNumber(oldSerialNumber);
			return true;
		}

		/// <summary>
		/// Check the new serial number is valid so far.
		/// </summary>
		/// <param name="newSerialNumber">the new serial number.</param>
		/// <returns>true - serial number valid.</returns>
		protected abstract bool IsNewSerialNumberValid(string newSerialNumber);

		/// <summary>
		/// The serial number is ready to use. 
		/// </summary>
		/// <param name="oldSerialNumber">the serial number before changed to new.</param>
		protected abstract void SetupValidNewSerialNumber(string oldSerialNumber);

		#region Private members
		private SerialNumberLine m_serialNumLine;
		private SerialNumberModelBase m_serialNumModel;
		private bool m_errorState;
		private bool m_readOnly;
		#endregion
	}
}
