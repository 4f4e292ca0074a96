using System.Diagnostics;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities {
	/// <summary>
	/// Represents a domain model object.
	/// 
	/// 	EmpDeductSumLY Class
	/// 
	/// </summary>
	public class EmpDeductSumLY : SimplyEntity, IEmpDeductSum, IEmployeeSummary {

		#region Constructors

		/// <summary>
		/// Default Constructor
		/// </summary>
		public EmpDeductSumLY() : base() {
			// Every way of building this entity sets MergeRule to MergeRequired, so a stored row
			// that changed since load goes through Merge rather than being overwritten.
			MergeRule = TableMergeRule.MergeRequired;
		}
		
		public EmpDeductSumLY(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName) {
			MergeRule = TableMergeRule.MergeRequired;
		}

		/// <summary>
		/// Constructor that accepts a DHO.
		/// </summary>
		/// <param name="dho">An object of type Sage.Simply.DataAccess.EmpDeductSumLYDHO.</param>
		public EmpDeductSumLY(ITracksChanges parent, string parentPropertyName, EmpDeductSumLYDHO dho) : base(parent, parentPropertyName) {
			// The data holder is set before MergeRule, so the rule is applied to the entity that
			// already carries the supplied data.
			SetDHO(dho);
			MergeRule = TableMergeRule.MergeRequired;
		}
		
		/// <summary>
		/// Constructor that accepts primary key values.
		/// </summary>
		public EmpDeductSumLY(int compId, int empId, int deductID) {
			// The key fields are written straight to the data holder, not through the property
			// setters, so building an entity from a key raises no change notifications and records
			// no original values.
			MyDHO.CompId = compId;
			MyDHO.EmpId = empId;
			MyDHO.DeductID = deductID;
			MergeRule = TableMergeRule.MergeRequired;
		}
		#endregion		// Constructors


		#region Properties

		/// <summary>
		/// Gets the DHO cast to the correct type.
		/// </summary>
		protected EmpDeductSumLYDHO MyDHO {
			[DebuggerStepThrough]
			get { return (EmpDeductSumLYDHO) DHO; }
		}

		/// <summary>
		/// Key
		/// </summary>
		public KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY2Key> Key {
			[DebuggerStepThrough]
			get { return (KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY2Key>)MyDHO.Key; }
		}

		/// <summary>
		/// Gets the corresponding DLO.
		/// </summary>
		protected override EntityDLO DLO {
			get { return EmpDeductSumLYDLO.Instance; }
		}

		#region CompId
		/// <summary>
		/// Gets or sets the value of the CompId field in the database schema.
		/// For implementation details, look at the PropertyChanging method
		/// in the OBA generator.
		/// </summary>
		public virtual int CompId {
			[DebuggerStepThrough]
			get { return MyDHO.CompId; }
			set {
				// Assigning the same value returns early, so no change is recorded and no
				// notification is raised.
				if (CompId != value) {
					PrePropertySet("CompId", CompId, value);
					// PostPropertySet sits in a finally block, so it still runs when the data
					// holder assignment throws, and each PrePropertySet always gets its matching
					// PostPropertySet.
					try {
						MyDHO.CompId = value;
					} finally {
						PostPropertySet("CompId", value);
					}
				}
			}
		}
		#endregion

		#region EmpId
		/// <summary>
		/// Gets or sets the value of the EmpId field in the database schema.
		/// For implementation details, look at the PropertyChanging method
		/// in the OBA generator.
		/// </summary>
		public virtual int EmpId {
			[DebuggerStepThrough]
			get { return MyDHO.EmpId; }
			set {
				if (EmpId != value) {
					PrePropertySet("EmpId", EmpId, value);
					try {
						MyDHO.EmpId = value;
					} finally {
						PostPropertySet("EmpId", value);
					}
				}
			}
		}
		#endregion

		#region DeductID
		/// <summary>
		/// Gets or sets the value of the DeductID field in the database schema.
		/// For implementation details, look at the PropertyChanging method
		/// in the OBA generator.
		/// </summary>
		public virtual int DeductID {
			[DebuggerStepThrough]
			get { return MyDHO.DeductID; }
			set {
				if (DeductID != value) {
					PrePropertySet("DeductID", DeductID, value);
					try {
						MyDHO.DeductID = value;
					} finally {
						PostPropertySet("DeductID", value);
					}
				}
			}
		}
		#endregion

		#region AmountYTD
		/// <summary>
		/// Gets or sets the value of the AmountYTD field in the database schema.
		/// For implementation details, look at the PropertyChanging method
		/// in the OBA generator.
		/// </summary>
		public virtual double AmountYTD {
			[DebuggerStepThrough]
			get { return MyDHO.AmountYTD; }
			set {
				// AmountYTD is a double compared with !=, so any difference in value counts as a
				// change, however small.
				if (AmountYTD != value) {
					PrePropertySet("AmountYTD", AmountYTD, value);
					try {
						MyDHO.AmountYTD = value;
					} finally {
						PostPropertySet("AmountYTD", value);
					}
				}
			}
		}
		#endregion

		#endregion		// Properties


		#region Methods

		/// <summary>
		/// LockNextPID(): Locks row in database that stores next
		/// keyfield value to be used on this table.
		/// </summary>
		public override int LockNextPID() {
			return EmpDeductSumLYDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// GetNextPID(): Gets next PID of record.
		/// </summary>
		public override int GetNextPID() {
			return EmpDeductSumLYDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Determines whether Status field has been changed outside AC.
		/// </summary>
		public override bool IsStatusChanged() {
			return EmpDeductSumLYDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Creates and returns a new instance of EmpDeductSumLY without 
		/// exposing the type directly like a constructor.  Used for other
		/// 'Local to AC' classes that need to create a new entity but need
		/// to do so generically.
		/// </summary>
		public override SimplyEntity CreateInstance() {
			return new EmpDeductSumLY();
		}

		/// <summary>
		/// Creates new instance of internal data holder, 
		/// to be used when loading from the DataHolder object.
		/// </summary>
		protected override EntityDHO CreateDHO() {
			return new EmpDeductSumLYDHO();
		}

		/// <summary>
		/// Loads the current instance of the entity.  Requires that the key have already been populated.
		/// </summary>
		public override bool Load() {
			// This loads by the key already in the data holder; when the keys are still zero from
			// construction or from a reset, the load finds nothing and returns false.
			bool ret = Load(MyDHO.CompId, MyDHO.EmpId, MyDHO.DeductID);
			if (ret)
				PostPropertySet(string.Empty, null);
			return ret;
		}

		/// <summary>
		/// Loads the entity graph of this entity as well as all of its 
		/// descendents from the database.
		/// </summary>
		public bool LoadWithChildren(int compId, int empId, int deductID) {
			return LoadWithChildren(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY2Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.PySLY2Key(compId, empId, deductID)));
		}

		/// <summary>
		/// Rolls back any changes to the entity that have been made after the last call to Save()
		/// or since it was loaded from the database.  Will cascade to all entities below this
		/// object in the object graph.  Can be called whether this entity is in a transaction or not.
		/// </summary>
		public override void RejectChanges() {
			base.RejectChanges();
		}

		/// <summary>
		/// Used internally only.  Used when the object should be set back to it's pristine state.
		/// This is used when an entity is successfully saved to disk so that future changes can be
		/// made to the database.  It is also used by the RejectChanges method.
		/// </summary>
		protected override void ResetAsAddedInternal() {
			base.ResetAsAddedInternal();
			// This resets all Keys back to unspecified values, indicating to the
			// Logic level to detect them and allocate values for them on the next save.
			MyDHO.CompId = 0;
			MyDHO.EmpId = 0;
			MyDHO.DeductID = 0;
		
		}


		/// <summary>
		/// Merges in properties from the database to the entity.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired) {
			EmpDeductSumLY fresh = fromDisk as EmpDeductSumLY;
			// Anything other than an EmpDeductSumLY, including null, fails at once before any
			// field is touched.
			if (fresh == null)
				throw new MergePropertyException("EmpDeductSumLY", "none", this, null);

			object origValue;
			// Each field is merged by the same rule. The original value is used if one was
			// recorded, otherwise the current value. When the stored value differs from that
			// baseline and the field was edited here to something other than the stored value, a
			// MergePropertyException is thrown. In every other case the stored value is copied in.
			// For example, with an original AmountYTD of 100, a local edit to 120 and a stored
			// value of 150, the merge throws; with no local edit it takes 150.
			bool hadOrigValue = GetOriginalFieldValue("CompId", out origValue);
			if (!hadOrigValue)
				origValue = CompId;
			if (!object.Equals(origValue, fresh.CompId)) {
				if (hadOrigValue && !object.Equals(CompId, fresh.CompId)) {
					throw new MergePropertyException("EmpDeductSumLY", "CompId", CompId, fresh.CompId);
				} else {
					CompId = fresh.CompId;
				}

			}
			hadOrigValue = GetOriginalFieldValue("EmpId", out origValue);
			if (!hadOrigValue)
				origValue = EmpId;
			if (!object.Equals(origValue, fresh.EmpId)) {
				if (hadOrigValue && !object.Equals(EmpId, fresh.EmpId)) {
					throw new MergePropertyException("EmpDeductSumLY", "EmpId", EmpId, fresh.EmpId);
				} else {
					EmpId = fresh.EmpId;
				}

			}
			hadOrigValue = GetOriginalFieldValue("DeductID", out origValue);
			if (!hadOrigValue)
				origValue = DeductID;
			if (!object.Equals(origValue, fresh.DeductID)) {
				if (hadOrigValue && !object.Equals(DeductID, fresh.DeductID)) {
					throw new MergePropertyException("EmpDeductSumLY", "DeductID", DeductID, fresh.DeductID);
				} else {
					DeductID = fresh.DeductID;
				}

			}
			hadOrigValue = GetOriginalFieldValue("AmountYTD", out origValue);
			if (!hadOrigValue)
				origValue = AmountYTD;
			if (!object.Equals(origValue, fresh.AmountYTD)) {
				if (hadOrigValue && !object.Equals(AmountYTD, fresh.AmountYTD)) {
					throw new MergePropertyException("EmpDeductSumLY", "AmountYTD", AmountYTD, fresh.AmountYTD);
				} else {
					AmountYTD = fresh.AmountYTD;
				}

			}

			// PerformSpecialMerging runs only after all four fields merge without a conflict,
			// because any conflict throws before this line.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// The copy is a new entity loaded from the database by this entity's key, not a copy of
		/// this entity's unsaved values.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent() {
			EmpDeductSumLY ret = new EmpDeductSumLY();
			ret.LoadByKey(DHO.Key);
			return ret;
		}

		private void LoadByKey(KeyInfoBase keyInfo) {
			Load(keyInfo);
		}
		
		#endregion		// Methods


		#region Static Methods

		/// <summary>
		/// Deletes all instances of this entity from the data store.
		/// </summary>
		public static int DeleteAll() {
			int ret = 0;
			try {
				ret = EmpDeductSumLYDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			} catch (DatabaseException err) {
				// Inside a transaction the database error is rethrown unchanged so the transaction
				// handling can deal with it; outside one it goes to the domain handler, and the
				// method then returns its default result.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;		// let transaction-catching code catch it, without calling HandleException
				// When the handler returns without throwing, DeleteAll reports 0 rows deleted even
				// though the call failed.
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(err);
			}
			return ret;
		}

		/// <summary>
		/// Gets the count all rows via the DLO.
		/// 
		/// </summary>
		public static long CountAll() {
			long ret = 0;
			try {
				ret = EmpDeductSumLYDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			} catch (DatabaseException err) {
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;		// let transaction-catching code catch it, without calling HandleException
				// When the handler returns without throwing, CountAll reports 0, which cannot be
				// told apart from an empty table.
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(err);
			}
			return ret;
		}

		/// <summary>
		/// Checks if any rows exist in the data store.
		/// 
		/// </summary>
		public static bool DoesAnyExist() {
			bool ret = false;
			try {
				ret = EmpDeductSumLYDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			} catch (DatabaseException err) {
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;		// let transaction-catching code catch it, without calling HandleException
				// When the handler returns without throwing, DoesAnyExist reports false.
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(err);
			}
			return ret;
		}

		/// <summary>
		/// Deletes one instance of EmpDeductSumLY from the data store.
		/// </summary>
		public static void Delete(int compId, int empId, int deductID) {
			try {
				EmpDeductSumLYDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY2Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.PySLY2Key(compId, empId, deductID)) }, ConnectionManager.Instance.GlobalOperation);
			} catch (DatabaseException err) {
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;		// let transaction-catching code catch it, without calling HandleException
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(err);
			}
		}

		/// <summary>
		/// Loads the DHO based on the supplied key information. 
		/// </summary>
		public bool Load(int compId, int empId, int deductID) {
			// TryLoad returns false for a key that is not found, whereas LoadExists below uses
			// Load for the same key.
			bool ret = TryLoad(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY2Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.PySLY2Key(compId, empId, deductID)));
			if (ret)
				PostPropertySet(string.Empty, null);
			return ret;
		}

		/// <summary>
		/// Loads an instance of EmpDeductSumLY from the data store.
		/// This method will throw an exception if the keys are not correct.
		/// </summary>
		public void LoadExists(int compId, int empId, int deductID) {
			// PostPropertySet runs with no check of a result, so this method depends on Load
			// throwing when no row matches the key.
			Load(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY2Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.PySLY2Key(compId, empId, deductID)));
			PostPropertySet(string.Empty, null);
		}

		/// <summary>
		/// Tests if an instance exists in the data store with the given key.
		/// 
		/// </summary>
		public static bool DoesExist(int compId, int empId, int deductID) {
			bool ret = false;
			try {
				ret = Entity.DoesEntityExist(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY2Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.PySLY2Key(compId, empId, deductID)), EmpDeductSumLYDLO.Instance, ConnectionManager.Instance.GlobalOperation);

			} catch (DatabaseException err) {
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;		// let transaction-catching code catch it, without calling HandleException
				// When the handler returns without throwing, DoesExist reports false, the same as
				// for a missing row.
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(err);
			}
			return ret;
		}
		
		/// <summary>
		/// Deletes all EmpDeductSumLYs that match the conditions given in the filter.
		/// The expressions can be either regular comparison expressions like name="Bob",
		/// or they can be "peer-to-peer"  comparison expressions, meaning one property of 
		/// this entity is being compared to another property of this entity, like
		/// "Property1=OtherProperty2".
		/// For example, to delete a entity that has a NULL DateTime column named EndDate:
		/// 
		///	DeleteFilter filter = new DeleteFilter(new IsNull("EndDate", "MyTable"));
		///	Delete(filter);
		///
		/// This method is static so you don't need an instance of it to call this method.
		/// 
		/// Arguments:
		/// filter = A filter containing the conditions used to match a entity (to delete e.g. name="Jon")
		/// </summary>
		public static void Delete(EntityFilter filter) {
			try {
				Sage.Simply.DataAccess.EmpDeductSumLYDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			} catch (DatabaseException err) {
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;		// let transaction-catching code catch it, without calling HandleException
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(err);
			}
		}

		#endregion		// Static Methods

		#region Events

		/// <summary>
		/// Event that is raised whenever some instance of this type is saved
		/// to disk.  The event will be fired with the saved entity as an argument,
		/// so that subscribers may examine the entity as needed.  However, the
		/// EmpDeductSumLY entity cannot be altered, so if the event requires
		/// any altering of data, it is necessary to raise the event in the
		/// object-model.
		/// </summary>
		public static event SavedEventHandler EmpDeductSumLYSaved {
			// Handlers are registered for the EmpDeductSumLY type as a whole, so they fire for
			// every saved instance and not one object.
			add { AddStaticSavedEventHandler(value, typeof(EmpDeductSumLY)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(EmpDeductSumLY)); }
		}

		/// <summary>
		/// Event that is raised whenever some instance of this type is deleted
		/// from disk.  The event will be fired with the deleted entity as an argument,
		/// so that subscribers may examine the entity as needed.  However, the
		/// EmpDeductSumLY entity cannot be altered, so if the event requires
		/// any altering of data, it is necessary to raise the event in the
		/// object-model.
		/// </summary>
		public static event DeletedEventHandler EmpDeductSumLYDeleted {
			add { AddStaticDeletedEventHandler(value, typeof(EmpDeductSumLY)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(EmpDeductSumLY)); }
		}


		#endregion	// Events

	}		// EmpDeductSumLY
}		// Sage.Simply.Domain.Entities
