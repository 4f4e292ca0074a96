using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for ITLUToT.
	/// </summary>
	public class ITLUToT : SimplyEntity
	{
		/// <summary>
		/// Creates a new instance of ITLUToT.
		/// </summary>
		public ITLUToT() : base()
		{
			MergeRule = TableMergeRule.Default;
		}

		/// <summary>
		/// Creates a new instance of ITLUToT.
		/// </summary>
		/// <param name="parent">The parent entity.</param>
		/// <param name="parentPropertyName">The property on the parent that holds this instance.</param>
		public ITLUToT(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Default;
		}
	
		/// <summary>
		/// Creates a new instance of ITLUToT.
		/// </summary>
		/// <param name="parent">The parent entity.</param>
		/// <param name="parentPropertyName">The property on the parent that holds this instance.</param>
		/// <param name="dho">The data holder object that holds the database field values.</param>
		public ITLUToT(ITracksChanges parent, string parentPropertyName, ITLUToTDHO dho) : base(parent, parentPropertyName)
		{
			// The DHO is attached before MergeRule is set, so the entity wraps the existing field
			// values instead of a freshly created DHO.
			SetDHO(dho);
			MergeRule = TableMergeRule.Default;
		}

		/// <summary>
		/// Creates a new instance of ITLUToT.
		/// </summary>
		/// <param name="iTRecId">Inventory Item No</param>
		public ITLUToT(int iTRecId, int taxAuth) : base()
		{
			// if values were passed in for the Key, set them on the DHO so that the DHO values match the DHO key values
			MyDHO.ITRecId = iTRecId;
			// The key fields are written straight to the DHO and bypass
			// PrePropertySet/PostPropertySet, so building an instance by key does not mark it
			// dirty.
			MyDHO.TaxAuth = taxAuth;
			MergeRule = TableMergeRule.Default;
		}

		/// <summary>
		/// The data holder object that holds the database field values.
		/// </summary>
		protected ITLUToTDHO MyDHO
		{
			get 
			{
				return (ITLUToTDHO) DHO;
			}
		}
	
		/// <summary>
		/// The key object for this entity.  This object cannot be changed once it is
		/// set.  To change the key, a new instance of ITLUToT must be created.
		/// This property provides programatic access to instance key that is typically 
		/// exposed at design time with properties.
		/// </summary>
		public KeyInfo<ITLUToTKey> Key
		{
			get { return (KeyInfo<ITLUToTKey>)MyDHO.Key; }
		}
	
		/// <summary>
		/// Returns the DLO for this entity.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return ITLUToTDLO.Instance; }
		}


		#region Fields
		/// <summary>
		/// Inventory Item No (links to phsiical table ITRec).
		/// </summary>
		public virtual int ITRecId
		{
		   	get { return MyDHO.ITRecId; }
			set 
			{ 
				// Setting an equal value is a no-op and raises no change notifications.
				if (ITRecId != value) // != because entity can be int, string, or date which may be null
				{
					PrePropertySet("ITRecId", ITRecId, value);
					// PostPropertySet runs even if the DHO assignment throws, so the pre/post
					// calls always come in pairs.
					try
					{
						MyDHO.ITRecId = value;
					}
					finally
					{
						PostPropertySet("ITRecId", value);
					}
				}
			}
		}
		
		/// <summary>
		/// Tax Code.
		/// </summary>
		public virtual int TaxAuth
		{
		   	get { return MyDHO.TaxAuth; }
			set 
			{ 
				if (TaxAuth != value) // != because entity can be int, string, or date which may be null
				{
					PrePropertySet("TaxAuth", TaxAuth, value);
					try
					{
						MyDHO.TaxAuth = value;
					}
					finally
					{
						PostPropertySet("TaxAuth", value);
					}
				}
			}
		}
		
		/// <summary>
		/// Tax %.
		/// </summary>
		public virtual double TaxAmt
		{
		   	get { return MyDHO.TaxAmt; }
			set 
			{ 
				if (TaxAmt != value) // != because entity can be int, string, or date which may be null
				{
					PrePropertySet("TaxAmt", TaxAmt, value);
					try
					{
						MyDHO.TaxAmt = value;
					}
					finally
					{
						PostPropertySet("TaxAmt", value);
					}
				}
			}
		}
		
		/// <summary>
		/// For US Tax = true or non-taxable.
		/// </summary>
		public virtual double NonRef
		{
		   	get { return MyDHO.NonRef; }
			set 
			{ 
				if (NonRef != value) // != because entity can be int, string, or date which may be null
				{
					PrePropertySet("NonRef", NonRef, value);
					try
					{
						MyDHO.NonRef = value;
					}
					finally
					{
						PostPropertySet("NonRef", value);
					}
				}
			}
		}
		#endregion

	
		#region CustomCode
		/// <summary>
		/// Locks the next PID for this entity in the database.
		/// </summary>
		/// <returns>The PID that was locked.</returns>
		public override int LockNextPID()
		{
			return ITLUToTDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Gets the next PID for this entity from the database.
		/// </summary>
		/// <returns>The next PID.</returns>
		public override int GetNextPID()
		{
			return ITLUToTDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Checks the database for this entity to see whether the memory object
		/// and the database are out sync.
		/// </summary>
		/// <returns>True or false depending on whether the memory object and the database are out sync.</returns>
		public override bool IsStatusChanged()
		{	
			return ITLUToTDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		#endregion


		#region Overrides
		/// <summary>
		/// Creates a new instance of the ITLUToT object.
		/// </summary>
		/// <returns>A new instance of ITLUToT.</returns>
		public override SimplyEntity CreateInstance()
		{
		   return new ITLUToT();
		}

		/// <summary>
		/// Creates a new instance of the ITLUToTDHO object.
		/// </summary>
		/// <returns>A new instance of ITLUToTDHO.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new ITLUToTDHO();
		}

		/// <summary>
		/// Loads this entity from the database.
		/// </summary>
		/// <returns>True or false depending on whether the load succeeded.</returns>
		public override bool Load()
		{
			// The key comes from the DHO as it stands, so ITRecId and TaxAuth must be set, for
			// example by the (iTRecId, taxAuth) constructor, before calling this.
			bool found = Load(MyDHO.ITRecId, MyDHO.TaxAuth);
			// this is here to reset the IsDirty flag in the case where nothing was loaded from the database
			if (found)
			{
				// The base load sets DHO fields, and this call clears IsDirty so the loaded row
				// does not look edited. When nothing is found the flag is left as it was.
				PostPropertySet("", null);
			}
			return found;
		}

		/// <summary>
		/// Loads this entity from the database loading all children as well.
		/// </summary>
		/// <param name="iTRecId">Inventory Item No</param>
		public bool LoadWithChildren(int iTRecId, int taxAuth)
		{
			return LoadWithChildren(new KeyInfo<ITLUToTKey>(new ITLUToTKey(iTRecId, taxAuth)));
		}
		
		/// <summary>
		/// Resets the IsDirty flag, IsNew flag, IsDeleted flag, and the status of
		/// all attributes on this instance and all its children.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// Resets the IsDirty flag, IsNew flag, IsDeleted flag, and
		/// resets the fields and properties to appear as if this newly created
		/// entity has never been saved to the database.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// The key is cleared so a later save treats this as a new row rather than an update of
			// the old key.
			MyDHO.ITRecId = 0;
			MyDHO.TaxAuth = 0;
		}
		#endregion


		#region Entity Merging
		/// <summary>
		/// Merges other instance of ITLUToT
		/// with this instance.
		/// </summary>
		/// <param name="fromDisk">The entity to merge.  This must be an instance of ITLUToT</param>
		/// <param name="throwIfMergeRequired">Controls whether an exception is thrown on merge conflict.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// verify that object type matches so that the code fails quickly if the App Dev passes in the wrong type
			ITLUToT entity = fromDisk as ITLUToT;
			// A null or wrong-typed argument fails here, before any field of this instance is
			// touched.
			if (entity == null)
			{
				throw new MergePropertyException("ITLUToT", "none", this, null);
			}
			// get original value to use in merge
			bool hasOriginal;
			// Each field is merged three ways: the original value, or the current value when no
			// original is recorded, is compared with the value from disk. If disk matches the
			// original, the field is left alone. If disk differs and this instance has also
			// changed the field to something else, the field is in conflict and
			// MergePropertyException is thrown. Otherwise the disk value is taken.
			object original;

			// call special merge methods so custom logic can be added for the merge event
			// merge simple field: iTRecId
			hasOriginal = GetOriginalFieldValue("ITRecId", out original);
			// With no recorded original, original equals the current value, so a differing disk
			// value is always copied in and never raises a conflict.
			if (!hasOriginal)
			{
				original = ITRecId;
			}
			if (!Object.Equals(original, entity.ITRecId))
			{
				// Example: original 5, current 7, disk 9 throws, because both sides changed.
				// Original 5, current 5, disk 9 takes 9. Original 5, current 9, disk 9 also takes
				// 9 with no conflict.
				if (hasOriginal && !Object.Equals(ITRecId, entity.ITRecId))
				{
					throw new MergePropertyException("ITLUToT", "ITRecId", ITRecId, entity.ITRecId);
				}
				else
				{
					// Assigning through the property rather than the DHO runs
					// PrePropertySet/PostPropertySet, so the merged value is change-tracked like a
					// user edit.
					ITRecId = entity.ITRecId;
				}
			}
	
			// merge simple field: taxAuth
			hasOriginal = GetOriginalFieldValue("TaxAuth", out original);
			if (!hasOriginal)
			{
				original = TaxAuth;
			}
			if (!Object.Equals(original, entity.TaxAuth))
			{
				if (hasOriginal && !Object.Equals(TaxAuth, entity.TaxAuth))
				{
					throw new MergePropertyException("ITLUToT", "TaxAuth", TaxAuth, entity.TaxAuth);
				}
				else
				{
					TaxAuth = entity.TaxAuth;
				}
			}
	
			// merge simple field: taxAmt
			hasOriginal = GetOriginalFieldValue("TaxAmt", out original);
			if (!hasOriginal)
			{
				original = TaxAmt;
			}
			// TaxAmt is a double, so Object.Equals compares exact boxed values. A rate that
			// differs only by rounding still counts as changed.
			if (!Object.Equals(original, entity.TaxAmt))
			{
				if (hasOriginal && !Object.Equals(TaxAmt, entity.TaxAmt))
				{
					throw new MergePropertyException("ITLUToT", "TaxAmt", TaxAmt, entity.TaxAmt);
				}
				else
				{
					TaxAmt = entity.TaxAmt;
				}
			}
	
			// merge simple field: nonRef
			hasOriginal = GetOriginalFieldValue("NonRef", out original);
			if (!hasOriginal)
			{
				original = NonRef;
			}
			if (!Object.Equals(original, entity.NonRef))
			{
				if (hasOriginal && !Object.Equals(NonRef, entity.NonRef))
				{
					throw new MergePropertyException("ITLUToT", "NonRef", NonRef, entity.NonRef);
				}
				else
				{
					NonRef = entity.NonRef;
				}
			}
			
			// This runs only after all four fields have merged without a conflict. An exception on
			// any earlier field skips it, and fields already assigned keep their merged values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		#endregion

		#region Protected Methods

        /// <summary>
        /// This method creates a new object and initializes it by loading it based on the
        /// key values in the current object.  This method is used in the Merge process where
        /// OriginalValues in the current object are merged into a newly constructed object to
        /// recreate the original object such that field-by-field comparisons can be done to
        /// determine collisions in the merge process.  Unless overriden by an App Dev, the default
        /// implementation of this method simply constructs a new instance of this entity and
        /// loads it using the primary key value(s).
        /// </summary>
        /// <returns>A new object of the same type with the same key values as this object loaded from the database.</returns>
        protected override Entity NewBasedOnCurrent()
        {
            ITLUToT result = new ITLUToT();
            // This loads by the current DHO key through base.Load. It rebuilds the stored copy
            // used as the merge baseline.
            result.LoadByKey(this.DHO.Key);
            return result;
        }
	
		/// <summary>
		/// Loads this instance using the specified key.
		/// </summary>
		/// <param name="keyInfo">A object that contains the key values to load by.</param>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

		#endregion


		#region Static Methods
		/// <summary>
		/// Deletes all of the items that meet the specified condition.
		/// This method differs from the DLO Delete with filter in that it creates the specified filter for you.
		/// </summary>
		/// <returns>The number of rows delete.</returns>
		public static int DeleteAll()
		{
			int result = 0;
			try
			{
				result = ITLUToTDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				// Inside a transaction the database error is rethrown so the transaction manager
				// can see the failure. Outside one it goes to the domain handler and the method
				// returns its default value (0 here).
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
				}
			}
			return result;
		}

		/// <summary>
		/// Counts the number of ITLUToT entities
		/// in the database.
		/// </summary>
		/// <returns>The number of ITLUToT entities 
		/// in the database.</returns>
		public static long CountAll()
		{
			long result = 0;
			try
			{
				result = ITLUToTDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
				}
			}
			return result;
		}

		/// <summary>
		/// Checks the database to see if any ITLUToT entities exist.
		/// </summary>
		/// <returns>True or false depending on whether any ITLUToT entities exist in the database.</returns>
		public static bool DoesAnyExist()
		{
			bool result = false;
			try
			{
				result = ITLUToTDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Deletes an instance of ITLUToT from the database for the specified key.
		/// </summary>
		/// <returns>No value is returned.</returns>
		public static void Delete(int iTRecId, int taxAuth)
		{
			try
			{
				// The key pair is wrapped as a single-element key array. Missing rows raise no
				// error here beyond what DeleteKeys does.
				ITLUToTDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<ITLUToTKey>(new ITLUToTKey(iTRecId, taxAuth))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
				}
			}
		}

		/// <summary>
		/// Loads this instance for the specified key.
		/// </summary>
		public bool Load(int iTRecId, int taxAuth)
		{
			bool found = TryLoad(new KeyInfo<ITLUToTKey>(new ITLUToTKey(iTRecId, taxAuth)));
			if (found)
			{
				PostPropertySet("", null); // reset IsDirty
			}
			return found;
		}

		/// <summary>
		/// Loads a record of this type from the database and raises an exception if the record is not found.
		/// </summary>
		/// <param name="iTRecId">Inventory Item No</param>
		public void LoadExists(int iTRecId, int taxAuth)
		{
			// Unlike Load(int, int), which returns false when the row is missing, this uses
			// base.Load, which raises an exception instead.
			base.Load(new KeyInfo<ITLUToTKey>(new ITLUToTKey(iTRecId, taxAuth)));
			PostPropertySet("", null); // reset IsDirty
		}

		/// <summary>
		/// Checks the database for the record with the specified key.
		/// </summary>
		/// <returns>True or false depending on whether an ITLUToT with the specified key exists in the database.</returns>
		public static bool DoesExist(int iTRecId, int taxAuth)
		{
			bool result = false;
			try
			{
				result = Entity.DoesEntityExist(new KeyInfo<ITLUToTKey>(new ITLUToTKey(iTRecId, taxAuth)), ITLUToTDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes all of the items that meet the specified condition.
		/// This method differs from the DeleteAll in that you create the filter.
		/// </summary>
		/// <param name="filter">The filter that specifies which items to delete.</param>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				ITLUToTDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
				}
			}
		}

		/// <summary>
		/// Event that is fired when any instance of ITLUToT is saved.
		/// </summary>
		public static event SavedEventHandler ITLUToTSaved
		{
			// Handlers are registered per type, so they fire for every ITLUToT instance, not one
			// object.
			add { AddStaticSavedEventHandler(value, typeof(ITLUToT)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(ITLUToT)); }
		}
	
		/// <summary>
		/// Event that is fired when any instance of ITLUToT is deleted.
		/// </summary>
		public static event DeletedEventHandler ITLUToTDeleted
		{
			add { AddStaticDeletedEventHandler(value, typeof(ITLUToT)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(ITLUToT)); }
		}
		#endregion
	}
}
