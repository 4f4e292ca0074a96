using System;
using System.Data.SqlClient;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Represents a table that contains the information about the shipping companies.
	/// </summary>
	public class Shipper : SimplyEntity
	{
		/// <summary>
		/// The length of the ShipName property
		/// </summary>
		public const int LENGTH_SHIP_NAME = 20;
		/// <summary>
		/// The length of the WebSite property
		/// </summary>
		public const int LENGTH_WEB_SITE = 100;
		/// <summary>
		/// Initializes an instance of a shipper.
		/// </summary>
		public Shipper()
		{
			// Every constructor sets MergeRule to None, and each one must keep doing so for
			// shippers to merge alike however they were built.
			MergeRule = TableMergeRule.None;
		}

		/// <summary>
		/// Constructor used for populating the child side of a relationship
		/// </summary>
		/// <param name="parent">The parent object</param>
		/// <param name="parentPropertyName">The parent property to set</param>
		public Shipper(
			ITracksChanges parent, 
			string parentPropertyName) : base(parent, parentPropertyName) 
		{
			MergeRule = TableMergeRule.None;
		}

		/// <summary>
		/// Constructor used for populating when you already have a DHO
		/// </summary>
		///  <param name="parent">The parent object</param>
		/// <param name="parentPropertyName">The parent property to set</param>
		///  <param name="dho">DHO object representing the core properties of Shipper</param>
		public Shipper(
			ITracksChanges parent, 
			string parentPropertyName, 
			ShipperDHO dho):base(parent, parentPropertyName) 
		{
			// The DHO is set before MergeRule so the entity wraps the supplied row data instead of
			// a freshly created one.
			SetDHO(dho);
			MergeRule = TableMergeRule.None;
		}
		/// <summary>
		/// Constructor with a non-default key
		/// </summary>
		/// <param name="id">The Id</param>
		public Shipper(int id)
		{
			// Only the Id is set here; no load happens, so the other fields stay at their defaults
			// until Load is called.
			MyDHO.Id = id;
			MergeRule = TableMergeRule.None;
		}

		/// <summary>
		/// The core, DHO object for Shipper
		/// </summary>
		protected ShipperDHO MyDHO 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				// The cast holds because CreateDHO always makes a ShipperDHO and SetDHO is only
				// given ShipperDHO in this class.
				return (ShipperDHO)DHO;
			}
		}

		/// <summary>
		/// The Key is made up mostly of its columns
		/// </summary>
		public KeyInfo<int> Key 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return (KeyInfo<int>)MyDHO.Key;
			}
		}

		/// <summary>
		/// Data to access for performing entity level CRUD logic
		/// </summary>
		protected override EntityDLO DLO 
		{
			get 
			{
				return ShipperDLO.Instance;
			}
		}
		#region Public Properties

		/// <summary>
		/// Represents the internal ID of the shipper.
		/// </summary>
		public virtual int Id 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				 return MyDHO.Id;
			}
			set 
			{
				// Setting the same value is skipped, so no Pre/PostPropertySet runs and the entity
				// is not marked changed.
				if (Id  != value ) 
				{
					PrePropertySet("Id", Id , value);
					try 
					{
						// PostPropertySet sits in finally so change notification is always closed
						// off, even if the assignment throws.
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
		/// Represents the company name of the shipper.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_SHIP_NAME)]
		public virtual string ShipName 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				 return MyDHO.ShipName;
			}
			set 
			{
				if (ShipName != value ) 
				{
					PrePropertySet("ShipName", ShipName , value);
					try 
					{
						MyDHO.ShipName = value;
					} 
					finally 
					{
						PostPropertySet("ShipName", value);
					}
				}
			}
		}

		/// <summary>
		/// Represents the URL of the website of the shipper.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_WEB_SITE)]
		public virtual string WebSite 
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				 return MyDHO.WebSite;
			}
			set 
			{
				if (WebSite != value ) 
				{
					PrePropertySet("WebSite", WebSite , value);
					try 
					{
						MyDHO.WebSite = value;
					} 
					finally 
					{
						PostPropertySet("WebSite", value);
					}
				}
			}
		}
		#endregion
		#region Non-public Schema Methods
		///<summary>
		/// Locks the next row be created to get a new PID
		///<summary>
		public override int LockNextPID() 
		{
			// Uses the global operation's connection so the PID lock takes part in whatever
			// transaction is current.
			return ShipperDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		///<summary>
		/// Gets the next PID
		///<summary>
		public override int GetNextPID() 
		{
			return ShipperDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		///<summary>
		/// Checks if the Status field has been updated
		///<summary>
		public override bool IsStatusChanged() 
		{
			return ShipperDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Creates a new, unsaved instance of Shipper
		/// </summary>
		/// <returns>The new instance</returns>
		public override SimplyEntity CreateInstance()
		{
			return new Shipper();
		}

		/// <summary>
		/// Creates the core shipper object that Shipper is built around
		/// </summary>
		/// <returns>The data object being built</returns>
		protected override EntityDHO CreateDHO() 
		{
			return new ShipperDHO();
		}

		/// <summary>
		/// Load the core, DHO and any children from the database for Shipper
		/// </summary>
		/// <returns>True is the load succeeded, false if it did not</returns>
		/// <remarks>Other code will not close any connections during the lifetime of this call</remarks>
		public override bool Load() 
		{
			// Loads by the Id already held in the DHO, so Id must be set before calling this.
			bool returnValue = Load(MyDHO.Id);
			if(returnValue)
			{
				// A property set with an empty name and null value signals that every property may
				// have changed after the load.
				PostPropertySet("", null);
			}
			return returnValue;
		}
		/// <summary>
		/// Load the core, DHO and any children from the database for Shipper
		/// This method always retrieves the latest data from database.
		/// If you want to perform a possible cached version of information then
		/// use the standard Load() method.
		/// </summary>
		/// <param name = "id">Unique identifier for Shipper</param>
		/// <returns>True is the load succeeded, false if it did not</returns>
		/// <remarks>Other code will not close any connections during the lifetime of this call</remarks>
		public bool LoadWithChildren(
			int id) 
		{
			return base.LoadWithChildren(new KeyInfo<int>(id));
		}

		/// <summary>
		/// Discard changes back to the last time the entity was saved or loaded.
		/// </summary>
		public override void RejectChanges() 
		{
			// Kept as an override with no extra work; shipper rejection is exactly the base
			// behaviour.
			base.RejectChanges();
		}

		///<summary>
		///Sets the object as Added
		///<summary>
		protected override void ResetAsAddedInternal() 
		{
			base.ResetAsAddedInternal();
			// Clearing Id after the base reset makes the added copy take a new PID on save instead
			// of reusing the old key.
			MyDHO.Id = 0;
		}

		///<summary>
		/// Merge in saved information about an entity that has been saved
		///<summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired) 
		{
			//first validate that the DHO passed in is the same type as ourself
			Shipper fromDiskMe = fromDisk as Shipper;
			if (fromDiskMe == null) 
			{
				// Merging against any other type, or null, is refused outright.
				throw new MergePropertyException("Shipper", "none", this, null);
			}
			// merge our real data from the database into this, including any conflicts
			// that may exist
			object originalField = null;
			// Each field follows one rule: if the disk value differs from the original, take it;
			// if this object also changed the field to something else, throw. For example original
			// "A", local "B", disk "C" throws, while original "A", local "A", disk "C" takes "C".
			bool hasValueChange = GetOriginalFieldValue("Id", out originalField);
			if (!hasValueChange) 
			{
				originalField = Id;
			}
			if (!Object.Equals(originalField, fromDiskMe.Id )) 
			{
				if(hasValueChange && !Object.Equals(Id, fromDiskMe.Id)) 
				{
					// Only thrown when both sides changed the field to different values; both
					// changing to the same value is accepted.
					throw new MergePropertyException("Shipper", "Id", Id, fromDiskMe.Id);
				}
				// Assignment goes through the property setter, so the merged value is tracked as a
				// change like any other edit.
				Id = fromDiskMe.Id;
			}
			hasValueChange = GetOriginalFieldValue("ShipName", out originalField);
			if (!hasValueChange) 
			{
				originalField = ShipName;
			}
			if (!Object.Equals(originalField, fromDiskMe.ShipName )) 
			{
				if(hasValueChange && !Object.Equals(ShipName, fromDiskMe.ShipName)) 
				{
					throw new MergePropertyException("Shipper", "ShipName", ShipName, fromDiskMe.ShipName);
				}
				ShipName = fromDiskMe.ShipName;
			}
			hasValueChange = GetOriginalFieldValue("WebSite", out originalField);
			if (!hasValueChange) 
			{
				originalField = WebSite;
			}
			if (!Object.Equals(originalField, fromDiskMe.WebSite )) 
			{
				if(hasValueChange && !Object.Equals(WebSite, fromDiskMe.WebSite)) 
				{
					throw new MergePropertyException("Shipper", "WebSite", WebSite, fromDiskMe.WebSite);
				}
				WebSite = fromDiskMe.WebSite;
			}

			// Runs after the plain fields so any further merging sees the already merged column
			// values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		#endregion
		
		/// <summary>
		/// Create a new, unsaved Shipper based on the core attributes of the original, Shipper.
		 /// Changes to this object will not affect the original object.
		/// </summary>
		/// <returns>A copy of the Shipper</returns>
		protected override Entity NewBasedOnCurrent() 
		{
			Shipper myCopy = new Shipper();
			// Copies by reloading the stored row by key, so unsaved changes on this object are not
			// carried into the copy.
			myCopy.LoadByKey(DHO.Key);
			return myCopy;
		}
		/// <summary>
		/// Retrieve the Shipper from the persistent store based on its key, filling out its child properties.
		/// </summary>
		/// <param name="keyInfo">The information by which to retrieve the Shipper</param>
		private void LoadByKey(KeyInfoBase keyInfo) 
		{
			base.Load(keyInfo);
		}

		/// <summary>
			/// Deletes all instances of Shipper from the database
		/// </summary>
		/// <returns>The number of objects deleted</returns>
		/// 
 		public static int DeleteAll() 
		{
			int returnValue = 0;
			try 
			{
				returnValue = ShipperDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			} 
			catch(DatabaseException exc) 
			{
				// Inside a transaction the error is rethrown so the caller can roll back; outside
				// one it is handed to the domain handler and 0 is returned.
				if(SimplySystem.Instance.TransactionManager.InTransaction) 
				{
					throw;
				}
				DomainExceptionHandler.HandleException(exc);
			}
			// Also returns 0 when the error was handled, so 0 does not prove nothing was deleted.
			return returnValue;
		}

		/// <summary>
		/// Retrieve a count of all objects present
		/// </summary>
		/// <returns>The number of Shipper that are persisted, according to the given filter</returns>
		public static long CountAll() 
		{
			long returnValue = 0;
			try 
			{
				returnValue = ShipperDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			} 
			catch(DatabaseException exc) 
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction) 
				{
					throw;
				}
				DomainExceptionHandler.HandleException(exc);
			}
			// A handled database error also yields 0, the same as an empty table.
			return returnValue;
		}

		/// <summary>
		/// Determines if any objects are persisted
		/// </summary>
		/// <returns>True if any objects are found in persistent storage</returns>
		public static bool DoesAnyExist() 
		{
			bool returnValue = false;
			try 
			{
				returnValue = ShipperDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			} 
			catch(DatabaseException exc) 
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction) 
				{
					throw;
				}
				DomainExceptionHandler.HandleException(exc);
			}
			// A handled database error yields false, the same as having no shippers.
			return returnValue;
		}

		#region Removal
		/// <summary>
		/// Remove an instance of Shipper based on 
		/// persistent store based on key
		/// </summary>
		/// <param name="id">Key value</param>
 		public static void Delete(
			int id) 
		{
			try 
			{
				// Deletes by key alone without loading the entity first; a missing Id is passed
				// straight to the data object.
				ShipperDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id)}, ConnectionManager.Instance.GlobalOperation);
			} 
			catch(DatabaseException exc) 
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction) 
				{
					throw;
				}
				DomainExceptionHandler.HandleException(exc);
			}
		}
		#endregion
		/// <summary>
		/// Retrieves the entity from the persistent store.
		/// </summary>
		/// <param name="id">Key for the Shipper</param>
		/// <remarks>
		/// If the Shipper does not exist, the system is left to assume that you
		/// created it through the SetFactoryInitialKey() method. After the Load(), isAdded
		/// will be false.
		/// </remarks>
		/// <returns>True is the load was successful, false otherwise</returns>
		/// 
		public bool Load(
			int id) 
		{
			// TryLoad lets a missing row return false instead of throwing, unlike LoadExists.
			bool returnValue = TryLoad(new KeyInfo<int>(id));
			if(returnValue)
			{
				// Notification is raised only on success, so a failed load leaves listeners
				// unsigned.
				PostPropertySet("", null);
			}
			return returnValue;
		}
 
		/// <summary>
		/// Retrieves the entity from the database.
		/// </summary>
		/// <remarks>
		/// As opposed to the tolerant load, this method assumes that the entity exists.
		/// Thus, if the entity does not exist, a database exception is generated.
		/// </remarks>
		/// <param name="id">Key value of the Shipper to load</param>
		public void LoadExists(int id)
		{ 
			// The strict Load lets a missing row raise a database exception, so the notification
			// below runs only after a real load.
			this.Load(new KeyInfo<int>(id));
			PostPropertySet("", null);
		}
				
		/// <summary>
		/// Retrieve a single instance of Shipper from the persistent store
		/// </summary>
		/// <param name="id">Key value for the Shipper</param>
		/// <returns>True if an item is found in persistent storage</returns>
		public static bool DoesExist(
			int id) 
		{
			bool returnValue = false;
			try 
			{
				returnValue = Entity.DoesEntityExist(new KeyInfo<int>(id), ShipperDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			} 
			catch(DatabaseException exc) 
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction) 
				{
					throw;
				}
				DomainExceptionHandler.HandleException(exc);
			}
			// A handled database error returns false, which looks the same as the shipper not
			// existing.
			return returnValue;
		}

		/// <summary>
		/// Remove all instances of Shipper based on 
		/// persistent store based on filter
		/// </summary>
		/// <param name="filter">The filter selecting the instances to remove</param>
 		public static void Delete(EntityFilter filter) 
		{
			try 
			{
				ShipperDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			} 
			catch(DatabaseException exc) 
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction) 
				{
					throw;
				}

				DomainExceptionHandler.HandleException(exc);
			}
		}
		#region Event Handling
 		/// <summary>
		/// An event for when Shipper is saved
		/// </summary>
		public static event SavedEventHandler ShipperSaved 
		{
			add 
			{
				// Handlers are stored by type on Entity, so they fire for every Shipper saved, not
				// one instance.
				Entity.AddStaticSavedEventHandler(value, typeof(Shipper));
			}
			remove 
			{
				Entity.RemoveStaticSavedEventHandler(value, typeof(Shipper));
			}
		}
		/// <summary>
		/// An event for when Shipper is deleted
		/// </summary>
		public static event DeletedEventHandler ShipperDeleted 
		{
			add 
			{
				// Handlers are stored by type on Entity, so they fire for every Shipper deleted.
				Entity.AddStaticDeletedEventHandler(value, typeof(Shipper));
			}
			remove 
			{
				Entity.RemoveStaticDeletedEventHandler(value, typeof(Shipper));
			}
		}
		#endregion
	}
}
