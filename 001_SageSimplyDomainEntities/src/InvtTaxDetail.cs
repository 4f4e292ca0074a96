using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Diagnostics;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Simply.Domain.Utility;


namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	///		Represents a row of data in the InvtTaxDetail table.
	/// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public class InvtTaxDetail : SimplyEntity
		, ILedgerTaxExempt
	{
		#region Constructors

		/// <summary>
		///		Initializes a new instance of InvtTaxDetail.
		/// </summary>
		public InvtTaxDetail():base()
		{
			// Every constructor sets IncomingWins, so this entity's merge rule does not depend on
			// which constructor built it.
			this.MergeRule = TableMergeRule.IncomingWins;
		}

		/// <summary>
		///		Initializes a new instance of InvtTaxDetail that belongs to the given parent.
		/// </summary>
		public InvtTaxDetail(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.IncomingWins;
		}

		/// <summary>
		///		Initializes a new instance of InvtTaxDetail with properties loaded from the dho.
		/// </summary>
		public InvtTaxDetail(ITracksChanges parent, string parentPropertyName, InvtTaxDetailDHO dho) : base(parent, parentPropertyName)
		{
			// The DHO is installed before the merge rule is set, so the rule applies to the row
			// that was passed in rather than to a fresh DHO.
			this.SetDHO(dho);
			this.MergeRule = TableMergeRule.IncomingWins;
		}

		/// <summary>
		///		Initializes a new instance of <see cref="InvtTaxDetail"/> using the provided 
		///		values to initialize the member variables, which represent all non-nullable
		///		fields in the table.
		/// </summary>
		/// <param name="invId">
		///		Initial value of the InvId property.
		/// </param>
		/// <param name="taxAuth">
		///		Initial value of the TaxAuth property.
		/// </param>
		public InvtTaxDetail(int invId, int taxAuth)
		{
			// These writes go straight to the DHO and skip PrePropertySet and PostPropertySet, so
			// no change notification is raised for the initial key values.
			MyDHO.InvId = invId;
			MyDHO.TaxAuth = taxAuth;
			this.MergeRule = TableMergeRule.IncomingWins;
		}
		#endregion

		#region Properties
		/// <summary>
		///		Gets a reference the underlying DHO.
		/// </summary>
		protected InvtTaxDetailDHO MyDHO
		{
			[DebuggerStepThrough]
			get { return (InvtTaxDetailDHO) DHO; }
		}

		/// <summary>
		/// Gets <see cref="KeyInfo{TKey}"/> for this entity.
		/// </summary>
		public KeyInfo<KeyInfoWrapper.InvTxDtKey> Key 
		{
			[DebuggerStepThrough]
			get { return (KeyInfo<KeyInfoWrapper.InvTxDtKey>) MyDHO.Key; }
		}

		/// <summary>
		///		Gets a reference to the DLO.
		/// </summary>
		protected override EntityDLO DLO
		{
			get {return Sage.Simply.DataAccess.InvtTaxDetailDLO.Instance;}
		}

		/// <summary>
		///		Gets or sets InvId of the InvtTaxDetail table.
		/// <para>
		///		Description: Invoice Id
		/// </para>
		/// </summary>
		/// <exception cref="SqlNullValueException">
		///		If value is Null.
		/// </exception>
		public virtual System.Int32 InvId
		{
			[DebuggerStepThrough]
			get { return MyDHO.InvId; }
			set
			{
				// The setter does nothing when the value is unchanged, so assigning the same InvId
				// raises no change tracking.
				if (this.InvId != value)
				{
					this.PrePropertySet("InvId", this.InvId, value);
					try
					{
						MyDHO.InvId = value;
					}
					finally
					{
						// PostPropertySet sits in finally, so it still runs after PrePropertySet
						// even if the DHO write throws, keeping the pre and post calls paired.
						this.PostPropertySet("InvId", value);
					}
				}
			}
		}

		/// <summary>
		///		Gets or sets TaxAuth of the InvtTaxDetail table.
		/// <para>
		///		Description: Tax Authority Id
		/// </para>
		/// </summary>
		/// <exception cref="SqlNullValueException">
		///		If value is Null.
		/// </exception>
		public virtual System.Int32 TaxAuth
		{
			[DebuggerStepThrough]
			get { return MyDHO.TaxAuth; }
			set
			{
				// TaxAuth is part of the key with InvId, so changing it points this entity at a
				// different row.
				if (this.TaxAuth != value)
				{
					this.PrePropertySet("TaxAuth", this.TaxAuth, value);
					try
					{
						MyDHO.TaxAuth = value;
					}
					finally
					{
						this.PostPropertySet("TaxAuth", value);
					}
				}
			}
		}

		/// <summary>
		///		Gets or sets Exempt of the InvtTaxDetail table.
		/// </summary>
		/// <exception cref="SqlNullValueException">
		///		If value is Null.
		/// </exception>
		public virtual System.Boolean Exempt
		{
			[DebuggerStepThrough]
			get { return MyDHO.Exempt; }
			set
			{
				if (this.Exempt != value)
				{
					this.PrePropertySet("Exempt", this.Exempt, value);
					try
					{
						MyDHO.Exempt = value;
					}
					finally
					{
						this.PostPropertySet("Exempt", value);
					}
				}
			}
		}

		/// <summary>
		///		Gets or sets the ledger id, which is the InvId of this row.
		/// </summary>
		public int LedgerID
		{
			// LedgerID is only another name for InvId, so setting it goes through the InvId setter
			// and its change tracking.
			get { return InvId; }
			set { InvId = value; }
		}
		#endregion

		#region Methods
		//Shared methods to InvTxDtKey can be found in the overloads of LoadWithChildren, LoadExists, and Delete
#region Static Methods

		/// <summary>
		///		Deletes all the rows from the InvtTaxDetail table.
		/// </summary>
		/// <returns>The number of rows deleted.</returns>
		/// <exception cref="DatabaseException">
		///		If there are issues with the database.
		///	</exception>
		public static int DeleteAll()
		{
			int rowsAffected = 0;

			try
			{
				// Every static database call below uses the shared GlobalOperation, so it runs
				// inside whatever operation is current.
				rowsAffected = InvtTaxDetailDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				// Inside a transaction the exception is rethrown so the caller can roll back;
				// outside one it goes to the domain handler, and 0 is returned if the handler does
				// not throw.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(de);
			}

			return rowsAffected;
		}
		
		/// <summary>
		///		Counts the total number of rows in the InvtTaxDetail table.
		/// </summary>
		/// <returns>The number of rows counted.</returns>
		/// <exception cref="DatabaseException">
		///		If there are issues with the database.
		///	</exception>
		public static long CountAll()
		{
			long rows = 0;

			try
			{
				rows = InvtTaxDetailDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				// Outside a transaction a handled failure leaves rows at 0, so a caller cannot
				// tell a failed count from an empty table.
				DomainExceptionHandler.HandleException(de);
			}
			return rows;
		}
		
		/// <summary>
		/// Determines whether the InvtTaxDetail table contains any Rows. <para>Returns true if rows are contained in the table, otherwise false.</para>
		/// </summary>
		/// <exception cref="DatabaseException">
		///		If there are issues with the database.
		///	</exception>
		public static Boolean DoesAnyExist()
		{
			bool anyExist = false;

			try
			{
				anyExist = InvtTaxDetailDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				// Outside a transaction a handled failure returns false, which looks the same as
				// an empty table.
				DomainExceptionHandler.HandleException(de);
			}
			return anyExist;
		}

		/// <summary>
		///		Deletes specific rows from the InvtTaxDetail table. The row to be deleted is identified by primary key. Primary key is used for searching.
		/// </summary>
		/// <param name="invId">InvId used in determining the row to be deleted.<para>See the InvId property.</para></param>
		/// <param name="taxAuth">TaxAuth used in determining the row to be deleted.<para>See the TaxAuth property.</para></param>
		/// <exception cref="DatabaseException">
		///		If there are issues with the database.
		///	</exception>
		public static void Delete(System.Int32 invId, System.Int32 taxAuth)
		{
			try
			{
				// The two values form one InvTxDtKey, so this deletes at most the single row
				// matching both InvId and TaxAuth.
				InvtTaxDetailDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<KeyInfoWrapper.InvTxDtKey>(new KeyInfoWrapper.InvTxDtKey(invId, taxAuth))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(de);
			}
		}
		#endregion //static methods

		#region Non static methods
		
		/// <summary>
		///		Loads an instance of InvtTaxDetail with values from the database. Primary key is used for searching.
		/// </summary>
		/// <param name="invId">
		///		The value of the InvId to find.
		/// </param>
		/// <param name="taxAuth">
		///		The value of the TaxAuth to find.
		/// </param>
		/// <returns>
		///		<c>true</c> if the entition was successfully loaded, otherwise <c>false</c>.
		/// </returns>
		public bool Load(System.Int32 invId, System.Int32 taxAuth)
		{
			// TryLoad reports a missing row through the return value, so a key that is not found
			// gives false and no exception.
			bool found = TryLoad(new KeyInfo<KeyInfoWrapper.InvTxDtKey>(new KeyInfoWrapper.InvTxDtKey(invId, taxAuth)));
			
			if (found)
			{
				// The empty property name and null value send one notification covering the whole
				// entity after the load.
				PostPropertySet("", null);
			}
			
			return found;
		}

		/// <summary>
		/// Same as Load except this load throws if the entity is not found.
		/// </summary>
		/// <param name="invId">
		///		The value of the InvId to find.
		/// </param>
		/// <param name="taxAuth">
		///		The value of the TaxAuth to find.
		/// </param>
		public void LoadExists(System.Int32 invId, System.Int32 taxAuth)
		{
			// This calls the key-based Load, which throws when the row is missing, so the
			// notification below only runs on success.
			Load(new KeyInfo<KeyInfoWrapper.InvTxDtKey>(new KeyInfoWrapper.InvTxDtKey(invId, taxAuth)));
			PostPropertySet("", null);			
		}
		
		/// <summary>
		/// Determines if an entity exists without loading it.
		/// </summary>
		/// <param name="invId">
		///		The value of the InvId to find.
		/// </param>
		/// <param name="taxAuth">
		///		The value of the TaxAuth to find.
		/// </param>
		/// <returns>
		///		<c>true</c> if the entity exists, otherwise <c>false</c>.
		/// </returns>
		public static bool DoesExist(System.Int32 invId, System.Int32 taxAuth)
		{
			bool exists = false;

			try
			{
				// The check goes through the DLO without building or filling an entity.
				exists = Entity.DoesEntityExist(new KeyInfo<KeyInfoWrapper.InvTxDtKey>(new KeyInfoWrapper.InvTxDtKey(invId, taxAuth)), InvtTaxDetailDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(de);
			}
			return exists;
		}
#endregion
 // Non static methods
		#region Static filter methods

		/// <summary>
		///	Deletes the rows that match the specified filter.
		/// </summary>
		/// <param name="filter">
		///		A <see cref="EntityFilter"/> object to limit the delete.
		/// </param>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				// The filter is passed to the DLO unchanged, so an empty filter may match every
				// row; the deleted-event remarks below say this path raises no deleted events.
				InvtTaxDetailDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(de);
			}
		}
		#endregion

		#region overrides

		/// <summary>
		///		Locks and gets the next PID available for the table. This method can only be called in the context of
		///		a transaction and the PID information is stored in the <see cref="TransactionManager"/>.
		/// </summary>
		/// <returns>
		///		The next PID.
		/// </returns>
		/// <exception cref="ArgumentException">
		///		If TransactionManager does not have a current transaction or the values of the BranchID or EmployeeID are null.
		/// </exception> 
		public override int LockNextPID()
		{
			return InvtTaxDetailDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		///		Gets the next PID available for the table. NOTE: This does not update the stored counter; only the LockNextPID method updates the counter.
		/// </summary>
		/// <returns>
		///		The next PID.
		/// </returns>
		public override int GetNextPID()
		{
			return InvtTaxDetailDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		///		Determines whether any value in the tables PID column has changed in the database since it was last loaded or saved by this instance of the application.
		///	</summary>
		///	<returns>
		///		If the status has changed, <c>true</c>; otherwise <c>false</c>.
		///	</returns>
		public override bool IsStatusChanged()
		{
			return InvtTaxDetailDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		///		Creates a new instance of InvtTaxDetail.
		/// </summary>
		/// <returns>
		///		A new instance of InvtTaxDetail.
		///	</returns>
		public override SimplyEntity CreateInstance()
		{
			return new InvtTaxDetail();
		}

		/// <summary>
		///		Creates a new instance of InvtTaxDetailDHO.
		/// </summary>
		/// <returns>
		///		A new instance of InvtTaxDetailDHO.
		///	</returns>
		protected override EntityDHO CreateDHO()
		{
			return new InvtTaxDetailDHO();
		}

		/// <summary>
		///		Loads a <see cref="InvtTaxDetail"/> object.
		/// </summary>
		/// <returns>
		///		<c>true</c> if the object is loaded, otherwise <c>false</c>.
		/// </returns>
		public override bool Load()
		{
			// The current key fields are read from the DHO and passed to the two-key Load, so set
			// InvId and TaxAuth before calling this.
			bool loaded = Load(MyDHO.InvId, MyDHO.TaxAuth);
			
			if (loaded)
			{
				// The two-key Load has already sent this notification once, so a successful load
				// here sends it twice.
				this.PostPropertySet("", null);
			}
			
			return loaded;
		}
		
		/// <summary>
		/// Loads this instance of InvtTaxDetail and its DataCollection children.
		/// <para>
		///		NOTE: Due to the object hiarachy, Load must be used instead of LoadByKey. This will result in ambiguity.
		///	</para>
		/// </summary>
		/// <param name="invId">
		///		InvId used for retrieving an InvtTaxDetail instance.
		/// </param>
		/// <param name="taxAuth">
		///		TaxAuth used for retrieving an InvtTaxDetail instance.
		/// </param>
		/// <returns>
		///		<c>true</c> if found; otherwise <c>false</c>.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity"), 
		System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Cyclomatic Complexity", "CSGenRule7")]
		public bool LoadWithChildren(System.Int32 invId, System.Int32 taxAuth)
		{
			return LoadWithChildren(new KeyInfo<KeyInfoWrapper.InvTxDtKey>(new KeyInfoWrapper.InvTxDtKey(invId, taxAuth)));
		}

		/// <summary>
		///		Forgets changes made since the last save and returns the entity to its previous state.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}
		
		/// <summary>
		///		Sets the key columns to their uninitialized state. 
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// Zero is used as the unset value for both key columns.
			MyDHO.InvId = 0;
			MyDHO.TaxAuth = 0;
		}

		/// <summary>
		///		Copies the column values from an instance of InvtTaxDetail into
		///		this object.
		///	</summary>
		///	<param name="fromDisk">
		///		An entity state object from the database to merge into this one.
		/// </param>
		/// <param name="throwIfMergeRequired">
		///	Indicates if the merge should stop when a merge conflict occurs or continue and
		///		throw a MergeEntityException at the end. 
		///	</param>
		/// <see cref="ITracksChanges.MergeRule"/>
		/// <see cref="ITracksChanges.Merge"/>
		public override void Merge(Object fromDisk, bool throwIfMergeRequired)
		{
			const string tableName = "InvtTaxDetail";
			InvtTaxDetail diskObject = fromDisk as InvtTaxDetail;

			if (diskObject == null)
			{
				throw new MergePropertyException(tableName, "none", this, null);
			}

			// check the values of key fields having been altered
			object localValue = null;
			// The field's original value is used if one exists; otherwise the current value is
			// compared with the disk value.
			bool hasOriginal = GetOriginalFieldValue("InvId" , out localValue);
			if(!hasOriginal)
			{
				localValue = InvId;
			}
			// The code only acts when the value on disk differs from the value this entity started
			// with.
			if(!Object.Equals(localValue, diskObject.InvId))
			{
				// try to revert it back the disk role
				if(hasOriginal && !Object.Equals(InvId, diskObject.InvId))
				{
					// This throws when the value was changed here and the disk also holds a
					// different value. Example: original 5, local 7, disk 9 throws; original 5,
					// local 9, disk 9 gives no conflict.
					throw new MergePropertyException(tableName, "InvId", InvId, diskObject.InvId);
				}
				else
				{
					// no original row and disk row is different, okay to update in memory role
					InvId = diskObject.InvId;
				}
			}
			// TaxAuth goes through the same rule as InvId because both are key columns.
			hasOriginal = GetOriginalFieldValue("TaxAuth" , out localValue);
			if(!hasOriginal)
			{
				localValue = TaxAuth;
			}
			if(!Object.Equals(localValue, diskObject.TaxAuth))
			{
				// try to revert it back the disk role
				if(hasOriginal && !Object.Equals(TaxAuth, diskObject.TaxAuth))
				{
					throw new MergePropertyException(tableName, "TaxAuth", TaxAuth, diskObject.TaxAuth);
				}
				else
				{
					// no original row and disk row is different, okay to update in memory role
					TaxAuth = diskObject.TaxAuth;
				}
			}


			// Exempt is not a key but still uses the conflict rule: a local edit that differs from
			// a changed disk value throws.
			hasOriginal = GetOriginalFieldValue("Exempt" , out localValue);
			if(!hasOriginal)
			{
				localValue = Exempt;
			}
			if(!Object.Equals(localValue, diskObject.Exempt))
			{
				if(hasOriginal && !Object.Equals(Exempt, diskObject.Exempt))
				{
					throw new MergePropertyException(tableName, "Exempt", Exempt, diskObject.Exempt);
				}
				else
				{
					Exempt = diskObject.Exempt;
				}
			}


			// resolve conflicts between child rows in memory and on the disk
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Creates a new instance of an entity with its key loaded from the current entity object.
		/// </summary>
		/// <returns></returns>
		protected override Entity NewBasedOnCurrent()
		{
			InvtTaxDetail newCopy = new InvtTaxDetail();
			// The copy reloads from the database by key, so it holds the stored values, not this
			// entity's unsaved edits.
			newCopy.LoadByKey(DHO.Key);
			return newCopy;
		}

		/// <summary>
		/// Call from the List object. This list returns a DHO. If the DHO needs to be reloaded, 
		/// we need to re-query though. Since this DHO is generic enough to represent
		/// a query with unique key. 
		/// Should try to avoid using this method. It would perform better with caching enabled since it will use the key.
		/// </summary>
		/// <param name="keyInfo"></param>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
#endregion //overrides

		#region Events

		/// <summary>
		/// Fired after each instance where save is invoked.
		/// </summary>
		/// <remarks>
		///		Save is invoked when an entity that has been edited is saved to or deleted from the database.
		/// </remarks>
		public static event SavedEventHandler InvtTaxDetailSaved
		{
			// Handlers are registered against the type, so one subscription covers every
			// InvtTaxDetail instance.
			add { Entity.AddStaticSavedEventHandler(value, typeof(InvtTaxDetail)); }
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(InvtTaxDetail)); }
		}

		/// <summary>
		/// Fired after entity is deleted from the database.
		/// </summary>
		/// <remarks>
		///		Delete is invoked when CACS calls EntityDLO.DeleteKeys; unless it is invoked from the static filter delete method.
		///	</remarks>
		public static event DeletedEventHandler InvtTaxDetailDeleted
		{
			// Handlers attached here are also stored per type rather than per instance.
			add { Entity.AddStaticDeletedEventHandler(value, typeof(InvtTaxDetail)); }
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(InvtTaxDetail)); }
		}
		#endregion
		#endregion
	}
}
