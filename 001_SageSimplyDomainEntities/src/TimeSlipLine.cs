/*
 * Represents one time slip line as a change-tracked domain entity. Its field values live in a
 * TimeSlipLineDHO, and every storage operation goes through the TimeSlipLineDLO singleton on the
 * connection manager's global operation. Each property setter wraps its write to the data holder
 * in PrePropertySet and PostPropertySet, so the base entity is told of every real change. A line
 * is identified by a composite key of time slip record ID and line ID, which the load, exists and
 * delete methods wrap in a TSLineKey. Merge reconciles in-memory edits with a copy read from disk
 * one field at a time, and static helpers run table-wide counts and deletes under one shared
 * exception policy.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

#pragma warning disable 1591

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Gets loading, saving and change tracking from SimplyEntity. This class supplies the field
	/// accessors, the key type, the DLO and the field-by-field merge for time slip lines.
	/// </summary>
	public class TimeSlipLine : SimplyEntity
	{
        /// <summary>
        /// Maximum lengths for the three string fields. The ValidateStringLength attributes on
        /// CustomerName, InventoryPartCode and InventoryDescription repeat 52, 52 and 255 as
        /// literals, so a constant and its attribute must be changed together to stay in step.
        /// </summary>
        public const int LENGTH_CUSTOMER_NAME = 52;
		public const int LENGTH_INVENTORY_PART_CODE = 52;
		public const int LENGTH_INVENTORY_DESCRIPTION = 255;
        
		/// <summary>
		/// Every constructor sets MergeRule to TableMergeRule.ImportExport, so each instance uses
		/// the same merge rule however it was created.
		/// </summary>
		public TimeSlipLine()
		{
			MergeRule = TableMergeRule.ImportExport;
		}

		/// <summary>
		/// Creates a line owned by a change-tracking parent and passes the parent and the name of
		/// the property that holds it to the base constructor.
		/// </summary>
		public TimeSlipLine(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.ImportExport;
		}
		
		public TimeSlipLine(ITracksChanges parent, string parentPropertyName, TimeSlipLineDHO dho)
			: base(parent, parentPropertyName)
		{
			// The supplied holder is installed before MergeRule is set and becomes the storage
			// that every property reads and writes through MyDHO.
			SetDHO(dho);
			MergeRule = TableMergeRule.ImportExport;
		}


		/// <summary>
		/// Writes the two key fields straight into the data holder and bypasses the setters. No
		/// PrePropertySet or PostPropertySet runs, so the keys are not recorded as edits. The
		/// parameterless Load() then reads these two fields to find the row.
		/// </summary>
		public TimeSlipLine(int timeSlipRecordID, int timeSlipLineID)
		{
			MyDHO.TimeSlipRecordID = timeSlipRecordID;
			MyDHO.TimeSlipLineID = timeSlipLineID;
			MergeRule = TableMergeRule.ImportExport;
		}

        

		/// <summary>
		/// Casts the base DHO to the time slip line holder on every access; all getters and setters
		/// go through this cast.
		/// </summary>
		protected TimeSlipLineDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (TimeSlipLineDHO)DHO; }
		}

		/// <summary>
		/// The row key as the data holder keeps it, cast to the TSLineKey form that Load,
		/// LoadWithChildren, DoesExist and Delete build from a record ID and line ID pair.
		/// </summary>
		public KeyInfo<KeyInfoWrapper.TSLineKey> Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (KeyInfo<KeyInfoWrapper.TSLineKey>)MyDHO.Key; }
		}

		/// <summary>
		/// Gives the base class the shared TimeSlipLineDLO singleton that performs storage for this
		/// type.
		/// </summary>
		protected override EntityDLO DLO { get { return TimeSlipLineDLO.Instance; } }

		#region Properties

		/// <summary>
		/// Together with TimeSlipLineID, this is the key that Load() reads, that Merge may
		/// overwrite from disk, and that ResetAsAddedInternal zeroes.
		/// </summary>
		public virtual int TimeSlipRecordID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.TimeSlipRecordID; }

			// Every setter in this region follows the same pattern. An equal value returns early
			// with no notification. Otherwise PrePropertySet receives the name, the old value and
			// the new value, the holder is written, and PostPropertySet runs in finally, so it
			// fires even if the write throws.
			set { if (TimeSlipRecordID != value) { PrePropertySet("TimeSlipRecordID", TimeSlipRecordID, value); try { MyDHO.TimeSlipRecordID = value; } finally { PostPropertySet("TimeSlipRecordID", value); } } }
		}

		public virtual int TimeSlipLineID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.TimeSlipLineID; }

			set { if (TimeSlipLineID != value) { PrePropertySet("TimeSlipLineID", TimeSlipLineID, value); try { MyDHO.TimeSlipLineID = value; } finally { PostPropertySet("TimeSlipLineID", value); } } }
		}

		/// <summary>
		/// Int16, so the range is -32768 to 32767. An int from a caller must be cast, and in an
		/// unchecked context a value outside that range wraps without error.
		/// </summary>
		public virtual Int16 LineNumber
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.LineNumber; }

			set { if (LineNumber != value) { PrePropertySet("LineNumber", LineNumber, value); try { MyDHO.LineNumber = value; } finally { PostPropertySet("LineNumber", value); } } }
		}

		public virtual int CustomerID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.CustomerID; }

			set { if (CustomerID != value) { PrePropertySet("CustomerID", CustomerID, value); try { MyDHO.CustomerID = value; } finally { PostPropertySet("CustomerID", value); } } }
		}

		[ValidateStringLength(MaxLength = 52)]
		public virtual string CustomerName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.CustomerName; }

			set { if (CustomerName != value) { PrePropertySet("CustomerName", CustomerName, value); try { MyDHO.CustomerName = value; } finally { PostPropertySet("CustomerName", value); } } }
		}

		public virtual int InventoryID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.InventoryID; }

			set { if (InventoryID != value) { PrePropertySet("InventoryID", InventoryID, value); try { MyDHO.InventoryID = value; } finally { PostPropertySet("InventoryID", value); } } }
		}

		[ValidateStringLength(MaxLength = 52)]
		public virtual string InventoryPartCode
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.InventoryPartCode; }

			set { if (InventoryPartCode != value) { PrePropertySet("InventoryPartCode", InventoryPartCode, value); try { MyDHO.InventoryPartCode = value; } finally { PostPropertySet("InventoryPartCode", value); } } }
		}

		[ValidateStringLength(MaxLength = 255)]
		public virtual string InventoryDescription
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.InventoryDescription; }

			set { if (InventoryDescription != value) { PrePropertySet("InventoryDescription", InventoryDescription, value); try { MyDHO.InventoryDescription = value; } finally { PostPropertySet("InventoryDescription", value); } } }
		}

		public virtual Int16 BillingStatus
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.BillingStatus; }

			set { if (BillingStatus != value) { PrePropertySet("BillingStatus", BillingStatus, value); try { MyDHO.BillingStatus = value; } finally { PostPropertySet("BillingStatus", value); } } }
		}

		public virtual Int16 InvoicingType
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.InvoicingType; }

			set { if (InvoicingType != value) { PrePropertySet("InvoicingType", InvoicingType, value); try { MyDHO.InvoicingType = value; } finally { PostPropertySet("InvoicingType", value); } } }
		}

		public virtual Boolean Chargeable
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Chargeable; }

			set { if (Chargeable != value) { PrePropertySet("Chargeable", Chargeable, value); try { MyDHO.Chargeable = value; } finally { PostPropertySet("Chargeable", value); } } }
		}

		public virtual int ActualTime
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.ActualTime; }

			set { if (ActualTime != value) { PrePropertySet("ActualTime", ActualTime, value); try { MyDHO.ActualTime = value; } finally { PostPropertySet("ActualTime", value); } } }
		}

		public virtual int BillableTime
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.BillableTime; }

			set { if (BillableTime != value) { PrePropertySet("BillableTime", BillableTime, value); try { MyDHO.BillableTime = value; } finally { PostPropertySet("BillableTime", value); } } }
		}

		/// <summary>
		/// The double setters here and the checks in Merge compare exactly. For example, 0.1 + 0.2
		/// counts as a change from 0.3. Assigning NaN always notifies, because NaN != NaN is true.
		/// </summary>
		public virtual double Price
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Price; }

			set { if (Price != value) { PrePropertySet("Price", Price, value); try { MyDHO.Price = value; } finally { PostPropertySet("Price", value); } } }
		}

		public virtual double BillableAmount
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.BillableAmount; }

			set { if (BillableAmount != value) { PrePropertySet("BillableAmount", BillableAmount, value); try { MyDHO.BillableAmount = value; } finally { PostPropertySet("BillableAmount", value); } } }
		}

		public virtual double InvoicedAmount
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.InvoicedAmount; }

			set { if (InvoicedAmount != value) { PrePropertySet("InvoicedAmount", InvoicedAmount, value); try { MyDHO.InvoicedAmount = value; } finally { PostPropertySet("InvoicedAmount", value); } } }
		}

		public virtual double FlatFeeAmount
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.FlatFeeAmount; }

			set { if (FlatFeeAmount != value) { PrePropertySet("FlatFeeAmount", FlatFeeAmount, value); try { MyDHO.FlatFeeAmount = value; } finally { PostPropertySet("FlatFeeAmount", value); } } }
		}

		public virtual int CurrencyID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.CurrencyID; }

			set { if (CurrencyID != value) { PrePropertySet("CurrencyID", CurrencyID, value); try { MyDHO.CurrencyID = value; } finally { PostPropertySet("CurrencyID", value); } } }
		}

		public virtual Boolean OnInvoice
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.OnInvoice; }

			set { if (OnInvoice != value) { PrePropertySet("OnInvoice", OnInvoice, value); try { MyDHO.OnInvoice = value; } finally { PostPropertySet("OnInvoice", value); } } }
		}

		public virtual Boolean Purgeable
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Purgeable; }

			set { if (Purgeable != value) { PrePropertySet("Purgeable", Purgeable, value); try { MyDHO.Purgeable = value; } finally { PostPropertySet("Purgeable", value); } } }
		}

		public virtual int InventTrackingRecordID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.InventTrackingRecordID; }

			set { if (InventTrackingRecordID != value) { PrePropertySet("InventTrackingRecordID", InventTrackingRecordID, value); try { MyDHO.InventTrackingRecordID = value; } finally { PostPropertySet("InventTrackingRecordID", value); } } }
		}

		public virtual Int16 InventTrackingLineNumber
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.InventTrackingLineNumber; }

			set { if (InventTrackingLineNumber != value) { PrePropertySet("InventTrackingLineNumber", InventTrackingLineNumber, value); try { MyDHO.InventTrackingLineNumber = value; } finally { PostPropertySet("InventTrackingLineNumber", value); } } }
		}

		public virtual int EmployeePaidTime
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmployeePaidTime; }

			set { if (EmployeePaidTime != value) { PrePropertySet("EmployeePaidTime", EmployeePaidTime, value); try { MyDHO.EmployeePaidTime = value; } finally { PostPropertySet("EmployeePaidTime", value); } } }
		}

		public virtual Int16 EmployeePayRate
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmployeePayRate; }

			set { if (EmployeePayRate != value) { PrePropertySet("EmployeePayRate", EmployeePayRate, value); try { MyDHO.EmployeePayRate = value; } finally { PostPropertySet("EmployeePayRate", value); } } }
		}

		public virtual Int16 EmployeePayStatus
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmployeePayStatus; }

			set { if (EmployeePayStatus != value) { PrePropertySet("EmployeePayStatus", EmployeePayStatus, value); try { MyDHO.EmployeePayStatus = value; } finally { PostPropertySet("EmployeePayStatus", value); } } }
		}

		public virtual double EstimatedRate
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EstimatedRate; }

			set { if (EstimatedRate != value) { PrePropertySet("EstimatedRate", EstimatedRate, value); try { MyDHO.EstimatedRate = value; } finally { PostPropertySet("EstimatedRate", value); } } }
		}

		public virtual double ActualRate
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.ActualRate; }

			set { if (ActualRate != value) { PrePropertySet("ActualRate", ActualRate, value); try { MyDHO.ActualRate = value; } finally { PostPropertySet("ActualRate", value); } } }
		}

		public virtual int PayrollDetailID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.PayrollDetailID; }

			set { if (PayrollDetailID != value) { PrePropertySet("PayrollDetailID", PayrollDetailID, value); try { MyDHO.PayrollDetailID = value; } finally { PostPropertySet("PayrollDetailID", value); } } }
		}

		public virtual Boolean Allocated
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Allocated; }

			set { if (Allocated != value) { PrePropertySet("Allocated", Allocated, value); try { MyDHO.Allocated = value; } finally { PostPropertySet("Allocated", value); } } }
		}

		public virtual Int16 AllocationMethod
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.AllocationMethod; }

			set { if (AllocationMethod != value) { PrePropertySet("AllocationMethod", AllocationMethod, value); try { MyDHO.AllocationMethod = value; } finally { PostPropertySet("AllocationMethod", value); } } }
		}
		#endregion

    
		#region Auto Add/Edit/Delete methods



		/// <summary>
		/// This method and the two below delegate straight to the DLO on the global operation and
		/// read no field of this instance.
		/// </summary>
		public override int LockNextPID()
		{
			return TimeSlipLineDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return TimeSlipLineDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return TimeSlipLineDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}


        /// <summary>
        /// Returns a blank line with default field values, not a copy of this one.
        /// NewBasedOnCurrent is the method that reloads an instance from storage.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new TimeSlipLine();
        }
        
		protected override EntityDHO CreateDHO()
		{
			return new TimeSlipLineDHO();
		}

		/// <summary>
		/// Loads using the key fields already in the holder, for example those set by the (int,
		/// int) constructor. On a miss it returns false with no notification. On success, Load(int,
		/// int) has already raised PostPropertySet with an empty name and null value, and this
		/// method raises it a second time.
		/// </summary>
		public override bool Load()
		{
			bool retBool = Load(MyDHO.TimeSlipRecordID,MyDHO.TimeSlipLineID);

			if (retBool)
			{
				PostPropertySet("", null);
			}

			return retBool;
		}

		/// <summary>
		/// Wraps the two IDs in a TSLineKey and passes it to the base LoadWithChildren overload.
		/// </summary>
		public bool LoadWithChildren(int timeSlipRecordID, int timeSlipLineID)
		{
			return LoadWithChildren(new KeyInfo<KeyInfoWrapper.TSLineKey>(new KeyInfoWrapper.TSLineKey(timeSlipRecordID, timeSlipLineID)));
		}


		public override void RejectChanges()
		{
			base.RejectChanges();
		}
		
		/// <summary>
		/// After the base resets the entity to the added state, both key fields are zeroed directly
		/// on the holder. The setters are bypassed, so no change notification fires, and the line
		/// no longer carries the key of the row it came from.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

			MyDHO.TimeSlipRecordID = 0;
			MyDHO.TimeSlipLineID = 0;

		}

		/// <summary>
		/// Three-way merge against fromDisk. For each field, the baseline is the original value
		/// when GetOriginalFieldValue finds one in the change cache, and the current value
		/// otherwise. If the baseline equals the disk value, the field is left alone. If not, a
		/// field with a cached original whose current value also differs from disk is a conflict
		/// and throws. In every other case the disk value is copied in through the setter.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			TimeSlipLine fileEnt = fromDisk as TimeSlipLine;

			// A null or differently typed fromDisk throws before any field is touched and reports
			// "none" as the field name.
			if (fileEnt == null)
				throw new MergePropertyException("TimeSlipLine", "none", this, null);
			
			object prop = null;
			// Example with Price. Original 10 in the cache, current 12, disk 15 throws. Original
			// 10, current 12, disk 10 keeps 12. No cached original, current 10, disk 15 sets 15.
			// Original 10, current 15, disk 15 assigns 15, which the setter skips as unchanged.
			bool isInCache = GetOriginalFieldValue("TimeSlipRecordID", out prop);
			if (!isInCache)
				prop = TimeSlipRecordID;

			if (!object.Equals(prop, fileEnt.TimeSlipRecordID))
			{
				// Fields are merged in declaration order and assigned as they go, so a conflict
				// thrown at any field leaves every earlier field already holding its disk value.
				if (isInCache && !object.Equals(TimeSlipRecordID, fileEnt.TimeSlipRecordID))
					throw new MergePropertyException("TimeSlipLine", "TimeSlipRecordID", TimeSlipRecordID, fileEnt.TimeSlipRecordID);

				// Assigning through the setter rather than the holder makes an adopted disk value
				// pass through PrePropertySet and PostPropertySet like any other edit.
				TimeSlipRecordID = fileEnt.TimeSlipRecordID;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("TimeSlipLineID", out prop);
			if (!isInCache)
				prop = TimeSlipLineID;

			if (!object.Equals(prop, fileEnt.TimeSlipLineID))
			{
				if (isInCache && !object.Equals(TimeSlipLineID, fileEnt.TimeSlipLineID))
					throw new MergePropertyException("TimeSlipLine", "TimeSlipLineID", TimeSlipLineID, fileEnt.TimeSlipLineID);

				TimeSlipLineID = fileEnt.TimeSlipLineID;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("LineNumber", out prop);
			if (!isInCache)
				prop = LineNumber;

			if (!object.Equals(prop, fileEnt.LineNumber))
			{
				if (isInCache && !object.Equals(LineNumber, fileEnt.LineNumber))
					throw new MergePropertyException("TimeSlipLine", "LineNumber", LineNumber, fileEnt.LineNumber);

				LineNumber = fileEnt.LineNumber;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("CustomerID", out prop);
			if (!isInCache)
				prop = CustomerID;

			if (!object.Equals(prop, fileEnt.CustomerID))
			{
				if (isInCache && !object.Equals(CustomerID, fileEnt.CustomerID))
					throw new MergePropertyException("TimeSlipLine", "CustomerID", CustomerID, fileEnt.CustomerID);

				CustomerID = fileEnt.CustomerID;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("CustomerName", out prop);
			if (!isInCache)
				prop = CustomerName;

			if (!object.Equals(prop, fileEnt.CustomerName))
			{
				if (isInCache && !object.Equals(CustomerName, fileEnt.CustomerName))
					throw new MergePropertyException("TimeSlipLine", "CustomerName", CustomerName, fileEnt.CustomerName);

				CustomerName = fileEnt.CustomerName;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("InventoryID", out prop);
			if (!isInCache)
				prop = InventoryID;

			if (!object.Equals(prop, fileEnt.InventoryID))
			{
				if (isInCache && !object.Equals(InventoryID, fileEnt.InventoryID))
					throw new MergePropertyException("TimeSlipLine", "InventoryID", InventoryID, fileEnt.InventoryID);

				InventoryID = fileEnt.InventoryID;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("InventoryPartCode", out prop);
			if (!isInCache)
				prop = InventoryPartCode;

			if (!object.Equals(prop, fileEnt.InventoryPartCode))
			{
				if (isInCache && !object.Equals(InventoryPartCode, fileEnt.InventoryPartCode))
					throw new MergePropertyException("TimeSlipLine", "InventoryPartCode", InventoryPartCode, fileEnt.InventoryPartCode);

				InventoryPartCode = fileEnt.InventoryPartCode;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("InventoryDescription", out prop);
			if (!isInCache)
				prop = InventoryDescription;

			if (!object.Equals(prop, fileEnt.InventoryDescription))
			{
				if (isInCache && !object.Equals(InventoryDescription, fileEnt.InventoryDescription))
					throw new MergePropertyException("TimeSlipLine", "InventoryDescription", InventoryDescription, fileEnt.InventoryDescription);

				InventoryDescription = fileEnt.InventoryDescription;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("BillingStatus", out prop);
			if (!isInCache)
				prop = BillingStatus;

			if (!object.Equals(prop, fileEnt.BillingStatus))
			{
				if (isInCache && !object.Equals(BillingStatus, fileEnt.BillingStatus))
					throw new MergePropertyException("TimeSlipLine", "BillingStatus", BillingStatus, fileEnt.BillingStatus);

				BillingStatus = fileEnt.BillingStatus;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("InvoicingType", out prop);
			if (!isInCache)
				prop = InvoicingType;

			if (!object.Equals(prop, fileEnt.InvoicingType))
			{
				if (isInCache && !object.Equals(InvoicingType, fileEnt.InvoicingType))
					throw new MergePropertyException("TimeSlipLine", "InvoicingType", InvoicingType, fileEnt.InvoicingType);

				InvoicingType = fileEnt.InvoicingType;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("Chargeable", out prop);
			if (!isInCache)
				prop = Chargeable;

			if (!object.Equals(prop, fileEnt.Chargeable))
			{
				if (isInCache && !object.Equals(Chargeable, fileEnt.Chargeable))
					throw new MergePropertyException("TimeSlipLine", "Chargeable", Chargeable, fileEnt.Chargeable);

				Chargeable = fileEnt.Chargeable;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("ActualTime", out prop);
			if (!isInCache)
				prop = ActualTime;

			if (!object.Equals(prop, fileEnt.ActualTime))
			{
				if (isInCache && !object.Equals(ActualTime, fileEnt.ActualTime))
					throw new MergePropertyException("TimeSlipLine", "ActualTime", ActualTime, fileEnt.ActualTime);

				ActualTime = fileEnt.ActualTime;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("BillableTime", out prop);
			if (!isInCache)
				prop = BillableTime;

			if (!object.Equals(prop, fileEnt.BillableTime))
			{
				if (isInCache && !object.Equals(BillableTime, fileEnt.BillableTime))
					throw new MergePropertyException("TimeSlipLine", "BillableTime", BillableTime, fileEnt.BillableTime);

				BillableTime = fileEnt.BillableTime;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("Price", out prop);
			if (!isInCache)
				prop = Price;

			if (!object.Equals(prop, fileEnt.Price))
			{
				if (isInCache && !object.Equals(Price, fileEnt.Price))
					throw new MergePropertyException("TimeSlipLine", "Price", Price, fileEnt.Price);

				Price = fileEnt.Price;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("BillableAmount", out prop);
			if (!isInCache)
				prop = BillableAmount;

			if (!object.Equals(prop, fileEnt.BillableAmount))
			{
				if (isInCache && !object.Equals(BillableAmount, fileEnt.BillableAmount))
					throw new MergePropertyException("TimeSlipLine", "BillableAmount", BillableAmount, fileEnt.BillableAmount);

				BillableAmount = fileEnt.BillableAmount;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("InvoicedAmount", out prop);
			if (!isInCache)
				prop = InvoicedAmount;

			if (!object.Equals(prop, fileEnt.InvoicedAmount))
			{
				if (isInCache && !object.Equals(InvoicedAmount, fileEnt.InvoicedAmount))
					throw new MergePropertyException("TimeSlipLine", "InvoicedAmount", InvoicedAmount, fileEnt.InvoicedAmount);

				InvoicedAmount = fileEnt.InvoicedAmount;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("FlatFeeAmount", out prop);
			if (!isInCache)
				prop = FlatFeeAmount;

			if (!object.Equals(prop, fileEnt.FlatFeeAmount))
			{
				if (isInCache && !object.Equals(FlatFeeAmount, fileEnt.FlatFeeAmount))
					throw new MergePropertyException("TimeSlipLine", "FlatFeeAmount", FlatFeeAmount, fileEnt.FlatFeeAmount);

				FlatFeeAmount = fileEnt.FlatFeeAmount;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("CurrencyID", out prop);
			if (!isInCache)
				prop = CurrencyID;

			if (!object.Equals(prop, fileEnt.CurrencyID))
			{
				if (isInCache && !object.Equals(CurrencyID, fileEnt.CurrencyID))
					throw new MergePropertyException("TimeSlipLine", "CurrencyID", CurrencyID, fileEnt.CurrencyID);

				CurrencyID = fileEnt.CurrencyID;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("OnInvoice", out prop);
			if (!isInCache)
				prop = OnInvoice;

			if (!object.Equals(prop, fileEnt.OnInvoice))
			{
				if (isInCache && !object.Equals(OnInvoice, fileEnt.OnInvoice))
					throw new MergePropertyException("TimeSlipLine", "OnInvoice", OnInvoice, fileEnt.OnInvoice);

				OnInvoice = fileEnt.OnInvoice;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("Purgeable", out prop);
			if (!isInCache)
				prop = Purgeable;

			if (!object.Equals(prop, fileEnt.Purgeable))
			{
				if (isInCache && !object.Equals(Purgeable, fileEnt.Purgeable))
					throw new MergePropertyException("TimeSlipLine", "Purgeable", Purgeable, fileEnt.Purgeable);

				Purgeable = fileEnt.Purgeable;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("InventTrackingRecordID", out prop);
			if (!isInCache)
				prop = InventTrackingRecordID;

			if (!object.Equals(prop, fileEnt.InventTrackingRecordID))
			{
				if (isInCache && !object.Equals(InventTrackingRecordID, fileEnt.InventTrackingRecordID))
					throw new MergePropertyException("TimeSlipLine", "InventTrackingRecordID", InventTrackingRecordID, fileEnt.InventTrackingRecordID);

				InventTrackingRecordID = fileEnt.InventTrackingRecordID;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("InventTrackingLineNumber", out prop);
			if (!isInCache)
				prop = InventTrackingLineNumber;

			if (!object.Equals(prop, fileEnt.InventTrackingLineNumber))
			{
				if (isInCache && !object.Equals(InventTrackingLineNumber, fileEnt.InventTrackingLineNumber))
					throw new MergePropertyException("TimeSlipLine", "InventTrackingLineNumber", InventTrackingLineNumber, fileEnt.InventTrackingLineNumber);

				InventTrackingLineNumber = fileEnt.InventTrackingLineNumber;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("EmployeePaidTime", out prop);
			if (!isInCache)
				prop = EmployeePaidTime;

			if (!object.Equals(prop, fileEnt.EmployeePaidTime))
			{
				if (isInCache && !object.Equals(EmployeePaidTime, fileEnt.EmployeePaidTime))
					throw new MergePropertyException("TimeSlipLine", "EmployeePaidTime", EmployeePaidTime, fileEnt.EmployeePaidTime);

				EmployeePaidTime = fileEnt.EmployeePaidTime;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("EmployeePayRate", out prop);
			if (!isInCache)
				prop = EmployeePayRate;

			if (!object.Equals(prop, fileEnt.EmployeePayRate))
			{
				if (isInCache && !object.Equals(EmployeePayRate, fileEnt.EmployeePayRate))
					throw new MergePropertyException("TimeSlipLine", "EmployeePayRate", EmployeePayRate, fileEnt.EmployeePayRate);

				EmployeePayRate = fileEnt.EmployeePayRate;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("EmployeePayStatus", out prop);
			if (!isInCache)
				prop = EmployeePayStatus;

			if (!object.Equals(prop, fileEnt.EmployeePayStatus))
			{
				if (isInCache && !object.Equals(EmployeePayStatus, fileEnt.EmployeePayStatus))
					throw new MergePropertyException("TimeSlipLine", "EmployeePayStatus", EmployeePayStatus, fileEnt.EmployeePayStatus);

				EmployeePayStatus = fileEnt.EmployeePayStatus;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("EstimatedRate", out prop);
			if (!isInCache)
				prop = EstimatedRate;

			if (!object.Equals(prop, fileEnt.EstimatedRate))
			{
				if (isInCache && !object.Equals(EstimatedRate, fileEnt.EstimatedRate))
					throw new MergePropertyException("TimeSlipLine", "EstimatedRate", EstimatedRate, fileEnt.EstimatedRate);

				EstimatedRate = fileEnt.EstimatedRate;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("ActualRate", out prop);
			if (!isInCache)
				prop = ActualRate;

			if (!object.Equals(prop, fileEnt.ActualRate))
			{
				if (isInCache && !object.Equals(ActualRate, fileEnt.ActualRate))
					throw new MergePropertyException("TimeSlipLine", "ActualRate", ActualRate, fileEnt.ActualRate);

				ActualRate = fileEnt.ActualRate;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("PayrollDetailID", out prop);
			if (!isInCache)
				prop = PayrollDetailID;

			if (!object.Equals(prop, fileEnt.PayrollDetailID))
			{
				if (isInCache && !object.Equals(PayrollDetailID, fileEnt.PayrollDetailID))
					throw new MergePropertyException("TimeSlipLine", "PayrollDetailID", PayrollDetailID, fileEnt.PayrollDetailID);

				PayrollDetailID = fileEnt.PayrollDetailID;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("Allocated", out prop);
			if (!isInCache)
				prop = Allocated;

			if (!object.Equals(prop, fileEnt.Allocated))
			{
				if (isInCache && !object.Equals(Allocated, fileEnt.Allocated))
					throw new MergePropertyException("TimeSlipLine", "Allocated", Allocated, fileEnt.Allocated);

				Allocated = fileEnt.Allocated;
			}
			
			prop = null;
			isInCache = GetOriginalFieldValue("AllocationMethod", out prop);
			if (!isInCache)
				prop = AllocationMethod;

			if (!object.Equals(prop, fileEnt.AllocationMethod))
			{
				if (isInCache && !object.Equals(AllocationMethod, fileEnt.AllocationMethod))
					throw new MergePropertyException("TimeSlipLine", "AllocationMethod", AllocationMethod, fileEnt.AllocationMethod);

				AllocationMethod = fileEnt.AllocationMethod;
			}
			
			// Runs after every generated field merge, so it sees the updated values. The
			// throwIfMergeRequired flag is only passed on here; the field checks above throw on a
			// conflict whatever its value.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);

            
			
		}
			

		/// <summary>
		/// Builds a fresh instance and loads it from storage by this entity's current DHO key. The
		/// result reflects the stored row, not any unsaved edits made on this instance.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			TimeSlipLine newInstance = new TimeSlipLine();
			newInstance.LoadByKey(DHO.Key);
			return newInstance;
		}

		/// <summary>
		/// Calls the base Load(KeyInfoBase) overload, the same one LoadExists uses, and raises no
		/// PostPropertySet notification afterwards.
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			Load(keyInfo);
		}
		

		#endregion


		#region Static methods

		/// <summary>
		/// Deletes all items in the table.
		/// </summary>
		public static int DeleteAll()
		{
			// Returns the DLO's deleted-row count, or 0 when a DatabaseException is handled
			// outside a transaction.
			int deleted = 0;
			try
			{
				deleted = TimeSlipLineDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Inside an active transaction the DatabaseException is rethrown unchanged, so the
				// code running the transaction sees the failure. Outside one, the exception goes
				// to DomainExceptionHandler and the method returns its default. Every static
				// method below uses this policy, and only DatabaseException is caught; other
				// exceptions propagate.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(ex);

			}
			return deleted;
		}


		/// <summary>
		/// Returns 0 both for an empty table and for a handled database failure, so the result
		/// alone cannot tell the two apart.
		/// </summary>
		public static long CountAll()
		{
			long ret = 0;
			try
			{
				ret = TimeSlipLineDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(ex);
			}
			return ret;
		}

		/// <summary>
		/// The new modifier hides the base class's static DoesAnyExist, so calls made through
		/// TimeSlipLine query this table's DLO. False can mean either no rows or a handled failure.
		/// </summary>
		public static new bool DoesAnyExist()
		{
			bool retBool = false;

			try
			{
				retBool = TimeSlipLineDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(ex);
			}
			return retBool;
		}


		/// <summary>
		/// Deletes the single row with this composite key without loading it first. Outside a
		/// transaction, a handled failure returns normally with nothing to signal it.
		/// </summary>
		public static void Delete(int timeSlipRecordID, int timeSlipLineID)
		{
			try
			{
				TimeSlipLineDLO.Instance.DeleteKeys(new KeyInfoBase[] {	
					   new KeyInfo<KeyInfoWrapper.TSLineKey>(new KeyInfoWrapper.TSLineKey(timeSlipRecordID, timeSlipLineID))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// TryLoad returns false instead of throwing when no row has this key. Only a successful
		/// load raises the PostPropertySet notification with an empty name and null value.
		/// </summary>
		public bool Load(int timeSlipRecordID, int timeSlipLineID)
		{
			bool retBool = TryLoad(new KeyInfo<KeyInfoWrapper.TSLineKey>(new KeyInfoWrapper.TSLineKey(timeSlipRecordID, timeSlipLineID)));

			if (retBool)
			{
				PostPropertySet("", null);
			}

			return retBool;
		}
		
		/// <summary>
		/// Loads an entity with the given keys.  Throws an exception if the entity does not exist.
		/// </summary>
		public void LoadExists(int timeSlipRecordID, int timeSlipLineID)
		{
			// Unlike Load(int, int), the notification below is not guarded by a result check; it
			// is reached only when this Load call returns without throwing.
			Load(new KeyInfo<KeyInfoWrapper.TSLineKey>(new KeyInfoWrapper.TSLineKey(timeSlipRecordID, timeSlipLineID)));
			
			PostPropertySet("", null);
		}

		/// <summary>
		/// Sees if an entity with the given keys exists.
		/// </summary>
		public static bool DoesExist(int timeSlipRecordID, int timeSlipLineID)
		{
			bool retBool = false;
			try
			{
				// DoesEntityExist receives the key, the DLO and the global operation explicitly. A
				// false result can also come from a handled DatabaseException.
				retBool = DoesEntityExist(new KeyInfo<KeyInfoWrapper.TSLineKey>(new KeyInfoWrapper.TSLineKey(timeSlipRecordID, timeSlipLineID)), TimeSlipLineDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return retBool;
		}
		

		public static void Delete(EntityFilter filter)
		{
			try
			{
				// Deletes every row matching the filter in one DLO call and passes the filter
				// through unchanged.
				TimeSlipLineDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}
		#endregion


		#region DALRONO Generated Events


		public static event SavedEventHandler TimeSlipLineSaved
		{
			// Handlers are stored by the base class under typeof(TimeSlipLine), so subscriptions
			// belong to the type rather than to any instance.
			add { AddStaticSavedEventHandler(value, typeof(TimeSlipLine)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(TimeSlipLine)); }
		}


		public static event DeletedEventHandler TimeSlipLineDeleted
		{
			// Registered the same way as TimeSlipLineSaved, through the base class's per-type
			// handler store keyed by typeof(TimeSlipLine).
			add { AddStaticDeletedEventHandler(value, typeof(TimeSlipLine)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(TimeSlipLine)); }
		}

		#endregion

	}
}
