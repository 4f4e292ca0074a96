using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.Domain.Entities.Collections;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Provides data access, validation and business logic on a entity InvSerialNumber.
	/// </summary>
	public class InvSerialNumber : SimplyEntity
	{
		/// <summary>
		/// The fields from here to m_inventId hold transaction working state only: they are not in
		/// the DHO, so Load, Merge and RejectChanges leave them untouched, and only CopyTo carries
		/// them over.
		/// </summary>
		private short m_origStatus;
		private bool m_noAdjStatus;
		private bool m_usedInOrigTransac;
		private bool m_isDuplicate;
		private DateTime? m_availDate;
        private bool m_newNum;
        private Int32 m_inventId;
		
		/// <summary>
		/// The length of the SerialNum field
		/// </summary>
		public const int LENGTH_SERIAL_NUM = 52;
		/// <summary>
		/// The length of the Source field
		/// </summary>
		public const int LENGTH_SOURCE = 20;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="InvSerialNumber"/> class.
		/// </summary>
		public InvSerialNumber()
		{
			// Every constructor sets the Substitute merge rule, so each way of creating the entity
			// merges on the same terms.
			MergeRule = TableMergeRule.Substitute; 
			
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InvSerialNumber"/> class.
		/// </summary>
		/// <param name="parent">The parent business object.</param>
		/// <param name="parentPropertyName">The parent property that sets this business object.</param>
		/// <exception cref="System.ArgumentException">The object implementing ITracksChanges must derive from Entity.</exception>		
		public InvSerialNumber(ITracksChanges parent, String parentPropertyName)
			: base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Substitute;
			 
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="InvSerialNumber"/> class.
		/// Used internally when loading sets of records to avoid hitting the
		/// database multiple times.
		/// </summary>
		/// <param name="parent">The parent business object.</param>
		/// <param name="parentPropertyName">The parent property that sets this business object.</param>
		/// <param name="dho">The DHO used to construct this object. THIS SHOULD NOT BE USED FROM OUTSIDE OF THE ENTITY SUBSYSTEM.</param>
		/// <exception cref="System.ArgumentException">The object implementing ITracksChanges must derive from Entity.</exception>		
		public InvSerialNumber(ITracksChanges parent, String parentPropertyName, InvSerialNumberDHO dho)
			: base(parent, parentPropertyName)
		{
			// The DHO is set first so the instance wraps the already-loaded row data instead of
			// creating its own and going back to the database.
			SetDHO(dho); 
			MergeRule = TableMergeRule.Substitute;
			 
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="InvSerialNumber"/> class.
		/// </summary>
		/// <param name="id">The id of a unique instance</param>
		public InvSerialNumber(Int32 id)
		{
			// Only the key is set here; no fields are read until Load is called.
			MyDHO.Id = id;
			MergeRule = TableMergeRule.Substitute;
			 
		}
		#endregion

		/// <summary>
		/// Gets the data fields in this object.
		/// </summary>
		/// <value>The MyDHO.</value>		
		protected InvSerialNumberDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (InvSerialNumberDHO)DHO; }
		}
		/// <summary>
		/// Gets the key for this object.
		/// </summary>
		/// <value>The key.</value>
		public new KeyInfo<Int32> Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (KeyInfo<Int32>)MyDHO.Key; }
		}

		/// <summary>
		/// Gets the DLO.  If constructed, this will be an InvSerialNumberDLO.
		/// </summary>
		/// <value></value>
		protected override EntityDLO DLO
		{
			get
			{
				return InvSerialNumberDLO.Instance;
			}
		}

#region ALL PROPERTIES
		/// <summary>
		/// Gets or sets the Id value for the Id property.
		/// This is the database table's primary key.
		/// </summary>
		/// <value>The Id value.</value>
		public virtual Int32 Id
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Id; }
			set 
			{
				if( Id != value )
				{
					PrePropertySet("Id", Id, value);
					try
					{
						MyDHO.Id = value;
					}
					finally
					{
						PostPropertySet("Id", value);
					}
				}
			}
		}


		/// <summary>
		/// Gets or sets the InvLotId value for the InvLotId property.
		/// This is the database table's primary key.
		/// </summary>
		/// <value>The InvLotId value.</value>
		public virtual Int32 InvLotId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.InvLotId; }
			set 
			{
				if( InvLotId != value )
				{
					PrePropertySet("InvLotId", InvLotId, value);
					try
					{
						MyDHO.InvLotId = value;
					}
					finally
					{
						PostPropertySet("InvLotId", value);
					}
				}
			}
		}


		/// <summary>
		/// Gets or sets the SerialNum value for the SerialNum property.
		/// </summary>
		/// <value>The SerialNum value.</value>
		[ValidateStringLength(MaxLength = 52)]
		public virtual String SerialNum
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.SerialNum; }
			set 
			{
				if( SerialNum != value )
				{
					PrePropertySet("SerialNum", SerialNum, value);
					try
					{
						MyDHO.SerialNum = value;
					}
					finally
					{
						PostPropertySet("SerialNum", value);
					}
				}
			}
		}


		/// <summary>
		/// Gets or sets the Status value for the Status property.
		/// </summary>
		/// <value>The Status value.</value>
		public virtual Int16 Status
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Status; }
			set 
			{
				if( Status != value )
				{
					PrePropertySet("Status", Status, value);
					try
					{
						MyDHO.Status = value;
					}
					finally
					{
						PostPropertySet("Status", value);
					}
				}
			}
		}


		/// <summary>
		/// Gets or sets the ITJour value for the ITJour property.
		/// </summary>
		/// <value>The ITJour value.</value>
		public virtual Int16 ITJour
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.ITJour; }
			set 
			{
				if( ITJour != value )
				{
					PrePropertySet("ITJour", ITJour, value);
					try
					{
						MyDHO.ITJour = value;
					}
					finally
					{
						PostPropertySet("ITJour", value);
					}
				}
			}
		}


		/// <summary>
		/// Gets or sets the Source value for the Source property.
		/// </summary>
		/// <value>The Source value.</value>
		[ValidateStringLength(MaxLength = 20)]
		public virtual String Source
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Source; }
			set 
			{
				if( Source != value )
				{
					PrePropertySet("Source", Source, value);
					try
					{
						MyDHO.Source = value;
					}
					finally
					{
						PostPropertySet("Source", value);
					}
				}
			}
		}


		/// <summary>
		/// Gets or sets the TrfLoc value for the TrfLoc property.
		/// </summary>
		/// <value>The TrfLoc value.</value>
		public virtual Boolean TrfLoc
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.TrfLoc; }
			set 
			{
				if( TrfLoc != value )
				{
					PrePropertySet("TrfLoc", TrfLoc, value);
					try
					{
						MyDHO.TrfLoc = value;
					}
					finally
					{
						PostPropertySet("TrfLoc", value);
					}
				}
			}
		}

#endregion //ALL PROPERTIES

#region Other functionality
		/// <summary>
		/// This appropriately gets the next persisted ID for this object.
		/// </summary>
		/// <returns>The next persisted ID.</returns>
		public override Int32 LockNextPID()
		{
			return InvSerialNumberDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}		
		/// <summary>
		/// Gets the next persisted ID without obtaining a lock.
		/// </summary>
		/// <returns></returns>
		public override Int32 GetNextPID()
		{
			return InvSerialNumberDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Gets the status changed value for the Status property.
		/// </summary>
		/// <returns>The status changed value.</returns>
		public override bool IsStatusChanged()
		{
			return InvSerialNumberDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}		

		/// <summary>
		/// Creates a new instance of the InvSerialNumber class.
		/// </summary>
		/// <returns>The SimplyEntity class.</returns>
		public override SimplyEntity CreateInstance()
		{
			return new InvSerialNumber();
		}

		/// <summary>
		/// Creates a new instance of the InvSerialNumberDHO class.
		/// </summary>
		/// <returns>The EntityDHO class.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new InvSerialNumberDHO();
		}

		/// <summary>
		/// Loads a InvSerialNumber object with data from the database using the current key fields.
		/// This method does not load child objects.
		/// </summary>
		/// <returns><c>True</c> if object found, <c>False</c> if not found.</returns>
		/// <exception cref="ProgrammingErrorException">Not all key fields are set.</exception>

		public override Boolean Load()
		{
			// The load goes by Id alone, so the other fields, InvLotId included, play no part in
			// the lookup.
			Boolean retValue = Load(MyDHO.Id);
			// The empty property name raises one change notice for the whole object, and only when
			// a row was found; a failed load leaves listeners unnotified.
			if(retValue) PostPropertySet("", null);
			return retValue;
		}

		/// <summary>
		/// Loads a InvSerialNumber object and its children with data from the database using the current key fields.
		/// </summary>
		/// <returns><c>True</c> if object found, <c>False</c> if not found.</returns>
		/// <exception cref="ProgrammingErrorException">Not all key fields are set.</exception>

		public Boolean LoadWithChildren(Int32 id)
		{
			return LoadWithChildren(new KeyInfo<Int32>(id));
		}

		/// <summary>
		/// Rejects all pending changes on this object.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// Used internally to reset this object so that it is added as a new row in the database.
		/// The primary key is cleared.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// Clearing Id to zero makes the next save insert a new row instead of overwriting the
			// one the object was loaded from.
			MyDHO.Id = 0;
		}

		/// <summary>
		/// Merges this instance with data from disk and throws an exception if they can not be merged.
		/// </summary>
		/// <param name="fromDisk">The object as loaded from disk.</param>
		/// <param name="throwIfMergeRequired">Set to true to throw if required, false if not.</param>
		/// <exception cref="System.ArgumentException">If the object passed in is not the same type as this object.</exception>		
		public override void Merge(Object fromDisk, bool throwIfMergeRequired)
		{
			// Any other type, and null as well, fails the cast and raises a merge exception before
			// any field is touched.
			InvSerialNumber fromDiskSqObj = fromDisk as InvSerialNumber;
			if(fromDiskSqObj == null)
				throw new MergePropertyException("InvSerialNumber", "none", this, null);

			Object origVal;
			Boolean origExists;
			
			// This per-field pattern repeats for each column. With no recorded original, the
			// current value stands in as the baseline. A disk value that differs from the baseline
			// is taken, unless the field was edited locally to something else as well; that
			// two-sided conflict throws. For example, original 1, local 2, disk 3 throws, while
			// original 1, local 1, disk 3 takes 3.
			origExists = GetOriginalFieldValue("Id", out origVal);
			if(!origExists) origVal = Id;
			if(!object.Equals(origVal, fromDiskSqObj.Id))
			{
				if(origExists && !object.Equals(Id, fromDiskSqObj.Id))
					throw new MergePropertyException("InvSerialNumber", "Id", Id, fromDiskSqObj.Id);
				// Assigning through the property rather than the DHO makes the change go through
				// PrePropertySet and PostPropertySet like any user edit.
				Id = fromDiskSqObj.Id;
			}

			origExists = GetOriginalFieldValue("InvLotId", out origVal);
			if(!origExists) origVal = InvLotId;
			if(!object.Equals(origVal, fromDiskSqObj.InvLotId))
			{
				if(origExists && !object.Equals(InvLotId, fromDiskSqObj.InvLotId))
					throw new MergePropertyException("InvSerialNumber", "InvLotId", InvLotId, fromDiskSqObj.InvLotId);
				InvLotId = fromDiskSqObj.InvLotId;
			}

			origExists = GetOriginalFieldValue("SerialNum", out origVal);
			if(!origExists) origVal = SerialNum;
			if(!object.Equals(origVal, fromDiskSqObj.SerialNum))
			{
				if(origExists && !object.Equals(SerialNum, fromDiskSqObj.SerialNum))
					throw new MergePropertyException("InvSerialNumber", "SerialNum", SerialNum, fromDiskSqObj.SerialNum);
				SerialNum = fromDiskSqObj.SerialNum;
			}

			origExists = GetOriginalFieldValue("Status", out origVal);
			if(!origExists) origVal = Status;
			if(!object.Equals(origVal, fromDiskSqObj.Status))
			{
				if(origExists && !object.Equals(Status, fromDiskSqObj.Status))
					throw new MergePropertyException("InvSerialNumber", "Status", Status, fromDiskSqObj.Status);
				Status = fromDiskSqObj.Status;
			}

			origExists = GetOriginalFieldValue("ITJour", out origVal);
			if(!origExists) origVal = ITJour;
			if(!object.Equals(origVal, fromDiskSqObj.ITJour))
			{
				if(origExists && !object.Equals(ITJour, fromDiskSqObj.ITJour))
					throw new MergePropertyException("InvSerialNumber", "ITJour", ITJour, fromDiskSqObj.ITJour);
				ITJour = fromDiskSqObj.ITJour;
			}

			origExists = GetOriginalFieldValue("Source", out origVal);
			if(!origExists) origVal = Source;
			if(!object.Equals(origVal, fromDiskSqObj.Source))
			{
				if(origExists && !object.Equals(Source, fromDiskSqObj.Source))
					throw new MergePropertyException("InvSerialNumber", "Source", Source, fromDiskSqObj.Source);
				Source = fromDiskSqObj.Source;
			}

			origExists = GetOriginalFieldValue("TrfLoc", out origVal);
			if(!origExists) origVal = TrfLoc;
			if(!object.Equals(origVal, fromDiskSqObj.TrfLoc))
			{
				if(origExists && !object.Equals(TrfLoc, fromDiskSqObj.TrfLoc))
					throw new MergePropertyException("InvSerialNumber", "TrfLoc", TrfLoc, fromDiskSqObj.TrfLoc);
				TrfLoc = fromDiskSqObj.TrfLoc;
			}

			// This runs only after every column merged without a conflict, since any conflict
			// throws first.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Returns an instance of this entity that contains the latest information from the database based on
		/// this entity's key.
		/// </summary>
		/// <returns>A new instance of this entity.</returns>
		protected override Entity NewBasedOnCurrent()
		{
			InvSerialNumber newOne = new InvSerialNumber();
			// The key is read from the DHO, so the fresh instance reflects what is stored now and
			// carries none of this object's pending edits.
			newOne.LoadByKey(DHO.Key);
			return newOne;
		}
		#region LoadByKey
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		#endregion //LoadByKey

		/// <summary>
		/// Deletes all InvSerialNumber records.
		/// </summary>
		/// <returns>The number of records deleted.</returns>
		public static Int32 DeleteAll()
		{
			Int32 deleted = 0;
			try
			{
				deleted = InvSerialNumberDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException ex)
			{
				// Inside a transaction the error is rethrown so the caller can roll back. Outside
				// one it is handled here and the default of 0 is returned, which looks the same as
				// nothing deleted.
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return deleted;
		}

		/// <summary>
		/// Counts all InvSerialNumber records.
		/// </summary>
		/// <returns>The number of records.</returns>
		public static Int64 CountAll()
		{
			Int64 count = 0;
			try
			{
				count = InvSerialNumberDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException ex)
			{
				// The same rule applies: a handled failure outside a transaction returns 0 as if
				// the table were empty.
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return count;
		}

		/// <summary>
		/// Determines whether any InvSerialNumber record exists.
		/// </summary>
		/// <returns><c>true</c> if any record exists, <c>false</c> if not.</returns>
		public static Boolean DoesAnyExist()
		{
			Boolean exists = false;
			try
			{
				exists = InvSerialNumberDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException ex)
			{
				// A handled failure outside a transaction returns false, which cannot be told
				// apart from no rows.
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return exists;
		}

		/// <summary>
		/// Deletes the InvSerialNumber record with the given key.
		/// </summary>
		/// <param name="id">The id of the record to delete.</param>
		public static void Delete(Int32 id)
		{
			try
			{
				InvSerialNumberDLO dlo = InvSerialNumberDLO.Instance;
				KeyInfoBase[] keys = new KeyInfoBase[] { new KeyInfo<Int32>(id) };
				dlo.DeleteKeys(keys, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException ex)
			{
				// Outside a transaction, a failed delete is handled here and the caller is not
				// told.
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Loads a InvSerialNumber object with data from the database using the given key.
		/// </summary>
		/// <param name="id">The id of the record to load.</param>
		/// <returns><c>True</c> if object found, <c>False</c> if not found.</returns>
		public Boolean Load(Int32 id)
		{
			// TryLoad reports a missing row as false, whereas LoadExists below goes through
			// base.Load for a row expected to be present.
			Boolean retValue = TryLoad(new KeyInfo<Int32>(id));
			if(retValue) PostPropertySet("", null);
			return retValue;
		}

		/// <summary>
		/// Loads a InvSerialNumber object that is known to exist in the database.
		/// </summary>
		/// <param name="id">The id of the record to load.</param>
		public void LoadExists(Int32 id)
		{
			base.Load(new KeyInfo<Int32>(id));
			PostPropertySet("", null);
		}

		/// <summary>
		/// Determines whether a InvSerialNumber record with the given key exists.
		/// </summary>
		/// <param name="id">The id to look for.</param>
		/// <returns><c>true</c> if the record exists, <c>false</c> if not.</returns>
		public static Boolean DoesExist(Int32 id)
		{
			Boolean exists = false;
			try
			{
				// Outside a transaction a database error gives false, the same answer as a missing
				// row.
				exists = Entity.DoesEntityExist(new KeyInfo<Int32>(id), InvSerialNumberDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException ex)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
			return exists;
		}

		/// <summary>
		/// Deletes the InvSerialNumber records that match the given filter.
		/// </summary>
		/// <param name="filter">The filter selecting the records to delete.</param>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				InvSerialNumberDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException ex)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Occurs when any InvSerialNumber is saved.
		/// </summary>
		public static event SavedEventHandler InvSerialNumberSaved
		{
			// Handlers are registered per type, so they fire for any InvSerialNumber instance, and
			// each one stays registered until it is removed.
			add { Entity.AddStaticSavedEventHandler(value, typeof(InvSerialNumber)); }
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(InvSerialNumber)); }
		}

		/// <summary>
		/// Occurs when any InvSerialNumber is deleted.
		/// </summary>
		public static event DeletedEventHandler InvSerialNumberDeleted
		{
			add { Entity.AddStaticDeletedEventHandler(value, typeof(InvSerialNumber)); }
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(InvSerialNumber)); }
		}

		/// <summary>
		/// Gets or sets the original status.
		/// </summary>
		public short OriginalStatus
		{
			get { return m_origStatus; }
			set { m_origStatus = value; }
		}

		/// <summary>
		/// Gets or sets whether the status is adjusted.
		/// </summary>
		public bool IsStatusAdjusted
		{
			// The getter returns m_noAdjStatus exactly as stored.
			get { return m_noAdjStatus; }
			set { m_noAdjStatus = value; }
		}

		/// <summary>
		/// Gets or sets whether the serial number is used in the original transaction.
		/// </summary>
		public bool IsUsedInOriginalTransaction
		{
			get { return m_usedInOrigTransac; }
			set { m_usedInOrigTransac = value; }
		}

		/// <summary>
		/// Gets or sets whether the serial number is a duplicate.
		/// </summary>
		public bool IsSerialNumDuplicate
		{
			get { return m_isDuplicate; }
			set { m_isDuplicate = value; }
		}

		/// <summary>
		/// Gets or sets the available date.
		/// </summary>
		public DateTime? AvailableDate
		{
			get { return m_availDate; }
			set { m_availDate = value; }
		}

		/// <summary>
		/// Gets or sets whether this is a new serial number.
		/// </summary>
		public bool IsNewSN
		{
			get { return m_newNum; }
			set { m_newNum = value; }
		}

		/// <summary>
		/// Gets or sets the inventory id.
		/// </summary>
		public Int32 InventId
		{
			get { return m_inventId; }
			set { m_inventId = value; }
		}

		/// <summary>
		/// Creates a copy of this object.
		/// </summary>
		/// <returns>The copy.</returns>
		public override object Clone()
		{
			InvSerialNumber copy = new InvSerialNumber();
			CopyTo(copy);
			return copy;
		}

		/// <summary>
		/// Copies the values of this object to another InvSerialNumber.
		/// </summary>
		/// <param name="obj">The object to copy to.</param>
		public override void CopyTo(object obj)
		{
			// The base copy runs first; the column values are then set through the properties, so
			// the target gets change notifications for each of them.
			base.CopyTo(obj);
			InvSerialNumber target = (InvSerialNumber)obj;
			target.Id = Id;
			target.InvLotId = InvLotId;
			target.SerialNum = SerialNum;
			target.Status = Status;
			target.ITJour = ITJour;
			target.Source = Source;
			target.TrfLoc = TrfLoc;
			// The working-state values are copied as well, so a clone keeps its transaction
			// context.
			target.OriginalStatus = OriginalStatus;
			target.IsStatusAdjusted = IsStatusAdjusted;
			target.IsUsedInOriginalTransaction = IsUsedInOriginalTransaction;
			target.IsSerialNumDuplicate = IsSerialNumDuplicate;
			target.AvailableDate = AvailableDate;
			target.IsNewSN = IsNewSN;
			target.InventId = InventId;
		}

		/// <summary>
		/// Loads a InvSerialNumber object using the serial number id and the inventory lot id.
		/// </summary>
		/// <param name="serialNumId">The serial number id.</param>
		/// <param name="inventLotId">The inventory lot id.</param>
		/// <returns><c>True</c> if object found, <c>False</c> if not found.</returns>
		public Boolean Load(Int32 serialNumId, Int32 inventLotId)
		{
			// Both values are set through the properties and so count as edits. Load then looks
			// the row up by Id only, and whatever inventLotId was passed is replaced by the stored
			// value when the row is found.
			Id = serialNumId;
			InvLotId = inventLotId;
			return Load();
		}

		#endregion //Other functionality
	}
}
