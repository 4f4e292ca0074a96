using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Diagnostics;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Collections;

namespace Sage.Simply.Domain.Entities
{
	public class TaxCode : SimplyEntity
	{
		#region Constants
		public const int LENGTH_CODE		= 2;
		public const int LENGTH_DESCRIPTION		= 50;
		public const int LENGTH_DESC_F		= 50;
		public const int TAXCODE_NONE = 1;
		public const int TAXCODE_ADJUST = 2;
		public const int TAXCODE_PRE90 = 3;
		public const int TAXCODE_EXCHROUND = 4;
		public const int TAXCODE_ADJNONREF = 5;
		public const int TAXCODE_STARTID = 11;
		public const short TAXRATEDECS = 4;
		private IBasicList m_taxCodeDetail;
		#endregion


		#region Constructors
	
		/// <summary>
		/// Create a new instance of this entity
		/// </summary>
		public TaxCode()
			:	base()
		{
			MergeRule = TableMergeRule.SqlTable;
		}
	
		/// <summary>
		/// Create a new instance of this entity with a parent
		/// </summary>
		public TaxCode(ITracksChanges parent, string parentPropertyName)
			:	base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.SqlTable;
		}
	
		/// <summary>
		/// Create a new instance of this entity with a parent and existing data
		/// </summary>
		public TaxCode(ITracksChanges parent, string parentPropertyName, TaxCodeDHO dho)
			:	base(parent, parentPropertyName)
		{
			// The DHO is set before MergeRule, so the supplied data replaces any default DHO
			// before the rule is applied.
			SetDHO(dho);
			MergeRule = TableMergeRule.SqlTable;
		}
	
		/// <summary>
		/// Create a dirty, but keyed instance of a TaxCode
		/// </summary>
		public TaxCode(
			int id, 
			int firstRev)
		{
			this.MyDHO.ID = id;
			this.MyDHO.FirstRev = firstRev;

			MergeRule = TableMergeRule.SqlTable;
		}
		#endregion
	
		#region Protected methods
	
		/// <summary>
		/// This will return the DHO for this instance casted as it's concrete type
		/// </summary>
		protected new TaxCodeDHO MyDHO { [DebuggerStepThrough] get { return (TaxCodeDHO)DHO; } }
	
		#endregion
	
		#region Public properties
		/// <summary>
		/// The key for this instance
		/// </summary>
		public KeyInfo<KeyInfoWrapper.TaxCodeKey> Key { [DebuggerStepThrough] get {return (KeyInfo<KeyInfoWrapper.TaxCodeKey>)MyDHO.Key;} }
		/// <summary>
		/// Get the data object layer type for this entity
		/// </summary>
		protected override EntityDLO DLO { get { return TaxCodeDLO.Instance; } }
	
		public virtual int ID
		{
			[DebuggerStepThrough]
			get { return MyDHO.ID; }
			set 
			{
				// Setting an equal value does nothing, so no change is recorded and no
				// notification is raised. The same guard appears on every property below.
				if (ID != value)
				{
					PrePropertySet("ID", ID, value);
					// The finally block makes PostPropertySet run even if writing to the DHO
					// throws, so every PrePropertySet is always paired with a PostPropertySet.
					try
					{
						MyDHO.ID = value;
					}
					finally
					{
						PostPropertySet("ID", value);
					}
				}
			}
		}
	
		[ValidateStringLength(MaxLength = 2)]
		public virtual string Code
		{
			[DebuggerStepThrough]
			get { return MyDHO.Code; }
			set 
			{
				if (Code != value)
				{
					PrePropertySet("Code", Code, value);
					try
					{
						MyDHO.Code = value;
					}
					finally
					{
						PostPropertySet("Code", value);
					}
				}
			}
		}
	
		public virtual bool Used
		{
			[DebuggerStepThrough]
			get { return MyDHO.Used; }
			set 
			{
				if (Used != value)
				{
					PrePropertySet("Used", Used, value);
					try
					{
						MyDHO.Used = value;
					}
					finally
					{
						PostPropertySet("Used", value);
					}
				}
			}
		}
	
		public virtual bool Hidden
		{
			[DebuggerStepThrough]
			get { return MyDHO.Hidden; }
			set 
			{
				if (Hidden != value)
				{
					PrePropertySet("Hidden", Hidden, value);
					try
					{
						MyDHO.Hidden = value;
					}
					finally
					{
						PostPropertySet("Hidden", value);
					}
				}
			}
		}
	
		public virtual int FirstRev
		{
			[DebuggerStepThrough]
			get { return MyDHO.FirstRev; }
			set 
			{
				if (FirstRev != value)
				{
					PrePropertySet("FirstRev", FirstRev, value);
					try
					{
						MyDHO.FirstRev = value;
					}
					finally
					{
						PostPropertySet("FirstRev", value);
					}
				}
			}
		}
	
		public virtual int LastRev
		{
			[DebuggerStepThrough]
			get { return MyDHO.LastRev; }
			set 
			{
				if (LastRev != value)
				{
					PrePropertySet("LastRev", LastRev, value);
					try
					{
						MyDHO.LastRev = value;
					}
					finally
					{
						PostPropertySet("LastRev", value);
					}
				}
			}
		}
		
		public virtual TAX_USE UseInFlag
		{
			[DebuggerStepThrough]
			get { return MyDHO.UseInFlag; }
			set 
			{
				if (UseInFlag != value)
				{
					PrePropertySet("UseInFlag", UseInFlag, value);
					try
					{
						MyDHO.UseInFlag = value;
					}
					finally
					{
						PostPropertySet("UseInFlag", value);
					}
				}
			}
		}
	
		public virtual short LineNum
		{
			[DebuggerStepThrough]
			get { return MyDHO.LineNum; }
			set 
			{
				if (LineNum != value)
				{
					PrePropertySet("LineNum", LineNum, value);
					try
					{
						MyDHO.LineNum = value;
					}
					finally
					{
						PostPropertySet("LineNum", value);
					}
				}
			}
		}
	
		[ValidateStringLength(MaxLength = 50)]
		public virtual string DescF
		{
			[DebuggerStepThrough]
			get { return MyDHO.DescF; }
			set 
			{
				if (DescF != value)
				{
					PrePropertySet("DescF", DescF, value);
					try
					{
						MyDHO.DescF = value;
					}
					finally
					{
						PostPropertySet("DescF", value);
					}
				}
			}
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Locks the next primary key to be used and gets it
		/// </summary>
		public override int LockNextPID()
		{
			// This locks the key through the global operation, so the lock follows that
			// operation's lifetime.
			return TaxCodeDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Get the next primary key without locking it
		/// </summary>
		public override int GetNextPID()
		{
			return TaxCodeDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Returns true if the status of this table has changed since we last ran this method
		/// </summary>
		public override bool IsStatusChanged()
		{
			return TaxCodeDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Create a new instance of this entity
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			return new TaxCode();
		}
	
		/// <summary>
		/// Create a new data object for this entity
		/// </summary>
		protected override EntityDHO CreateDHO()
		{
			return new TaxCodeDHO();
		}
	
		/// <summary>
		/// Load the properties of this instance with the current property values
		/// </summary>
		public override bool Load()
		{
			// This reloads using the key fields currently in the DHO, so ID and FirstRev must be
			// set before calling it.
			bool exists = Load(MyDHO.ID, MyDHO.FirstRev);
	
			if (exists)
			{
				// An empty property name with a null value signals a change of the whole entity
				// after a successful load. Nothing is signalled when the row is missing.
				PostPropertySet(String.Empty, null);
			}
	
			return exists;
		}

		/// <summary>
		/// Load the properties of this instance with their values from the 
		/// datastore for the given keys
		/// </summary>
		public bool LoadWithChildren(int id, int firstRev)
		{
			return LoadWithChildren(new KeyInfo<KeyInfoWrapper.TaxCodeKey>(new KeyInfoWrapper.TaxCodeKey(
				id,
				firstRev)));
		}
		
		/// <summary>
		/// Rejects this entity's changes, returning to last edit state
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}
	
		/// <summary>
		/// This will reset this entity as though it was just created new
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// The keys are cleared so the reset entity is treated as new and receives fresh keys
			// rather than reusing the old row's.
			MyDHO.ID = 0;
			MyDHO.FirstRev = 0;
		}
		
		/// <summary>
		/// This will merge this table's data from a different table
		/// </summary>
		/// <param name="fromDisk">An instance of whatever type that this is being called from</param>
		/// <param name="throwIfMergeRequired">If a merge is required, this says to throw an exception (rather than discarding our changes)</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Anything other than a TaxCode, including null, cannot be merged field by field, so
			// the merge is refused outright.
			TaxCode fromDiskTyped = fromDisk as TaxCode;
			if (fromDiskTyped == null)
			{
				throw new MergePropertyException("TaxCode", "none", this, null);
			}

			object local;

			bool hasOrig;
	
			// Each field below follows the same three-way rule. The baseline is the original value
			// if one was recorded, otherwise the current value. If disk differs from the baseline
			// and this instance also changed the field to something other than the disk value,
			// that is a conflict and it throws. Otherwise the disk value is taken. Example:
			// original Code "A", current "B", disk "C" throws; original "A", current "A", disk "C"
			// sets "C"; original "A", current "C", disk "C" leaves it unchanged.
			hasOrig = GetOriginalFieldValue("ID", out local);
			if (!hasOrig)
			{
				local = ID;
			}
			if (!Object.Equals(local, fromDiskTyped.ID))
			{
				// When there is no original value, the baseline equals the current value, so a
				// difference from disk is always overwritten and never throws. Unedited fields
				// simply follow the disk.
				if (hasOrig && !Object.Equals(ID, local) && !Object.Equals(ID, fromDiskTyped.ID))
				{
					throw new MergePropertyException("TaxCode", "ID", ID, fromDiskTyped.ID);
				}
				else
				{
					ID = fromDiskTyped.ID;
				}
			}
	
			hasOrig = GetOriginalFieldValue("Code", out local);
			if (!hasOrig)
			{
				local = Code;
			}
			if (!Object.Equals(local, fromDiskTyped.Code))
			{
				if (hasOrig && !Object.Equals(Code, local) && !Object.Equals(Code, fromDiskTyped.Code))
				{
					throw new MergePropertyException("TaxCode", "Code", Code, fromDiskTyped.Code);
				}
				else
				{
					Code = fromDiskTyped.Code;
				}
			}
	
			hasOrig = GetOriginalFieldValue("Used", out local);
			if (!hasOrig)
			{
				local = Used;
			}
			if (!Object.Equals(local, fromDiskTyped.Used))
			{
				if (hasOrig && !Object.Equals(Used, local) && !Object.Equals(Used, fromDiskTyped.Used))
				{
					throw new MergePropertyException("TaxCode", "Used", Used, fromDiskTyped.Used);
				}
				else
				{
					Used = fromDiskTyped.Used;
				}
			}
	
			hasOrig = GetOriginalFieldValue("Hidden", out local);
			if (!hasOrig)
			{
				local = Hidden;
			}
			if (!Object.Equals(local, fromDiskTyped.Hidden))
			{
				if (hasOrig && !Object.Equals(Hidden, local) && !Object.Equals(Hidden, fromDiskTyped.Hidden))
				{
					throw new MergePropertyException("TaxCode", "Hidden", Hidden, fromDiskTyped.Hidden);
				}
				else
				{
					Hidden = fromDiskTyped.Hidden;
				}
			}
	
			hasOrig = GetOriginalFieldValue("FirstRev", out local);
			if (!hasOrig)
			{
				local = FirstRev;
			}
			if (!Object.Equals(local, fromDiskTyped.FirstRev))
			{
				if (hasOrig && !Object.Equals(FirstRev, local) && !Object.Equals(FirstRev, fromDiskTyped.FirstRev))
				{
					throw new MergePropertyException("TaxCode", "FirstRev", FirstRev, fromDiskTyped.FirstRev);
				}
				else
				{
					FirstRev = fromDiskTyped.FirstRev;
				}
			}
	
			hasOrig = GetOriginalFieldValue("LastRev", out local);
			if (!hasOrig)
			{
				local = LastRev;
			}
			if (!Object.Equals(local, fromDiskTyped.LastRev))
			{
				if (hasOrig && !Object.Equals(LastRev, local) && !Object.Equals(LastRev, fromDiskTyped.LastRev))
				{
					throw new MergePropertyException("TaxCode", "LastRev", LastRev, fromDiskTyped.LastRev);
				}
				else
				{
					LastRev = fromDiskTyped.LastRev;
				}
			}
	
			hasOrig = GetOriginalFieldValue("UseInFlag", out local);
			if (!hasOrig)
			{
				local = UseInFlag;
			}
			if (!Object.Equals(local, fromDiskTyped.UseInFlag))
			{
				if (hasOrig && !Object.Equals(UseInFlag, local) && !Object.Equals(UseInFlag, fromDiskTyped.UseInFlag))
				{
					throw new MergePropertyException("TaxCode", "UseInFlag", UseInFlag, fromDiskTyped.UseInFlag);
				}
				else
				{
					UseInFlag = fromDiskTyped.UseInFlag;
				}
			}
	
			hasOrig = GetOriginalFieldValue("LineNum", out local);
			if (!hasOrig)
			{
				local = LineNum;
			}
			if (!Object.Equals(local, fromDiskTyped.LineNum))
			{
				if (hasOrig && !Object.Equals(LineNum, local) && !Object.Equals(LineNum, fromDiskTyped.LineNum))
				{
					throw new MergePropertyException("TaxCode", "LineNum", LineNum, fromDiskTyped.LineNum);
				}
				else
				{
					LineNum = fromDiskTyped.LineNum;
				}
			}
	
			hasOrig = GetOriginalFieldValue("DescF", out local);
			if (!hasOrig)
			{
				local = DescF;
			}
			if (!Object.Equals(local, fromDiskTyped.DescF))
			{
				if (hasOrig && !Object.Equals(DescF, local) && !Object.Equals(DescF, fromDiskTyped.DescF))
				{
					throw new MergePropertyException("TaxCode", "DescF", DescF, fromDiskTyped.DescF);
				}
				else
				{
					DescF = fromDiskTyped.DescF;
				}
			}

			// Runs after all scalar fields have been merged, so any special merging sees the
			// values already reconciled from disk.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
	
		/// <summary>
		/// Creates a new instance of this entity based on the current values of this instance
		/// </summary>
		protected override global::Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
		{
			TaxCode newInstance = new TaxCode();
			// The copy is loaded from the store by this entity's key, so it reflects stored
			// values, not unsaved edits here.
			newInstance.LoadByKey(DHO.Key);
			return newInstance;
		}
	
		/// <summary>
		/// Load the properties of this instance with their values from the 
		/// datastore for the given key
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		#endregion
		
		#region static methods using keys
		/// <summary>
		/// Deletes all tax codes in the entire datastore
		/// </summary>
		public static int DeleteAll()
		{
			int rowsAffected = 0;
	
			try
			{
				rowsAffected = TaxCodeDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				// Inside a transaction the exception is rethrown so the caller can roll back.
				// Outside one it is handled here and the method returns the default, which is 0
				// for this method.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(e);
			}

			return rowsAffected;
		}

		/// <summary>
		/// Gets a count of all tax codes in the entire datastore
		/// </summary>
		public static long CountAll()
		{
			long theCount = 0;
	
			try
			{
				theCount = TaxCodeDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				// Outside a transaction a database failure yields a count of 0, which cannot be
				// told apart from an empty table.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(e);
			}

			return theCount;
		}

		/// <summary>
		/// Determines if there are any TaxCode rows in the datastore
		/// </summary>
		/// <returns>true if any TaxCode rows exist</returns>
		public static bool DoesAnyExist()
		{
			bool anyExist = false;
	
			try
			{
				anyExist = TaxCodeDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				// A handled failure returns false, the same as when no rows exist.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(e);
			}

			return anyExist;
		}

		/// <summary>
		/// Delete the tax code with given keys
		/// </summary>
		public static void Delete(
			int id, 
			int firstRev)
		{
			try
			{
				TaxCodeDLO.Instance.DeleteKeys(new KeyInfoBase[1]{new KeyInfo<KeyInfoWrapper.TaxCodeKey>(new KeyInfoWrapper.TaxCodeKey(
					id, 
					firstRev))}, 
					ConnectionManager.Instance.GlobalOperation
					);
			}
			catch (DatabaseException e)
			{
				// Outside a transaction a failed delete is handled here and nothing is reported to
				// the caller.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(e);
			}
		}
	
		/// <summary>
		/// Loads this instance with data from the datastore based on this instance's
		/// existing primary key.
		/// </summary>
		/// <returns>True if data was found, false if not found in the datastore</returns>
		public bool Load(
			int id, 
			int firstRev)
		{
			bool exists = TryLoad(new KeyInfo<KeyInfoWrapper.TaxCodeKey>(new KeyInfoWrapper.TaxCodeKey(
				id, 
				firstRev)));
	
			if (exists)
			{
				PostPropertySet(String.Empty, null);
			}
	
			return exists;
		}

		/// <summary>
		/// Load the entity with the data from the datastore, assuming it exists.
		/// </summary>
		/// <exception cref="MissingDataException">
		/// NOTE: An attempt has been made to load an entity that does not exist. If you need to
		/// know if an entity exists or not prior to load, use TryLoad or DoesEntityExist.
		/// </exception>
		public void LoadExists(
			int id, 
			int firstRev)
		{
			// Unlike the Bool Load, this throws MissingDataException when the row is absent, so
			// the following notification only runs after a successful load.
			Load(new KeyInfo<KeyInfoWrapper.TaxCodeKey>(new KeyInfoWrapper.TaxCodeKey(
				id, 
				firstRev)));
			PostPropertySet(String.Empty, null);
		}

		/// <summary>
		/// Determine if an TaxCode with the given keys exists
		/// </summary>
		/// <returns>true if it exists, false otherwise</returns>
		public static bool DoesExist(
			int id, 
			int firstRev)
		{
			bool doesExist = false;
			try
			{
				doesExist = DoesEntityExist(new KeyInfo<KeyInfoWrapper.TaxCodeKey>(new KeyInfoWrapper.TaxCodeKey(
					id, 
					firstRev)), 
					TaxCodeDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				// A handled failure returns false, the same as for a row that does not exist.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(e);
			}
			return doesExist;
		}
		#endregion
		#region static methods using filters
		/// <summary>
		/// Deletes all TaxCodes that match the given filter
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				TaxCodeDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				// Same rule as the other static operations: rethrow inside a transaction,
				// otherwise handle it here.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(e);
			}
		}

		#endregion

		
		/// <summary>
		/// An event that will be raised when a Sage.Simply.Domain.Entities.TaxCode is saved.
		/// The event will pass an instance of Sage.Simply.Domain.Entities.TaxCode as the
		/// sender of the event.
		/// </summary>
		public static event SavedEventHandler TaxCodeSaved
		{
			add
			{
				// The handlers are registered per type, so they fire for every TaxCode saved, not
				// for one instance.
				AddStaticSavedEventHandler(value, typeof(TaxCode));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(TaxCode));
			}
		}
		/// <summary>
		/// An event that will be raised when a Sage.Simply.Domain.Entities.TaxCode is deleted.
		/// </summary>
		public static event DeletedEventHandler TaxCodeDeleted
		{
			add
			{
				AddStaticDeletedEventHandler(value, typeof(TaxCode));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(TaxCode));
			}
		}

		/// <summary>
		/// Sets the next Primary ID for this table
		/// </summary>
		public void SetNextPID(int nextID)
		{
			TaxCodeDLO.Instance.SetNextPID(ConnectionManager.Instance.GlobalOperation, nextID);
		}

		/// <summary>
		/// Gets or sets the object data for this table's TaxCodeDetails sub children
		/// </summary>
		public IBasicList TaxCodeDetails
		{
			// The detail list is created lazily. After the first read this field is an empty list
			// rather than null, which affects Equals below.
			get
			{
				if (m_taxCodeDetail == null)
				{
					m_taxCodeDetail = new BasicList<TaxCodeDetail>();
				}
				return m_taxCodeDetail;
			}
			// Assigning null is allowed; the next get then replaces it with a new empty list.
			set
			{
				m_taxCodeDetail = value;
			}
		}


		/// <summary>
		/// Override the code in DHO, so we can use the localized version of "no tax" for user interface.
		/// </summary>
		public string Description
		{
			get
			{
				// Only the record whose ID is TAXCODE_NONE shows the localized text. Its stored
				// description is ignored on read but is still written by the setter, so reading
				// back right after a set returns the localized string, not the assigned value.
				if (ID == TAXCODE_NONE)
					return SimplyLanguage.Instance.GetString("taxdef", "NO_TAX");

				return MyDHO.Description;
			}
			set
			{
				MyDHO.Description = value;
			}
		}

		#region DogTag Interface Methods
		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to the
		/// current <see cref="Sage.Simply.Domain.Entities.TaxCode"/>.
		/// </summary>
		/// <param name="o">The <see cref="System.Object"/> to compare with the current <see cref="Sage.Simply.Domain.Entities.TaxCode"/>.</param>
		/// <returns>True if the specified <see cref="System.Object"/> is equal to the current
		/// <see cref="Sage.Simply.Domain.Entities.TaxCode"/>; otherwise, false.</returns>
		public override bool Equals(object o)
		{
			// do reference comparison first
			if (!base.Equals(o))
			{
				return false;
			}
			TaxCode comparer = (TaxCode)o;

			// Check object references first.
			if (!Object.Equals(m_taxCodeDetail, comparer.m_taxCodeDetail)) return false;
			
	
			
			return true;
	
		}
		
		/// <summary>
		/// Serves as a hash function for a particular 
		/// <see cref="Sage.Simply.Domain.Entities.TaxCode"/>.
		/// </summary>
		/// <returns>A hash code for the current <see cref="Sage.Simply.Domain.Entities.TaxCode"/>.</returns>
		public override int GetHashCode()
		{
			// Only the base hash is used, so instances that differ only in their details can share
			// a hash code.
			return base.GetHashCode();
		}
		
		/// <summary>
		/// Creates a self-encapsulated copy of this object.
		/// </summary>
		/// <returns>The newly created <see cref="System.Object"/> instance.</returns>
		public override object Clone()
		{
			TaxCode copy = (TaxCode) base.Clone();
			// The detail list is cloned rather than shared, so changes to the copy's details do
			// not reach this instance.
			copy.m_taxCodeDetail = m_taxCodeDetail == null ? null : (IBasicList) m_taxCodeDetail.Clone();
			return copy;
		}

		#endregion // DogTag Interface Methods

	}
}
