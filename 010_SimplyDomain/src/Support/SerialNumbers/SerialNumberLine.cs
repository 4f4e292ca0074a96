using System;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Support.SerialNumbers
{
	/// <summary>
	/// The serial number line in master file.
	/// </summary>
	public class SerialNumberLine : ICloneable
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public SerialNumberLine()
		{
			Initialize();
		}

		/// <summary>
		/// Serial number object.
		/// </summary>
		public InvSerialNumber SerialNumberData
		{
			get { return m_serialNumber; }
			set { m_serialNumber = value; }
		}

		/// <summary>
		/// Inventory location Id.
		/// </summary>
		public int InventoryLocationId
		{
			get { return m_inventLocId; }
			set { m_inventLocId = value; }
		}

		/// <summary>
		/// Inventory location code.
		/// </summary>
		public string LocationCode
		{
			get { return m_inventLocCode; }
			set { m_inventLocCode = value; }
		}

		/// <summary>
		/// Serial number status.
		/// </summary>
		public string Status
		{
			get { return m_status; }
			set { m_status = value; }
		}

		/// <summary>
		/// Source number.
		/// </summary>
		public string SourceNumber
		{
			get { return m_source; }
			set { m_source = value; }
		}

		/// <summary>
		/// Transaction type.
		/// </summary>
		public string TransactionType
		{
			get { return m_transType; }
			set { m_transType = value; }
		}

		/// <summary>
		/// Date from which the serial number is available.
		/// </summary>
		public SimplyDate DateAvailableSince
		{
			get { return m_dateAvailableSince; }
			set { m_dateAvailableSince = value; }
		}

		/// <summary>
		/// The flag tell if the serial number has been used in the source transaction.
		/// </summary>
		public bool IsSelected
		{
			get { return m_selected; }
			set { m_selected = value; }
		}

		/// <summary>
		/// Check if it is new assigned.
		/// </summary>
		/// <returns>true - yes.</returns>
		public bool IsNewAssigned
		{
			get { return m_newNum; }
			set { m_newNum = value; }
		}

		/// <summary>
		/// Generate a copy of self.
		/// </summary>
		/// <returns></returns>
		public virtual object Clone()
		{
			SerialNumberLine that = CreateSerialNumberLine();
			CopyTo(that);
			return that;
		}

		/// <summary>
		/// Initializes, clears the serial number line.
		/// </summary>
		public void Initialize()
		{
			// A fresh InvSerialNumber is created so an earlier clone or caller holding the old
			// object is not changed.
			SerialNumberData = new InvSerialNumber();
			SerialNumberData.Id = 0;
			SerialNumberData.InvLotId = 0;
			SerialNumberData.Status = 0;
			// clear all the other attributes
			InventoryLocationId = 0;
			LocationCode = String.Empty;
			Status = String.Empty;
			SourceNumber = String.Empty;
			TransactionType = String.Empty;
			// The default SimplyDate is used as the "no date" value.
			DateAvailableSince = new SimplyDate(); // invalid date
			IsSelected = false;
			IsNewAssigned = false;
		}

		#region Protected members
		/// <summary>
		/// Create a serial number line.
		/// To be derived and be overrides by subclasses.
		/// </summary>
		/// <returns>new instance of self.</returns>
		protected virtual SerialNumberLine CreateSerialNumberLine()
		{
			return new SerialNumberLine();
		}

		/// <summary>
		/// To be overrides to copy all attribute inside the base class.
		/// </summary>
		/// <param name="obj"></param>
		protected virtual void CopyTo(object obj)
		{
			SerialNumberLine that = (SerialNumberLine)obj;
			// The serial number data is cloned so the copy and the source can be edited
			// independently; other members are assigned directly.
			that.SerialNumberData = (InvSerialNumber)this.SerialNumberData.Clone();
			that.InventoryLocationId = this.InventoryLocationId;
			that.LocationCode = this.LocationCode;
			that.Status = this.Status;
			that.SourceNumber = this.SourceNumber;
			that.TransactionType = this.TransactionType;
			that.DateAvailableSince = this.DateAvailableSince;
			that.IsSelected = this.IsSelected;
			that.IsNewAssigned = this.IsNewAssigned;
		}
		#endregion

		#region Privated members
		private InvSerialNumber m_serialNumber;
		private int m_inventLocId;
		private string m_inventLocCode;
		private string m_status;
		private string m_source;
		private string m_transType;
		private SimplyDate m_dateAvailableSince;
		private bool m_selected;
		private bool m_newNum;
		#endregion
	}
}
