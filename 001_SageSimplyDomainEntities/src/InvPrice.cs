using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataAccess.EntityFilters;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Price row for one inventory item, identified by the three-part key of item, currency and
	/// price list. Every constructor sets MergeRule to UseLocalInEditing, so a new constructor must
	/// do the same or merges will follow a different rule.
	/// </summary>
	public class InvPrice : SimplyEntity
	{
        /// <summary>
        /// Default constructor.
        /// </summary>
        public InvPrice()
        {
            MergeRule = TableMergeRule.UseLocalInEditing;
        }

        /// <summary>
		/// Use this constructor when you need to specify parent and parentPropertyName.
		/// </summary>
        public InvPrice(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.UseLocalInEditing;
        }

		/// <summary>
        /// This constructor is used to have a Domain Entity wrap a Data Helper Object.  
		/// Normally used with Materialize, the DLO operations have already created a DHO and materialized it. 
		/// You just need to wrap it in the Domain class.  
		/// The DHO is added to the Domain Entity that we are constructing.
		/// There is no parent in this case because this is a constructor.
		/// </summary>
        public InvPrice(ITracksChanges parent, string parentPropertyName, InvPriceDHO dho)
			: base(parent, parentPropertyName)
		{			
			// The DHO is attached before MergeRule is set, so this instance wraps the materialized
			// data and never works on the default DHO.
			this.SetDHO(dho);
            MergeRule = TableMergeRule.UseLocalInEditing;
		}

		/// <summary>
		/// Use this constructor if you want to populate the key values.  
		/// You can now use Save after you construct this object.
		/// </summary>
		public InvPrice(int inventId, int currncyId, int prcListId)
		{
			// These write the DHO fields directly, so no PrePropertySet or PostPropertySet runs
			// and the key values are not tracked as edits.
			MyDHO.InventId = inventId;
			MyDHO.CurrncyId = currncyId;
			MyDHO.PrcListId = prcListId;
            MergeRule = TableMergeRule.UseLocalInEditing;
        }

		// Internal use only: will cast to the DHO type.
		protected InvPriceDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (InvPriceDHO)this.DHO; }
		}

		/// <summary>
		/// Returns reference to key.
		/// You can set key values and then call domainEntity.Load to load it.
		/// </summary>
		public KeyInfo<InvPrcKey> Key
		{[System.Diagnostics.DebuggerStepThrough] get { return (KeyInfo<InvPrcKey>)MyDHO.Key; } }

        /// <summary>
        /// Returns the DLO associated with the Entity
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return InvPriceDLO.Instance; }
        }

		/// <summary>
		/// Standard Properties
		/// </summary>
		public virtual Int32 InventId     
		{ 
			[System.Diagnostics.DebuggerStepThrough] 
			get { return MyDHO.InventId;} 
			set 
			{ 
				// The equality guard keeps PrePropertySet and PostPropertySet from firing when the
				// same value is assigned, so an unchanged field is never marked as changed.
				if (this.InventId != value)  // Only change if the values are different.
				{
					PrePropertySet("InventId", this.InventId, value);
					try
					{
						// The finally block makes PostPropertySet run even when the DHO setter
						// throws, so each PrePropertySet is always matched by a PostPropertySet.
						MyDHO.InventId = value;
					}
					finally
					{
						PostPropertySet("InventId", value);
					}
				}
		    }
		}

		public virtual Int32 CurrncyId     
		{ 
			[System.Diagnostics.DebuggerStepThrough] 
			get { return MyDHO.CurrncyId;} 
			set 
			{ 
				if (this.CurrncyId != value)  // Only change if the values are different.
				{
					PrePropertySet("CurrncyId", this.CurrncyId, value);
					try
					{
						MyDHO.CurrncyId = value;
					}
					finally
					{
						PostPropertySet("CurrncyId", value);
					}
				}
		    }
		}

		public virtual Int32 PrcListId     
		{ 
			[System.Diagnostics.DebuggerStepThrough] 
			get { return MyDHO.PrcListId;} 
			set 
			{ 
				if (this.PrcListId != value)  // Only change if the values are different.
				{
					PrePropertySet("PrcListId", this.PrcListId, value);
					try
					{
						MyDHO.PrcListId = value;
					}
					finally
					{
						PostPropertySet("PrcListId", value);
					}
				}
		    }
		}

		public virtual Boolean Specified     
		{ 
			[System.Diagnostics.DebuggerStepThrough] 
			get { return MyDHO.Specified;} 
			set 
			{ 
				if (this.Specified != value)  // Only change if the values are different.
				{
					PrePropertySet("Specified", this.Specified, value);
					try
					{
						MyDHO.Specified = value;
					}
					finally
					{
						PostPropertySet("Specified", value);
					}
				}
		    }
		}

		public virtual Double Price     
		{ 
			[System.Diagnostics.DebuggerStepThrough] 
			get { return MyDHO.Price;} 
			set 
			{ 
				// Price is a Double and is compared with exact equality, so a value that differs
				// only in its last bits still counts as a change.
				if (this.Price != value)  // Only change if the values are different.
				{
					PrePropertySet("Price", this.Price, value);
					try
					{
						MyDHO.Price = value;
					}
					finally
					{
						PostPropertySet("Price", value);
					}
				}
		    }
		}

		public virtual Int32 ModVer     
		{ 
			[System.Diagnostics.DebuggerStepThrough] 
			get { return MyDHO.ModVer;} 
			set 
			{ 
				if (this.ModVer != value)  // Only change if the values are different.
				{
					PrePropertySet("ModVer", this.ModVer, value);
					try
					{
						MyDHO.ModVer = value;
					}
					finally
					{
						PostPropertySet("ModVer", value);
					}
				}
		    }
		}


		/// <summary>
		/// LockNextPID is used for tables which need to be locked while getting the next PID.
		/// </summary>
		public override int LockNextPID()
		{
			// All PID and status calls go through the global operation, so they share the
			// connection and transaction of whatever is currently in progress.
			return InvPriceDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return InvPriceDLO.Instance.GetNextPID( ConnectionManager.Instance.GlobalOperation );
		}

		public override bool IsStatusChanged()
		{
			return InvPriceDLO.Instance.IsStatusChanged( ConnectionManager.Instance.GlobalOperation );
		}

        #region Internal Entity Housekeeping
    
		/// <summary>
		/// CreateInstance uses the default constructor, and is used when copying or cloning Entity objects. 
		/// When creating instances of this class, always use the developer specified constructors instead. 
		/// </summary> 
		public override SimplyEntity CreateInstance() 
		{ 
			return new InvPrice(); 
		}

		/// <summary>
		/// The CreateDHO method is called from the Entity constructor (base).
		/// It creates the DHO to be used by the Entity.
		/// </summary>
		/// <returns>An InvPriceDHO object.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new InvPriceDHO();
		}

		/// <summary>
		/// This static event enables the subscriber to register for a save notification on any InvPrice.
		/// </summary>
		public static event SavedEventHandler InvPriceSaved
		{
			add { AddStaticSavedEventHandler(value, typeof(InvPrice)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(InvPrice)); }
		}

		/// <summary>
		/// This static event enables the subscriber to register for a deleted notification on any InvPrice.
		/// </summary>
		public static event DeletedEventHandler InvPriceDeleted
		{
			add { AddStaticDeletedEventHandler(value, typeof(InvPrice)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(InvPrice)); }
		}

        /// <summary>
		/// The Load method is used to load an entity from the DLO.
		/// </summary>
        public override bool Load()
        {
            // The load uses the key values already held in the DHO; an instance whose key fields
            // are still zero looks up the key (0, 0, 0).
            bool loaded = Load(MyDHO.InventId, MyDHO.CurrncyId, MyDHO.PrcListId);
            // A property name of "" notifies listeners that every property may have changed after
            // a successful load. A failed load sends no notification.
            if (loaded) { PostPropertySet("", null); }
            return loaded;
        }

		public bool LoadWithChildren(Int32 inventId, Int32 currncyId, Int32 prcListId)
		{
			KeyInfo<InvPrcKey> key = new KeyInfo<InvPrcKey>(new InvPrcKey(inventId, currncyId, prcListId));
			return LoadWithChildren(key);
		}

        /// <summary>
        /// RejectChanges is called when the current operation aborted and the object needs to go back to its original state.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }


        /// <summary>
		/// This method is a protected virtual method so the subclass can set the key fields to their initial invalid state.
		/// ResetAsAdded will not be called if the object is being deleted, in which case ResetAsDeleted is called and
		/// ResetAsDeleted will call ResetAsAdded if the object being deleted is not immediately deleted.
		/// This method is called because the user has called Save and the object is in the New state, waiting for end of operation.
		/// If End Operation happens, LockNextPID is called and resets the key to a valid value.
		/// If Undo happens instead, the object returns to the New state with key values previously and properly set by this method.
        /// </summary>
		protected override void ResetAsAddedInternal()
		{
			//Because we are overriding a protected virtual method, be sure to call the base method.
			base.ResetAsAddedInternal ();
			// The key is zeroed only after the base reset runs. Zero is the initial invalid key
			// that LockNextPID later replaces with a valid value.
			MyDHO.InventId = 0;
			MyDHO.CurrncyId = 0;
			MyDHO.PrcListId = 0;
		}

		/// <summary>
        /// Merge is an abstract signature that all domain Entities must implement. 
		/// An advanced user could write this method, but the ODAC automatically generates the code.
		/// Clone requires that each Entity class have a Merge function that can merge property values from
		/// an Entity of the same class to the Entity that calls Merge, the To (current) entity.
		/// Each new Entity of the same class will have different requirements for merging.
		/// In general, the assumption is that the current Entity may have changes made but not yet saved
		/// that should be retained during a merge, while an new fields added to the passed Entity should
		/// prevail.
		/// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null or wrongly typed source throws before any field is touched, so a failed type
            // check leaves this entity unchanged.
            InvPrice from = fromDisk as InvPrice;
            if (from == null)
            {
                throw new MergePropertyException("InvPrice", "none", this, null);
            }

            object originalValue;
            bool hasOriginalValue;

			// Check the InventId
			hasOriginalValue = GetOriginalFieldValue("InventId", out originalValue);
			if (!hasOriginalValue)
			{
				originalValue = this.InventId;
			}

			// object.Equals compares the boxed values, so an Int32 original and an Int32 property
			// compare by value, not by reference.
			if (!object.Equals(originalValue, from.InventId))
			{
				// A local edit that happens to equal the disk value is not a conflict and falls
				// through to the assignment, which the setter's equality guard then ignores.
				if (hasOriginalValue && !object.Equals(this.InventId, from.InventId))
				{
					throw new MergePropertyException("InvPrice", "InventId", this.InventId, from.InventId);
				}
				else
				{
					// The assignment goes through the public setter, so the merged value is
					// change-tracked like a user edit.
					this.InventId = from.InventId;
				}
			}

			// Check the CurrncyId
			hasOriginalValue = GetOriginalFieldValue("CurrncyId", out originalValue);
			if (!hasOriginalValue)
			{
				originalValue = this.CurrncyId;
			}

			if (!object.Equals(originalValue, from.CurrncyId))
			{
				if (hasOriginalValue && !object.Equals(this.CurrncyId, from.CurrncyId))
				{
					throw new MergePropertyException("InvPrice", "CurrncyId", this.CurrncyId, from.CurrncyId);
				}
				else
				{
					this.CurrncyId = from.CurrncyId;
				}
			}

			// Check the PrcListId
			hasOriginalValue = GetOriginalFieldValue("PrcListId", out originalValue);
			if (!hasOriginalValue)
			{
				originalValue = this.PrcListId;
			}

			if (!object.Equals(originalValue, from.PrcListId))
			{
				if (hasOriginalValue && !object.Equals(this.PrcListId, from.PrcListId))
				{
					throw new MergePropertyException("InvPrice", "PrcListId", this.PrcListId, from.PrcListId);
				}
				else
				{
					this.PrcListId = from.PrcListId;
				}
			}

			// Check the Specified
			hasOriginalValue = GetOriginalFieldValue("Specified", out originalValue);
			if (!hasOriginalValue)
			{
				originalValue = this.Specified;
			}

			if (!object.Equals(originalValue, from.Specified))
			{
				if (hasOriginalValue && !object.Equals(this.Specified, from.Specified))
				{
					throw new MergePropertyException("InvPrice", "Specified", this.Specified, from.Specified);
				}
				else
				{
					this.Specified = from.Specified;
				}
			}

			// Check the Price
			hasOriginalValue = GetOriginalFieldValue("Price", out originalValue);
			if (!hasOriginalValue)
			{
				originalValue = this.Price;
			}

			if (!object.Equals(originalValue, from.Price))
			{
				if (hasOriginalValue && !object.Equals(this.Price, from.Price))
				{
					throw new MergePropertyException("InvPrice", "Price", this.Price, from.Price);
				}
				else
				{
					this.Price = from.Price;
				}
			}

			// Check the ModVer
			hasOriginalValue = GetOriginalFieldValue("ModVer", out originalValue);
			if (!hasOriginalValue)
			{
				originalValue = this.ModVer;
			}

			if (!object.Equals(originalValue, from.ModVer))
			{
				if (hasOriginalValue && !object.Equals(this.ModVer, from.ModVer))
				{
					throw new MergePropertyException("InvPrice", "ModVer", this.ModVer, from.ModVer);
				}
				else
				{
					this.ModVer = from.ModVer;
				}
			}

            // This call makes the subclass a place to implement any additional merge operation not automatically generated.
            this.PerformSpecialMerging(from, throwIfMergeRequired);
		}

        /// <summary>
		/// NewBasedOnCurrent is an abstract Method in the base class Entity.
		/// An advanced user could write this method, but the ODAC automatically generates the code.
		/// This method is used to complete the Clone Strategy for updating Entities.
		/// When an entity is in the New state and we are updating it from the database, it means
		/// that another user, or this machine added the same Entity between the time we started the operation
		/// and called End Operation.  The Clone Operation will be done by creating a new instance of the Entity,
		/// loading the equivalent Entity from the database, and then calling Merge to combine changes from both.
		/// </summary>
		/// <returns></returns>
        protected override Entity NewBasedOnCurrent()
        {
            InvPrice defaultInst = new InvPrice();
            // Loads by the current DHO key. LoadByKey calls base.Load, not TryLoad, so how a
            // missing row behaves depends on base.Load.
            defaultInst.LoadByKey(this.DHO.Key);
            return defaultInst;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }

        #endregion   // Internal Entity Housekeeping

        /// <summary>
		/// Deletes all the records in this table.
		/// </summary>
		static public int DeleteAll()
		{
			int result = 0;
			try
			{
				result = InvPriceDLO.Instance.DeleteAll( ConnectionManager.Instance.GlobalOperation );
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
			{
				// Inside a transaction the exception is rethrown so the enclosing transaction can
				// roll back. Outside one it is passed to the domain handler, and the method
				// returns its default result.
				if ( SimplySystem.Instance.TransactionManager.InTransaction )
				{
					throw; // honor the nested transaction and let caller handle it
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException( dbex );
			}
			// Returns 0 when the exception was handled outside a transaction, so 0 can mean either
			// that nothing was deleted or that the delete failed.
			return result;
		}

		/// <summary>
		/// Counts all the records in this table.
		/// </summary>
		static public long CountAll()
		{
			long result = 0;
			try
			{   
				result = InvPriceDLO.Instance.CountAll( ConnectionManager.Instance.GlobalOperation );
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction )
				{
					throw; // honor the nested transaction and let caller handle it
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException( dbex );
			}
			// Returns 0 when the exception was handled outside a transaction, so 0 can mean either
			// an empty table or a failed count.
			return result;
		}

		/// <summary>
		/// Determines whether the table has any records.
		/// </summary>
		static public bool DoesAnyExist()
		{
			bool result = false;
			try
			{
				result = InvPriceDLO.Instance.DoesAnyExist( ConnectionManager.Instance.GlobalOperation );
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction )
				{
					throw; // honor the nested transaction and let caller handle it
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException( dbex );
			}
			// Returns false when the exception was handled outside a transaction, so false can
			// mean either an empty table or a failed query.
			return result;
		}

		/// <summary>
		/// Deletes the record of this table with the specified keys.
		/// </summary>
		static public void Delete(Int32 inventId, Int32 currncyId, Int32 prcListId)
		{
			try
			{
				InvPriceDLO.Instance.DeleteKeys( new KeyInfoBase[] {
					new KeyInfo<InvPrcKey>( new InvPrcKey( inventId, currncyId, prcListId ) )
				}, ConnectionManager.Instance.GlobalOperation );
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction )
				{
					throw; // honor the nested transaction and let caller handle it
				}
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
			}
		}

		public bool Load(Int32 inventId, Int32 currncyId, Int32 prcListId)
		{
            bool loaded = false;
            KeyInfoBase keyInfo = new KeyInfo<InvPrcKey>(new InvPrcKey(inventId, currncyId, prcListId));
            // TryLoad reports a missing row as false, unlike LoadExists, which calls base.Load and
            // expects the row to exist.
            loaded = TryLoad(keyInfo);
            if (loaded) { PostPropertySet("", null); }
            return loaded;
		}

		public void LoadExists(Int32 inventId, Int32 currncyId, Int32 prcListId)
		{
			// Calls base.Load with no exception handling here, so any failure from the load
			// reaches the caller.
			base.Load( new KeyInfo<InvPrcKey>( new InvPrcKey( inventId, currncyId, prcListId ) ) );
            PostPropertySet("", null);
		}

		/// <summary>
		/// Checks for the existance of the record with the specified keys.
		/// </summary>
        static public bool DoesExist(Int32 inventId, Int32 currncyId, Int32 prcListId)
        {
            bool doesExist = false;
			try
			{
            doesExist = Entity.DoesEntityExist( new KeyInfo<InvPrcKey>( new InvPrcKey( inventId, currncyId, prcListId ) ), 
					InvPriceDLO.Instance, ConnectionManager.Instance.GlobalOperation );
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction )
				{
					throw; // honor the nested transaction and let caller handle it
				}
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
			}
			// Returns false when the exception was handled outside a transaction, so false can
			// mean either a missing row or a failed query.
			return doesExist;
        }

		/// <summary>
		/// Deletes the records in this table that match the specified filter.
		/// </summary>
		static public void Delete(EntityFilter filter)
		{
			try
			{
				InvPriceDLO.Instance.Delete( filter, ConnectionManager.Instance.GlobalOperation );
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction )
				{
					throw; // honor the nested transaction and let caller handle it
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException( dbex );
			}
		}
	}
}
