namespace Sage.Simply.Domain.Entities
{
	using System;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.Simply.Domain.Entities.Collections;
	using Sage.Simply.DataAccess.Collections;
	using Sage.Simply.DataAccess;
	using global::Simply.Domain.Utility;

	/// <summary>
	/// EmployeeUDF
	/// </summary>		
	///
	public class EmployeeUDF : NonAcctUDF
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>		
		public EmployeeUDF(): base()
		{
			// Every constructor sets MergeRule to Overwrite, so a new constructor must do the
			// same, or this entity will merge under a different rule from the others.
			MergeRule = TableMergeRule.Overwrite;
		}

		/// <summary>
		/// Parameterized constructor.
		/// </summary>
		/// <param name="parent">Parent</param>
		/// <param name="parentPropertyName">ParentPropertyName</param>
		public EmployeeUDF(ITracksChanges parent, string parentPropertyName):
			base(parent, parentPropertyName) 
		{
			MergeRule =  TableMergeRule.Overwrite;
		}

		/// <summary>
		/// Parameterized constructor.
		/// </summary>
		/// <param name="parent">Parent</param>
		/// <param name="parentPropertyName">ParentPropertyName</param>
		/// <param name="dho">DHO Object.</param>
		public EmployeeUDF(ITracksChanges parent, string parentPropertyName, EmployeeUDFDHO dho): 
			base(parent, parentPropertyName)
		{
			// The supplied DHO is attached before MergeRule is set, so the record is backed by the
			// caller's DHO and no new one is made for it.
			SetDHO(dho);
			MergeRule =  TableMergeRule.Overwrite;
		}

		/// <summary>
		/// Parameterized constructor.
		/// </summary>
		/// <param name="id">ID</param>
		public EmployeeUDF(int id)
		{
			// This constructor only sets the ID on the DHO and loads nothing; call Load()
			// afterwards to fill in the fields.
			MyDHO.ID = id;
			MergeRule =  TableMergeRule.Overwrite;
		}

		#endregion

		#region Protected interface

		/// <summary>
		/// The DHO Object.
		/// </summary>
		protected EmployeeUDFDHO MyDHO { [System.Diagnostics.DebuggerStepThrough] get { return (EmployeeUDFDHO)DHO; } }

		/// <summary>
		/// Gets the key.
		/// </summary>
		/// <value>The key.</value>
		public KeyInfo<System.Int32> Key { [System.Diagnostics.DebuggerStepThrough] get { return (KeyInfo<System.Int32>)MyDHO.Key; } }

		/// <summary>
		/// Retrieves the DLO.
		/// </summary>
		protected override EntityDLO DLO { get { return EmployeeUDFDLO.Instance; } }

		#endregion

		#region Public Properties

		/// <summary>
		/// Feild Attributes: Required="" Length="50" DataType="Text"
		/// </summary>
		[ValidateStringLength(MaxLength = 50)]
		public override System.String UsrDfnd1
		{
			get 
			{				
				return base.UsrDfnd1;
			}
			set 
			{
				base.UsrDfnd1 = value;
			}
		}
		
		/// <summary>
		/// Feild Attributes: Required="" Length="50" DataType="Text"
		/// </summary>
		[ValidateStringLength(MaxLength = 50)]
		public override System.String UsrDfnd2
		{
			get 
			{				
				return base.UsrDfnd2;
			}
			set 
			{
				base.UsrDfnd2 = value;
			}
		}
		
		/// <summary>
		/// Feild Attributes: Required="" Length="50" DataType="Text"
		/// </summary>
		[ValidateStringLength(MaxLength = 50)]
		public override System.String UsrDfnd3
		{
			get 
			{				
				return base.UsrDfnd3;
			}
			set 
			{
				base.UsrDfnd3 = value;
			}
		}
		
		/// <summary>
		/// Feild Attributes: Required="" Length="50" DataType="Text"
		/// </summary>
		[ValidateStringLength(MaxLength = 50)]
		public override System.String UsrDfnd4
		{
			get 
			{				
				return base.UsrDfnd4;
			}
			set 
			{
				base.UsrDfnd4 = value;
			}
		}
		
		/// <summary>
		/// Feild Attributes: Required="" Length="50" DataType="Text"
		/// </summary>
		[ValidateStringLength(MaxLength = 50)]
		public override System.String UsrDfnd5
		{
			get 
			{				
				return base.UsrDfnd5;
			}
			set 
			{
				base.UsrDfnd5 = value;
			}
		}
		
		#region Field length constants
		
		/// <summary>
		/// Length for UsrDfnd1
		/// </summary>
		public const int LENGTH_USR_DFND1 = 50;
		
		/// <summary>
		/// Length for UsrDfnd2
		/// </summary>
		public const int LENGTH_USR_DFND2 = 50;
		
		/// <summary>
		/// Length for UsrDfnd3
		/// </summary>
		public const int LENGTH_USR_DFND3 = 50;
		
		/// <summary>
		/// Length for UsrDfnd4
		/// </summary>
		public const int LENGTH_USR_DFND4 = 50;
		
		/// <summary>
		/// Length for UsrDfnd5
		/// </summary>
		public const int LENGTH_USR_DFND5 = 50;
		#endregion
		#endregion

		#region Public Methods

		/// <summary>
		/// Returns the next pid (to be used with a newly added entity) in the database
		/// while locking the table (method should be used when not in a transaction)
		/// </summary>
		/// <returns></returns>
		public override System.Int32 LockNextPID()
		{
			// This locks the table while it reads the next pid, so it is meant for use outside a
			// transaction, as the summary says.
			return EmployeeUDFDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Unlike LockNextPID, this reads the next pid without locking the table.
		/// </summary>
		public override System.Int32 GetNextPID()
		{
			return EmployeeUDFDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Determines whether the table corresponding to this entity has been changed. 
		/// This is to compensate for the case where you insert into two copies of the table and use
		/// the same pid, which causes one insert to fail. If you then create another new entity to make up 
		/// the difference with the same pid (whithout resetting the table status) it will think it is 
		/// safe to save because it created a new entity to take the count and it a table status..
		/// </summary>
		/// <returns>True if the table status has been changed</returns>
		public override bool IsStatusChanged()
		{
			// A true result means another insert has used the table since its status was last
			// read, so a pid obtained earlier may already be taken.
			return EmployeeUDFDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Constructs a new instance that is based on the current instance's
		/// type. Note that it uses the type for the particular instance being called,
		/// so derived classes will create an instance of the derived class type rather
		/// than the base class type.
		/// </summary>		
		/// <returns>New Instance</returns>	
		public override SimplyEntity CreateInstance()
		{
			return new EmployeeUDF();
		}

		/// <summary>
		/// Creates the DHO Object
		/// </summary>
		/// <returns>DHO</returns>
		protected override EntityDHO CreateDHO()
		{
			return new EmployeeUDFDHO();
		}

		#region Load methods

		/// <summary>
		/// Loads the entity using its current ID.
		/// </summary>
		/// <returns>True if successfull</returns>
		public override bool Load()
		{
			// PostPropertySet runs only after a successful load, so a failed load leaves the
			// entity's change state as it was.
			bool success = Load(MyDHO.ID);
			if (success)
			{
				PostPropertySet(String.Empty, null);
			}
			return success;		
		}

		/// <summary>
		/// Loads the entity and all children
		/// </summary>
		/// <param name="id">Id</param>
		/// <returns>Success</returns>
		public bool LoadWithChildren(int id)
		{
			// The int id is wrapped in a KeyInfo<Int32> because the base loader takes the key form
			// that MyDHO.Key uses.
			return base.LoadWithChildren(new KeyInfo<Int32>(id));
		}

		/// <summary>
		/// Will reset any changed properties of this entity back to their
		/// original value. 
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// Resets the entity as added.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			// The ID is cleared after the base reset, so the entity saves as a new row and takes a
			// fresh pid, not the old one.
			base.ResetAsAddedInternal();
			MyDHO.ID = 0;
		}

		#endregion		

		#region Merge

		/// <summary>
		/// Performs a merge operation using the entity loaded from disk (fromDisk) and
		/// merges all this instance's changed data into it. If throwIfMergeRequired is true
		/// then an exception will be thrown if a changed property in this instance has
		/// changed in the from disk instance
		/// </summary>
		/// <remarks>
		/// Note that generally you don't want to pass true for throwIfMergeRequired
		/// because it will always throw because the entity's timestamp will
		/// be different.
		/// </remarks>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// A null or wrongly typed fromDisk throws at once, before any field of this instance
			// has changed.
			EmployeeUDF fromDiskEntity = fromDisk as EmployeeUDF;
			if (fromDiskEntity == null)
				throw new MergePropertyException("EmployeeUDF", "none", this, null);
				
			// Each field follows the same rule. The original value is used if one was recorded,
			// and the current value if not. When the disk value differs from that baseline, the
			// disk value is taken. It throws only if the field changed locally and the disk value
			// also differs from the local edit. Example: original "A", local "B", disk "C" throws;
			// original "A", local "A", disk "C" takes "C".
			object originalValue = null;
			bool isOrig = GetOriginalFieldValue("ID", out originalValue);                 					
			if (!isOrig)
				originalValue = ID;
			// ID goes through the same check as the data fields, so a row whose key differs on
			// disk can raise a conflict here.
			if (!Object.Equals(originalValue, fromDiskEntity.ID))
			{
				if ((isOrig) && (!Object.Equals(ID, fromDiskEntity.ID)))
					throw new MergePropertyException("EmployeeUDF", "ID", ID, fromDiskEntity.ID);
				ID = fromDiskEntity.ID;
			}
			
			isOrig = GetOriginalFieldValue("UsrDfnd1", out originalValue);                 					
			if (!isOrig)
				originalValue = UsrDfnd1;
			if (!Object.Equals(originalValue, fromDiskEntity.UsrDfnd1))
			{
				if ((isOrig) && (!Object.Equals(UsrDfnd1, fromDiskEntity.UsrDfnd1)))
					throw new MergePropertyException("EmployeeUDF", "UsrDfnd1", UsrDfnd1, fromDiskEntity.UsrDfnd1);
				UsrDfnd1 = fromDiskEntity.UsrDfnd1;
			}
			
			isOrig = GetOriginalFieldValue("UsrDfnd2", out originalValue);                 					
			if (!isOrig)
				originalValue = UsrDfnd2;
			if (!Object.Equals(originalValue, fromDiskEntity.UsrDfnd2))
			{
				if ((isOrig) && (!Object.Equals(UsrDfnd2, fromDiskEntity.UsrDfnd2)))
					throw new MergePropertyException("EmployeeUDF", "UsrDfnd2", UsrDfnd2, fromDiskEntity.UsrDfnd2);
				UsrDfnd2 = fromDiskEntity.UsrDfnd2;
			}
			
			isOrig = GetOriginalFieldValue("UsrDfnd3", out originalValue);                 					
			if (!isOrig)
				originalValue = UsrDfnd3;
			if (!Object.Equals(originalValue, fromDiskEntity.UsrDfnd3))
			{
				if ((isOrig) && (!Object.Equals(UsrDfnd3, fromDiskEntity.UsrDfnd3)))
					throw new MergePropertyException("EmployeeUDF", "UsrDfnd3", UsrDfnd3, fromDiskEntity.UsrDfnd3);
				UsrDfnd3 = fromDiskEntity.UsrDfnd3;
			}
			
			isOrig = GetOriginalFieldValue("UsrDfnd4", out originalValue);                 					
			if (!isOrig)
				originalValue = UsrDfnd4;
			if (!Object.Equals(originalValue, fromDiskEntity.UsrDfnd4))
			{
				if ((isOrig) && (!Object.Equals(UsrDfnd4, fromDiskEntity.UsrDfnd4)))
					throw new MergePropertyException("EmployeeUDF", "UsrDfnd4", UsrDfnd4, fromDiskEntity.UsrDfnd4);
				UsrDfnd4 = fromDiskEntity.UsrDfnd4;
			}
			
			isOrig = GetOriginalFieldValue("UsrDfnd5", out originalValue);                 					
			if (!isOrig)
				originalValue = UsrDfnd5;
			if (!Object.Equals(originalValue, fromDiskEntity.UsrDfnd5))
			{
				if ((isOrig) && (!Object.Equals(UsrDfnd5, fromDiskEntity.UsrDfnd5)))
					throw new MergePropertyException("EmployeeUDF", "UsrDfnd5", UsrDfnd5, fromDiskEntity.UsrDfnd5);
				UsrDfnd5 = fromDiskEntity.UsrDfnd5;
			}
			
			// The PopInfo fields come from the base class but are merged in the same way, so a
			// local edit to them can also raise a conflict.
			isOrig = GetOriginalFieldValue("PopInfo1", out originalValue);                 					
			if (!isOrig)
				originalValue = PopInfo1;
			if (!Object.Equals(originalValue, fromDiskEntity.PopInfo1))
			{
				if ((isOrig) && (!Object.Equals(PopInfo1, fromDiskEntity.PopInfo1)))
					throw new MergePropertyException("EmployeeUDF", "PopInfo1", PopInfo1, fromDiskEntity.PopInfo1);
				PopInfo1 = fromDiskEntity.PopInfo1;
			}
			
			isOrig = GetOriginalFieldValue("PopInfo2", out originalValue);                 					
			if (!isOrig)
				originalValue = PopInfo2;
			if (!Object.Equals(originalValue, fromDiskEntity.PopInfo2))
			{
				if ((isOrig) && (!Object.Equals(PopInfo2, fromDiskEntity.PopInfo2)))
					throw new MergePropertyException("EmployeeUDF", "PopInfo2", PopInfo2, fromDiskEntity.PopInfo2);
				PopInfo2 = fromDiskEntity.PopInfo2;
			}
			
			isOrig = GetOriginalFieldValue("PopInfo3", out originalValue);                 					
			if (!isOrig)
				originalValue = PopInfo3;
			if (!Object.Equals(originalValue, fromDiskEntity.PopInfo3))
			{
				if ((isOrig) && (!Object.Equals(PopInfo3, fromDiskEntity.PopInfo3)))
					throw new MergePropertyException("EmployeeUDF", "PopInfo3", PopInfo3, fromDiskEntity.PopInfo3);
				PopInfo3 = fromDiskEntity.PopInfo3;
			}
			
			isOrig = GetOriginalFieldValue("PopInfo4", out originalValue);                 					
			if (!isOrig)
				originalValue = PopInfo4;
			if (!Object.Equals(originalValue, fromDiskEntity.PopInfo4))
			{
				if ((isOrig) && (!Object.Equals(PopInfo4, fromDiskEntity.PopInfo4)))
					throw new MergePropertyException("EmployeeUDF", "PopInfo4", PopInfo4, fromDiskEntity.PopInfo4);
				PopInfo4 = fromDiskEntity.PopInfo4;
			}
			
			isOrig = GetOriginalFieldValue("PopInfo5", out originalValue);                 					
			if (!isOrig)
				originalValue = PopInfo5;
			if (!Object.Equals(originalValue, fromDiskEntity.PopInfo5))
			{
				if ((isOrig) && (!Object.Equals(PopInfo5, fromDiskEntity.PopInfo5)))
					throw new MergePropertyException("EmployeeUDF", "PopInfo5", PopInfo5, fromDiskEntity.PopInfo5);
				PopInfo5 = fromDiskEntity.PopInfo5;
			}
			// Any extra merging runs only after every field above has merged without throwing.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);

		}

		/// <summary>
		/// Creates a new instance of this class based on its current Key/Primary Keys/ID
		/// values
		/// </summary>
		/// <returns>New Entity</returns>
		protected override Entity NewBasedOnCurrent()
		{
			// A fresh instance is loaded from the current key, so it holds the stored values, not
			// this instance's unsaved edits.
			EmployeeUDF tempObj = new EmployeeUDF();
			tempObj.LoadByKey(DHO.Key);
			return tempObj;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

		#endregion

		#endregion

		#region Of Static Methods

		/// <summary>
		/// Deletes all records
		/// </summary>
		/// <returns>Number of records deleted</returns>
		public static int DeleteAll()
		{			
			// When a DatabaseException is handled outside a transaction, this method returns 0 and
			// does not throw.
			int deleted = 0;
			try
			{
				deleted = EmployeeUDFDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
				// Inside a transaction the exception is rethrown so the caller can roll back.
				// Outside one it goes to the domain handler and the default result is returned.
				// The static methods below follow the same rule.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(dex);
			}
			return deleted;
		}

		/// <summary>
		/// Counts all records
		/// </summary>
		/// <returns>Number of records</returns>
		public static long CountAll()
		{			
			// Outside a transaction, a handled database error gives a count of 0, which cannot be
			// told apart from an empty table.
			long count = 0;
			try
			{
				count = EmployeeUDFDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(dex);
			}
			return count;
		}

		/// <summary>
		/// Determins if any records exist
		/// </summary>
		/// <returns>True if any exist</returns>
		public static bool DoesAnyExist()
		{			
			// Outside a transaction, a handled database error reports that no records exist.
			bool exists = false;
			try
			{
				exists = EmployeeUDFDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(dex);
			}
			return exists;
		}

		/// <summary>
		/// Deletes a particular employeeUDF
		/// </summary>
		/// <param name="id">ID</param>		
		public static void Delete(System.Int32 id)
		{
			try
			{
				// The single id is wrapped in a one-item key array because DeleteKeys works on a
				// batch of keys.
				EmployeeUDFDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<System.Int32>(id)}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(dex);
			}
		}

		/// <summary>
		/// Load by PK
		/// </summary>
		/// <param name="id">ID</param>
		/// <returns>Success</returns>
		public bool Load(System.Int32 id)
		{
			// TryLoad returns false when no row matches, so this method reports a missing id with
			// false instead of throwing.
			bool success = TryLoad(new KeyInfo<System.Int32>(id));
			if (success)
			{
				PostPropertySet(String.Empty, null);
			}
			return success;		
		}

		/// <summary>
		/// This calls Load with a KeyInfo, not TryLoad, so the caller is expected to know the row
		/// exists. PostPropertySet runs whatever the result.
		/// </summary>
		public void LoadExists(System.Int32 id)
		{
			Load(new KeyInfo<System.Int32>(id));
			PostPropertySet(String.Empty, null);
		}

		/// <summary>
		/// Determines if Exists
		/// </summary>
		/// <param name="id">ID</param>
		/// <returns></returns>
		public static bool DoesExist(System.Int32 id)
		{
			// Outside a transaction, a handled database error reports that the record does not
			// exist.
			bool exists = false;
			try
			{
				exists = Entity.DoesEntityExist(new KeyInfo<System.Int32>(id), EmployeeUDFDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(dex);
			}
			return exists;
		}

		/// <summary>
		/// Deletes the records matching the filter.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				EmployeeUDFDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(dex);
			}
		}

		/// <summary>
		/// Static event that will be raised any time any
		/// EmployeeUDF instance is saved.
		/// </summary>
		public static event SavedEventHandler EmployeeUDFSaved
		{
			add
			{
				// The handler is registered under typeof(EmployeeUDF), so it fires for saves of
				// every instance of this type, not for one object.
				AddStaticSavedEventHandler(value, typeof(EmployeeUDF));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(EmployeeUDF));
			}
		}

		/// <summary>
		/// Static event that will be raised any time any
		/// EmployeeUDF instance is deleted.
		/// </summary>
		public static event DeletedEventHandler EmployeeUDFDeleted
		{
			add
			{
				AddStaticDeletedEventHandler(value, typeof(EmployeeUDF));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(EmployeeUDF));
			}
		}

		#endregion

	}
}
