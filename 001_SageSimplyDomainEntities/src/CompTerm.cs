using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using System.Runtime.CompilerServices;

namespace Sage.Simply.Domain.Entities {
	/// <summary>
	/// This is a specialized Entity class for the CompTerm table.
	/// </summary>
	public class CompTerm : SimplyEntity {

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public CompTerm() {
			// Every constructor sets ThrowException, so a conflicting concurrent edit raises an
			// error rather than being merged silently.
			this.MergeRule = TableMergeRule.ThrowException;
		}

		/// <summary>
		/// Constructor for a child setting.
		/// </summary>
		/// <param name="parent">The parent object.</param>
		/// <param name="parentPropertyName">The property name in the parent for this setting.</param>
		public CompTerm(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName) {
			this.MergeRule = TableMergeRule.ThrowException;
		}

		/// <summary>
		/// Constructor for a child setting.
		/// </summary>
		/// <param name="parent"> </param>
		/// <param name="parentPropertyName"> </param>
		/// <param name="dho">The constructed DHO for this entity.</param>
		public CompTerm(ITracksChanges parent, string parentPropertyName, CompTermDHO dho) : base(parent, parentPropertyName) {
			// The DHO is set before the merge rule, so the entity starts out on the row that was
			// read rather than on a new empty buffer.
			this.SetDHO(dho);
			this.MergeRule = TableMergeRule.ThrowException;
		}

		public CompTerm(int compId, short lang) {
			// Writes straight to the DHO and skips the property setters, so the key is not
			// recorded as a change and no change events fire.
			MyDHO.CompId = compId;
			MyDHO.Lang = lang;
			this.MergeRule = TableMergeRule.ThrowException;
		}
		#endregion

		protected CompTermDHO MyDHO {
			[DebuggerStepThrough]
			get { return (CompTermDHO) DHO; }
		}

		public KeyInfo<CompTrmKey> Key {
			[DebuggerStepThrough]
			get { return (KeyInfo<CompTrmKey>) MyDHO.Key; }
		}

		protected override EntityDLO DLO {
			get {
				CompTermDLO theDLO = CompTermDLO.Instance;
				return theDLO;
			}
		}


		/// <summary>
		/// Relays to the data access object of this table.
		/// </summary>
		public override int LockNextPID() {
			return CompTermDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}


		/// <summary>
		/// Relays to the data access object of this table.
		/// </summary>
		/// <returns></returns>
		public override int GetNextPID() {
			return CompTermDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}


		/// <summary>
		/// Relays to the data access object of this table.
		/// </summary>
		/// <returns></returns>
		public override bool IsStatusChanged() {
			return CompTermDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		#region SetProperty Methods
		/// <summary>
		/// Gets or sets the APInv
		/// </summary>
		public virtual short APInv {
			[DebuggerStepThrough()]
			get { return MyDHO.APInv; }
			set {
				// Setting an equal value does nothing, so no change is recorded; the same pattern
				// holds for every property below.
				if(APInv != value) {
					this.PrePropertySet("APInv", APInv, value);
					try {
						MyDHO.APInv = value;
					} finally {
						this.PostPropertySet("APInv", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the APPay
		/// </summary>
		public virtual short APPay {
			[DebuggerStepThrough()]
			get { return MyDHO.APPay; }
			set {
				if(APPay != value) {
					this.PrePropertySet("APPay", APPay, value);
					try {
						MyDHO.APPay = value;
					} finally {
						this.PostPropertySet("APPay", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the APPur
		/// </summary>
		public virtual short APPur {
			[DebuggerStepThrough()]
			get { return MyDHO.APPur; }
			set {
				if(APPur != value) {
					this.PrePropertySet("APPur", APPur, value);
					try {
						MyDHO.APPur = value;
					} finally {
						this.PostPropertySet("APPur", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the APVen
		/// </summary>
		public virtual short APVen {
			[DebuggerStepThrough()]
			get { return MyDHO.APVen; }
			set {
				if(APVen != value) {
					this.PrePropertySet("APVen", APVen, value);
					try {
						MyDHO.APVen = value;
					} finally {
						this.PostPropertySet("APVen", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the ARCus
		/// </summary>
		public virtual short ARCus {
			[DebuggerStepThrough()]
			get { return MyDHO.ARCus; }
			set {
				if(ARCus != value) {
					this.PrePropertySet("ARCus", ARCus, value);
					try {
						MyDHO.ARCus = value;
					} finally {
						this.PostPropertySet("ARCus", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the ARInv
		/// </summary>
		public virtual short ARInv {
			[DebuggerStepThrough()]
			get { return MyDHO.ARInv; }
			set {
				if(ARInv != value) {
					this.PrePropertySet("ARInv", ARInv, value);
					try {
						MyDHO.ARInv = value;
					} finally {
						this.PostPropertySet("ARInv", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the ARRec
		/// </summary>
		public virtual short ARRec {
			[DebuggerStepThrough()]
			get { return MyDHO.ARRec; }
			set {
				if(ARRec != value) {
					this.PrePropertySet("ARRec", ARRec, value);
					try {
						MyDHO.ARRec = value;
					} finally {
						this.PostPropertySet("ARRec", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the ARSal
		/// </summary>
		public virtual short ARSal {
			[DebuggerStepThrough()]
			get { return MyDHO.ARSal; }
			set {
				if(ARSal != value) {
					this.PrePropertySet("ARSal", ARSal, value);
					try {
						MyDHO.ARSal = value;
					} finally {
						this.PostPropertySet("ARSal", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the CompId
		/// </summary>
		public virtual int CompId {
			[DebuggerStepThrough()]
			get { return MyDHO.CompId; }
			set {
				if(CompId != value) {
					this.PrePropertySet("CompId", CompId, value);
					try {
						MyDHO.CompId = value;
					} finally {
						this.PostPropertySet("CompId", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the Lang
		/// </summary>
		public virtual short Lang {
			[DebuggerStepThrough()]
			get { return MyDHO.Lang; }
			set {
				if(Lang != value) {
					this.PrePropertySet("Lang", Lang, value);
					try {
						MyDHO.Lang = value;
					} finally {
						this.PostPropertySet("Lang", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the PurOrder
		/// </summary>
		public virtual short PurOrder {
			[DebuggerStepThrough()]
			get { return MyDHO.PurOrder; }
			set {
				if(PurOrder != value) {
					this.PrePropertySet("PurOrder", PurOrder, value);
					try {
						MyDHO.PurOrder = value;
					} finally {
						this.PostPropertySet("PurOrder", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the PurQuote
		/// </summary>
		public virtual short PurQuote {
			[DebuggerStepThrough()]
			get { return MyDHO.PurQuote; }
			set {
				if(PurQuote != value) {
					this.PrePropertySet("PurQuote", PurQuote, value);
					try {
						MyDHO.PurQuote = value;
					} finally {
						this.PostPropertySet("PurQuote", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the SalOrder
		/// </summary>
		public virtual short SalOrder {
			[DebuggerStepThrough()]
			get { return MyDHO.SalOrder; }
			set {
				if(SalOrder != value) {
					this.PrePropertySet("SalOrder", SalOrder, value);
					try {
						MyDHO.SalOrder = value;
					} finally {
						this.PostPropertySet("SalOrder", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the SalQuote
		/// </summary>
		public virtual short SalQuote {
			[DebuggerStepThrough()]
			get { return MyDHO.SalQuote; }
			set {
				if(SalQuote != value) {
					this.PrePropertySet("SalQuote", SalQuote, value);
					try {
						MyDHO.SalQuote = value;
					} finally {
						this.PostPropertySet("SalQuote", value);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the WorkCompBoard
		/// </summary>
		public virtual short WorkCompBoard {
			[DebuggerStepThrough()]
			get { return MyDHO.WorkCompBoard; }
			set {
				if(WorkCompBoard != value) {
					this.PrePropertySet("WorkCompBoard", WorkCompBoard, value);
					try {
						MyDHO.WorkCompBoard = value;
					} finally {
						this.PostPropertySet("WorkCompBoard", value);
					}
				}
			}
		}
		#endregion




		/// <summary>
		/// When redefined, returns a new instance of an <see cref="Entity"/>.
		/// </summary>
		/// <returns>A new entity. Should always override.</returns>
		public override SimplyEntity CreateInstance() {
			return new CompTerm();
		}

		
		/// <summary>
		/// Instantiate the DHO contract for this class.
		/// </summary>
		/// <returns>An instance of a CompTermDHO data access buffer.</returns>
		protected override EntityDHO CreateDHO() {
			return new CompTermDHO();
		}



		#region Load Methods

		public override bool Load() {
			// Reloads using the key already held in the DHO; with a key of zero, for example after
			// ResetAsAddedInternal, this looks up company 0 and language 0.
			bool successful = Load(MyDHO.CompId, MyDHO.Lang);
			if (successful) {
				// Signals a change with an empty name and null value to mark the whole object as
				// refreshed after a successful load.
				PostPropertySet("", null);
			}
			return successful;
		}


		public bool LoadWithChildren(int compId, short lang) {
			return LoadWithChildren(new KeyInfo<CompTrmKey>(new CompTrmKey(compId, lang)));
		}


		public override void RejectChanges() {
			base.RejectChanges();
		}

		/// <summary>
		/// Resets the object as newly added and clears its key fields.
		/// </summary>
		protected override void ResetAsAddedInternal() {
			base.ResetAsAddedInternal();
			// Zeroes both key parts so the record can be saved again as a new row under a key
			// assigned later.
			MyDHO.CompId = 0;
			MyDHO.Lang = 0;
		}

		/// <summary>
		/// Three-way merge per field. If the original equals disk, nothing happens. If this field
		/// is unchanged, the disk value is taken. If both this object and disk changed it to
		/// different values, the merge throws. Example: original 2, local 3, disk 4 throws;
		/// original 2, local 2, disk 4 takes 4.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired) {
			CompTerm diskObject = fromDisk as CompTerm;
			if(diskObject == null) {
				// A null or non-CompTerm argument cannot be merged field by field, so the merge
				// fails as a whole.
				throw new MergePropertyException(this.GetType().Name, "none", this, null);
			}
			object changedValue;
			// isChanged is true only when a local edit is pending, and then changedValue holds the
			// value before the edit.
			bool isChanged = this.GetOriginalFieldValue("APInv", out changedValue);
			if(!isChanged) {
				changedValue = this.APInv;
			}

			if(!Object.Equals(changedValue, diskObject.APInv)) {
				// Local and disk edits that reached the same value are not treated as a conflict;
				// the assignment that follows leaves it unchanged.
				if(isChanged && !Object.Equals(this.APInv, diskObject.APInv)) {
					throw new MergePropertyException(this.GetType().Name, "APInv", this.APInv, diskObject.APInv);
				} else {
					this.APInv = diskObject.APInv;
				}
			}

			isChanged = this.GetOriginalFieldValue("APPay", out changedValue);
			if(!isChanged) {
				changedValue = this.APPay;
			}

			if(!Object.Equals(changedValue, diskObject.APPay)) {
				if(isChanged && !Object.Equals(this.APPay, diskObject.APPay)) {
					throw new MergePropertyException(this.GetType().Name, "APPay", this.APPay, diskObject.APPay);
				} else {
					this.APPay = diskObject.APPay;
				}
			}

			isChanged = this.GetOriginalFieldValue("APPur", out changedValue);
			if(!isChanged) {
				changedValue = this.APPur;
			}

			if(!Object.Equals(changedValue, diskObject.APPur)) {
				if(isChanged && !Object.Equals(this.APPur, diskObject.APPur)) {
					throw new MergePropertyException(this.GetType().Name, "APPur", this.APPur, diskObject.APPur);
				} else {
					this.APPur = diskObject.APPur;
				}
			}

			isChanged = this.GetOriginalFieldValue("APVen", out changedValue);
			if(!isChanged) {
				changedValue = this.APVen;
			}

			if(!Object.Equals(changedValue, diskObject.APVen)) {
				if(isChanged && !Object.Equals(this.APVen, diskObject.APVen)) {
					throw new MergePropertyException(this.GetType().Name, "APVen", this.APVen, diskObject.APVen);
				} else {
					this.APVen = diskObject.APVen;
				}
			}

			isChanged = this.GetOriginalFieldValue("ARCus", out changedValue);
			if(!isChanged) {
				changedValue = this.ARCus;
			}

			if(!Object.Equals(changedValue, diskObject.ARCus)) {
				if(isChanged && !Object.Equals(this.ARCus, diskObject.ARCus)) {
					throw new MergePropertyException(this.GetType().Name, "ARCus", this.ARCus, diskObject.ARCus);
				} else {
					this.ARCus = diskObject.ARCus;
				}
			}

			isChanged = this.GetOriginalFieldValue("ARInv", out changedValue);
			if(!isChanged) {
				changedValue = this.ARInv;
			}

			if(!Object.Equals(changedValue, diskObject.ARInv)) {
				if(isChanged && !Object.Equals(this.ARInv, diskObject.ARInv)) {
					throw new MergePropertyException(this.GetType().Name, "ARInv", this.ARInv, diskObject.ARInv);
				} else {
					this.ARInv = diskObject.ARInv;
				}
			}

			isChanged = this.GetOriginalFieldValue("ARRec", out changedValue);
			if(!isChanged) {
				changedValue = this.ARRec;
			}

			if(!Object.Equals(changedValue, diskObject.ARRec)) {
				if(isChanged && !Object.Equals(this.ARRec, diskObject.ARRec)) {
					throw new MergePropertyException(this.GetType().Name, "ARRec", this.ARRec, diskObject.ARRec);
				} else {
					this.ARRec = diskObject.ARRec;
				}
			}

			isChanged = this.GetOriginalFieldValue("ARSal", out changedValue);
			if(!isChanged) {
				changedValue = this.ARSal;
			}

			if(!Object.Equals(changedValue, diskObject.ARSal)) {
				if(isChanged && !Object.Equals(this.ARSal, diskObject.ARSal)) {
					throw new MergePropertyException(this.GetType().Name, "ARSal", this.ARSal, diskObject.ARSal);
				} else {
					this.ARSal = diskObject.ARSal;
				}
			}

			// The key fields take part in the merge too, so a disk row with a different company id
			// or language overwrites an unedited key.
			isChanged = this.GetOriginalFieldValue("CompId", out changedValue);
			if(!isChanged) {
				changedValue = this.CompId;
			}

			if(!Object.Equals(changedValue, diskObject.CompId)) {
				if(isChanged && !Object.Equals(this.CompId, diskObject.CompId)) {
					throw new MergePropertyException(this.GetType().Name, "CompId", this.CompId, diskObject.CompId);
				} else {
					this.CompId = diskObject.CompId;
				}
			}

			isChanged = this.GetOriginalFieldValue("Lang", out changedValue);
			if(!isChanged) {
				changedValue = this.Lang;
			}

			if(!Object.Equals(changedValue, diskObject.Lang)) {
				if(isChanged && !Object.Equals(this.Lang, diskObject.Lang)) {
					throw new MergePropertyException(this.GetType().Name, "Lang", this.Lang, diskObject.Lang);
				} else {
					this.Lang = diskObject.Lang;
				}
			}

			isChanged = this.GetOriginalFieldValue("PurOrder", out changedValue);
			if(!isChanged) {
				changedValue = this.PurOrder;
			}

			if(!Object.Equals(changedValue, diskObject.PurOrder)) {
				if(isChanged && !Object.Equals(this.PurOrder, diskObject.PurOrder)) {
					throw new MergePropertyException(this.GetType().Name, "PurOrder", this.PurOrder, diskObject.PurOrder);
				} else {
					this.PurOrder = diskObject.PurOrder;
				}
			}

			isChanged = this.GetOriginalFieldValue("PurQuote", out changedValue);
			if(!isChanged) {
				changedValue = this.PurQuote;
			}

			if(!Object.Equals(changedValue, diskObject.PurQuote)) {
				if(isChanged && !Object.Equals(this.PurQuote, diskObject.PurQuote)) {
					throw new MergePropertyException(this.GetType().Name, "PurQuote", this.PurQuote, diskObject.PurQuote);
				} else {
					this.PurQuote = diskObject.PurQuote;
				}
			}

			isChanged = this.GetOriginalFieldValue("SalOrder", out changedValue);
			if(!isChanged) {
				changedValue = this.SalOrder;
			}

			if(!Object.Equals(changedValue, diskObject.SalOrder)) {
				if(isChanged && !Object.Equals(this.SalOrder, diskObject.SalOrder)) {
					throw new MergePropertyException(this.GetType().Name, "SalOrder", this.SalOrder, diskObject.SalOrder);
				} else {
					this.SalOrder = diskObject.SalOrder;
				}
			}

			isChanged = this.GetOriginalFieldValue("SalQuote", out changedValue);
			if(!isChanged) {
				changedValue = this.SalQuote;
			}

			if(!Object.Equals(changedValue, diskObject.SalQuote)) {
				if(isChanged && !Object.Equals(this.SalQuote, diskObject.SalQuote)) {
					throw new MergePropertyException(this.GetType().Name, "SalQuote", this.SalQuote, diskObject.SalQuote);
				} else {
					this.SalQuote = diskObject.SalQuote;
				}
			}

			isChanged = this.GetOriginalFieldValue("WorkCompBoard", out changedValue);
			if(!isChanged) {
				changedValue = this.WorkCompBoard;
			}

			if(!Object.Equals(changedValue, diskObject.WorkCompBoard)) {
				if(isChanged && !Object.Equals(this.WorkCompBoard, diskObject.WorkCompBoard)) {
					throw new MergePropertyException(this.GetType().Name, "WorkCompBoard", this.WorkCompBoard, diskObject.WorkCompBoard);
				} else {
					this.WorkCompBoard = diskObject.WorkCompBoard;
				}
			}

			// Runs after every plain field has been reconciled, so extra merge logic sees the
			// merged values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		#endregion Load Methods


		#region Protected Methods

		/// <summary>
		/// Creates a new entity loaded with the key of the current one.
		/// </summary>
		/// <returns>The new entity.</returns>
		protected override Entity NewBasedOnCurrent() {
			CompTerm theInstance = new CompTerm();
			// Loads a fresh copy by this entity's key, giving the disk-side object used for
			// comparison.
			theInstance.LoadByKey(this.DHO.Key);
			return theInstance;
		}

		private void LoadByKey(KeyInfoBase keyInfo) {
			base.Load(keyInfo);
		}
		#endregion Protected Methods



		/// <summary>
		/// Delete all the record in the database table.
		/// </summary>
		/// <returns>The count of the record that has been deleted.</returns>
		/// <exception cref="DatabaseException" />
		public static int DeleteAll() {
			int count = 0;
			try {
				count = CompTermDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			} catch(DatabaseException exc) {
				// Inside a transaction the error is rethrown so the caller can roll back; outside
				// one it is handled here and the default count of 0 is returned.
				if(SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				} else {
					DomainExceptionHandler.HandleException(exc);
				}
			}
			return count;
		}


		/// <summary>
		/// Total number of rows in this table.
		/// This may include deleted records.
		/// </summary>
		/// <returns>The number of rows in the table.</returns>
		/// <exception cref="DatabaseException" />
		public static long CountAll() {
			long count = 0;
			try {
				count = CompTermDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			} catch(DatabaseException exc) {
				if(SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				} else {
					DomainExceptionHandler.HandleException(exc);
				}
			}
			return count;
		}


		/// <summary>Does at least one record exist.</summary>
		/// <returns><b>true</b> if any records exists.</returns>
		/// <exception cref="DatabaseException" />
		public static bool DoesAnyExist() {
			bool found = false;
			try {
				found = CompTermDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			} catch(DatabaseException exc) {
				if(SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				} else {
					DomainExceptionHandler.HandleException(exc);
				}
			}
			return found;
		}

		/// <summary>
		/// Delete the record with the passed primary key values.
		/// </summary>
		/// <exception cref="DatabaseException" />
		public static void Delete(int compId, short lang) {
			try {
				CompTermDLO.Instance.DeleteKeys(
					new KeyInfoBase[] {
						new KeyInfo<CompTrmKey>(new CompTrmKey(compId, lang))
					}
					, ConnectionManager.Instance.GlobalOperation);
			} catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException exc) {
				if(SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				} else {
					DomainExceptionHandler.HandleException(exc);
				}
			}
		}


		/// <summary>
		/// Loads an entity with the passed primary key values.
		/// </summary>
		/// <returns><b>true</b> if an entity is found with the passed primary key. The entity
		/// fields are then populated with these values.<br />
		/// <b>false</b> if the record could not be found.</returns>
		public bool Load(int compId, short lang) {
			bool success = TryLoad(new KeyInfo<CompTrmKey>(new CompTrmKey(compId, lang)));
			if (success) {
                // As in Load(), a successful keyed load is announced as a change to the whole
                // object.
                PostPropertySet("", null);
			}
			return success;
		}


		/// <summary>
		/// Underlying implementation for LoadExist methods.
		/// </summary>
		public void LoadExists(int compId, short lang) {
			// Uses the throwing base Load instead of TryLoad, so a missing row raises an error and
			// the notification after it never runs.
			Load(new KeyInfo<CompTrmKey>(new CompTrmKey(compId, lang)));
			PostPropertySet("", null);
		}
		

		/// <summary>Tests to see if an entity exists given the 
		/// passed primary key.</summary>
		/// <returns><b>true</b> if an entity was found with the keys passed.</returns>
		/// <exception cref="DatabaseException" />
		public static bool DoesExist(int compId, short lang) {
			bool found = false;
			try {
				// Outside a transaction a database error is handled and false is returned, so
				// false may mean either not found or a failed query.
				found = DoesEntityExist(new KeyInfo<CompTrmKey>(new CompTrmKey(compId, lang)),
						CompTermDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			} catch(DatabaseException exc) {
				if(SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				} else {
					DomainExceptionHandler.HandleException(exc);
				}
			}
			return found;
		}


		/// <summary>
		/// Delete all records that match the passed filter. Filters will
		/// not support filtering by child table values.
		/// </summary>
		/// <param name="filter">
		/// If filter is <b>null</b> a DeleteAll is performed.
		/// </param>
		/// <exception cref="DatabaseException" />
		public static void Delete(EntityFilter filter) {
			try {
				// A null filter deletes every row in the table.
				CompTermDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			} catch(DatabaseException exc) {
				if(SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				} else {
					DomainExceptionHandler.HandleException(exc);
				}
			}
		}



		#region Table Level Event Handling
		/// <summary>
		/// Triggered by the underlying entity whenever an entity is saved.
		/// </summary>
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler CompTermSaved {
			// The handlers are kept by the base class keyed on the CompTerm type, so subscribers
			// hear about saves of every CompTerm, not of one instance.
			add { AddStaticSavedEventHandler(value, typeof(CompTerm)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(CompTerm)); }
		}


		/// <summary>
		/// Triggered by the underlying entity whenever an entity is deleted.
		/// </summary>
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler CompTermDeleted {
			add { AddStaticDeletedEventHandler(value, typeof(CompTerm)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(CompTerm)); }
		}
		#endregion Table Level Event Handling

	}  // end of CompTerm
}  // end of namespace
