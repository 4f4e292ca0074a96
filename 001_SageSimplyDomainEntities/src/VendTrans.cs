using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities {
	/// <summary>
	/// This object represents the properties and methods of a VendTrans.
	/// </summary>
	public class VendTrans : APARTrans {
		
		#region Constructors

		/// <summary>
		/// A public paramater-less constructor.
		/// </summary>
		public VendTrans() {
					
			// Every constructor sets the standard merge rule, so Merge treats each instance the
			// same way whichever constructor created it.
			MergeRule = TableMergeRule.Standard;

		}

		/// <summary>
		/// A constructor that sets the parent.
		/// </summary>
		/// <param name="parent">The parent of this entity.</param>
		/// <param name="parentPropertyName">The property name of the entity on the parent that relates to this entity.</param>
		public VendTrans(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName) {
					
			MergeRule = TableMergeRule.Standard;

		}

		/// <summary>
		/// A constructor that sets the parent and the DHO.
		/// </summary>
		/// <param name="parent">The parent of this entity.</param>
		/// <param name="parentPropertyName">The property name of the entity on the parent that relates to this entity.</param>
		/// <param name="dho">The data handling object to associate with this entity.</param>
        public VendTrans(ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.VendTransDHO dho)
			: base(parent, parentPropertyName) {
					
			// The DHO is attached before MergeRule is set. MyDHO casts DHO to VendTransDHO, so a
			// DHO of another type fails at first use, not here.
			SetDHO(dho);
			MergeRule = TableMergeRule.Standard;

		}

		/// <summary>
		/// A public constructor that takes enough parameters to fill the unique key for this tabke.
		/// </summary>
		public VendTrans(		int id) {
		
			MyDHO.ID = id;
		
					
			MergeRule = TableMergeRule.Standard;

		}

		#endregion

		#region Fields and Properties

		/// <summary>
		/// Casts the DHO to the internal type and returns that.
		/// </summary>
        protected Sage.Simply.DataAccess.VendTransDHO MyDHO {
			[DebuggerStepThrough()]
			get {
                return (Sage.Simply.DataAccess.VendTransDHO)DHO;
			}
		}

		/// <summary>
		/// Gets the KeyInfo object for this entity.
		/// </summary>
		public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int> Key {
			[DebuggerStepThrough()]
			get {
				return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>)MyDHO.Key;
			}
		}

		/// <summary>
		/// Gets the DLO for this entity.  You can use this to perform advanced operations 
		/// directly against the DLO.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO {
			get {
				return Sage.Simply.DataAccess.VendTransDLO.Instance;
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_SOURCE)]
		public override string Source
		{
			get
			{
				return base.Source;
			}
			set
			{
				base.Source = value;
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_REFERENCE)]
		public override string Reference
		{
			get
			{
				return base.Reference;
			}
			set
			{
				base.Reference = value;
			}
		}

		[ValidateStringLength(MaxLength = LENGTH_CREDIT_CARD_NAME)]
		public override string CreditCardName
		{
			get
			{
				return base.CreditCardName;
			}
			set
			{
				base.CreditCardName = value;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// These three calls always run against the shared GlobalOperation, not against anything
		/// held by this instance.
		/// </summary>
		public override int LockNextPID()
		{
			return Sage.Simply.DataAccess.VendTransDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return Sage.Simply.DataAccess.VendTransDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return Sage.Simply.DataAccess.VendTransDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Creates an entity that is a copy of this one.
		/// </summary>
		/// <returns>A copy of this entity.</returns>
		public override SimplyEntity CreateInstance()
		{
			return new VendTrans();

		}

		/// <summary>
		/// Creates a new DHO.
		/// </summary>
		/// <returns></returns>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO() {
            return new Sage.Simply.DataAccess.VendTransDHO();
		}

		/// <summary>
		/// Loads this entity with the values that correspond to its id.
		/// </summary>
		/// <returns><b>True</b> is this entity was successfully loaded, <b>false</b> if it wasn't found.</returns>
		public override bool Load() {
			// The ID is read from the DHO, so an instance built with VendTrans(int id) can call
			// Load() directly. PostPropertySet with an empty name and null value runs only after a
			// successful load.
			bool result = this.Load(this.MyDHO.ID);
			if (result) {
				PostPropertySet(string.Empty, null);
			}

			return result;
		}

		public bool LoadWithChildren(int id)
		{
			return base.LoadWithChildren(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>( id ));
		}

		/// <summary>
		/// Rejects all changes from the current session.
		/// </summary>
		public override void RejectChanges() {
			base.RejectChanges();
		}

		/// <summary>
		/// Handles any special processing in the derived class that needs
		/// to happen when an entity is reset as added.
		/// </summary>
		protected override void ResetAsAddedInternal() {
			// The base reset runs first, and then the ID goes back to 0. This lets the row be
			// inserted as new instead of colliding with the old key.
			base.ResetAsAddedInternal();
			this.MyDHO.ID = 0;
			
		}
		
		/// <summary>
		/// Merges the changes that have been made to this object with
		/// the given changes.
		/// </summary>
		/// <param name="fromDisk">The changed object from disk.</param>
		/// <param name="throwIfMergeRequired">Throws an exception if a merge was attempted, and this value is <b>True</b></param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired) {
			// Merge raises MergePropertyException when fromDisk is null or is not a VendTrans.
			// Without this guard, every disk.X read below would throw a NullReferenceException
			// instead.
			VendTrans disk = fromDisk as VendTrans;
			
			if(disk == null)
				throw new MergePropertyException("VendTrans", "none",
					this, null);
			
			// Each block below follows one rule. If no original value was recorded, the current
			// value is compared with disk. A differing field the user never edited takes the disk
			// value. A field the user edited and disk also changed throws only when the two
			// current values differ.
			object thisValue = null; bool hasOrig;
			
			/* Check for changes in the 'ID' property */
			hasOrig = base.GetOriginalFieldValue("ID",
				out thisValue);
			if(!hasOrig) thisValue = this.ID;
			
			// For example, an original PreTaxAmt of 100, a user edit to 120 and disk at 110 throw.
			// If disk is also 120, the values agree, so the disk value is copied and nothing is
			// lost.
			if(!(Object.Equals(thisValue, disk.ID))) {
				// When there is no original value, the guard is false. The disk value then
				// silently replaces the in-memory one.
				if(hasOrig && !(Object.Equals(this.ID, disk.ID)))
					throw new MergePropertyException(
					"VendTrans", "ID", this.ID,
					disk.ID);
					
				// Assigning through the property setter goes through the same path as a user edit,
				// including the length validation on the string fields.
				this.ID = disk.ID;
			
			}
			
			/* Check for changes in the 'APARLedgerID' property */
			hasOrig = base.GetOriginalFieldValue("APARLedgerID",
				out thisValue);
			if(!hasOrig) thisValue = this.APARLedgerID;
			
			if(!(Object.Equals(thisValue, disk.APARLedgerID))) {
				if(hasOrig && !(Object.Equals(this.APARLedgerID, disk.APARLedgerID)))
					throw new MergePropertyException(
					"VendTrans", "APARLedgerID", this.APARLedgerID,
					disk.APARLedgerID);
					
				this.APARLedgerID = disk.APARLedgerID;
			
			}
			
			/* Check for changes in the 'Date' property */
			hasOrig = base.GetOriginalFieldValue("Date",
				out thisValue);
			if(!hasOrig) thisValue = this.Date;
			
			if(!(Object.Equals(thisValue, disk.Date))) {
				if(hasOrig && !(Object.Equals(this.Date, disk.Date)))
					throw new MergePropertyException(
					"VendTrans", "Date", this.Date,
					disk.Date);
					
				this.Date = disk.Date;
			
			}
			
			/* Check for changes in the 'Source' property */
			hasOrig = base.GetOriginalFieldValue("Source",
				out thisValue);
			if(!hasOrig) thisValue = this.Source;
			
			if(!(Object.Equals(thisValue, disk.Source))) {
				if(hasOrig && !(Object.Equals(this.Source, disk.Source)))
					throw new MergePropertyException(
					"VendTrans", "Source", this.Source,
					disk.Source);
					
				// Source, Reference and CreditCardName are assigned through the overrides above,
				// so their ValidateStringLength limits apply to merged values too.
				this.Source = disk.Source;
			
			}
			
			/* Check for changes in the 'TransType' property */
			hasOrig = base.GetOriginalFieldValue("TransType",
				out thisValue);
			if(!hasOrig) thisValue = this.TransType;
			
			if(!(Object.Equals(thisValue, disk.TransType))) {
				if(hasOrig && !(Object.Equals(this.TransType, disk.TransType)))
					throw new MergePropertyException(
					"VendTrans", "TransType", this.TransType,
					disk.TransType);
					
				this.TransType = disk.TransType;
			
			}
			
			/* Check for changes in the 'PreTaxAmt' property */
			hasOrig = base.GetOriginalFieldValue("PreTaxAmt",
				out thisValue);
			if(!hasOrig) thisValue = this.PreTaxAmt;
			
			if(!(Object.Equals(thisValue, disk.PreTaxAmt))) {
				if(hasOrig && !(Object.Equals(this.PreTaxAmt, disk.PreTaxAmt)))
					throw new MergePropertyException(
					"VendTrans", "PreTaxAmt", this.PreTaxAmt,
					disk.PreTaxAmt);
					
				this.PreTaxAmt = disk.PreTaxAmt;
			
			}
			
			/* Check for changes in the 'DiscPercent' property */
			hasOrig = base.GetOriginalFieldValue("DiscPercent",
				out thisValue);
			if(!hasOrig) thisValue = this.DiscPercent;
			
			if(!(Object.Equals(thisValue, disk.DiscPercent))) {
				if(hasOrig && !(Object.Equals(this.DiscPercent, disk.DiscPercent)))
					throw new MergePropertyException(
					"VendTrans", "DiscPercent", this.DiscPercent,
					disk.DiscPercent);
					
				this.DiscPercent = disk.DiscPercent;
			
			}
			
			/* Check for changes in the 'DiscDay' property */
			hasOrig = base.GetOriginalFieldValue("DiscDay",
				out thisValue);
			if(!hasOrig) thisValue = this.DiscDay;
			
			if(!(Object.Equals(thisValue, disk.DiscDay))) {
				if(hasOrig && !(Object.Equals(this.DiscDay, disk.DiscDay)))
					throw new MergePropertyException(
					"VendTrans", "DiscDay", this.DiscDay,
					disk.DiscDay);
					
				this.DiscDay = disk.DiscDay;
			
			}
			
			/* Check for changes in the 'NetDay' property */
			hasOrig = base.GetOriginalFieldValue("NetDay",
				out thisValue);
			if(!hasOrig) thisValue = this.NetDay;
			
			if(!(Object.Equals(thisValue, disk.NetDay))) {
				if(hasOrig && !(Object.Equals(this.NetDay, disk.NetDay)))
					throw new MergePropertyException(
					"VendTrans", "NetDay", this.NetDay,
					disk.NetDay);
					
				this.NetDay = disk.NetDay;
			
			}
			
			/* Check for changes in the 'HasDetail' property */
			hasOrig = base.GetOriginalFieldValue("HasDetail",
				out thisValue);
			if(!hasOrig) thisValue = this.HasDetail;
			
			if(!(Object.Equals(thisValue, disk.HasDetail))) {
				if(hasOrig && !(Object.Equals(this.HasDetail, disk.HasDetail)))
					throw new MergePropertyException(
					"VendTrans", "HasDetail", this.HasDetail,
					disk.HasDetail);
					
				this.HasDetail = disk.HasDetail;
			
			}
			
			/* Check for changes in the 'NotReceived' property */
			hasOrig = base.GetOriginalFieldValue("NotReceived",
				out thisValue);
			if(!hasOrig) thisValue = this.NotReceived;
			
			if(!(Object.Equals(thisValue, disk.NotReceived))) {
				if(hasOrig && !(Object.Equals(this.NotReceived, disk.NotReceived)))
					throw new MergePropertyException(
					"VendTrans", "NotReceived", this.NotReceived,
					disk.NotReceived);
					
				this.NotReceived = disk.NotReceived;
			
			}
			
			/* Check for changes in the 'DiscBeforeTax' property */
			hasOrig = base.GetOriginalFieldValue("DiscBeforeTax",
				out thisValue);
			if(!hasOrig) thisValue = this.DiscBeforeTax;
			
			if(!(Object.Equals(thisValue, disk.DiscBeforeTax))) {
				if(hasOrig && !(Object.Equals(this.DiscBeforeTax, disk.DiscBeforeTax)))
					throw new MergePropertyException(
					"VendTrans", "DiscBeforeTax", this.DiscBeforeTax,
					disk.DiscBeforeTax);
					
				this.DiscBeforeTax = disk.DiscBeforeTax;
			
			}
			
			/* Check for changes in the 'IsCash' property */
			hasOrig = base.GetOriginalFieldValue("IsCash",
				out thisValue);
			if(!hasOrig) thisValue = this.IsCash;
			
			if(!(Object.Equals(thisValue, disk.IsCash))) {
				if(hasOrig && !(Object.Equals(this.IsCash, disk.IsCash)))
					throw new MergePropertyException(
					"VendTrans", "IsCash", this.IsCash,
					disk.IsCash);
					
				this.IsCash = disk.IsCash;
			
			}
			
			/* Check for changes in the 'IsForeign' property */
			hasOrig = base.GetOriginalFieldValue("IsForeign",
				out thisValue);
			if(!hasOrig) thisValue = this.IsForeign;
			
			if(!(Object.Equals(thisValue, disk.IsForeign))) {
				if(hasOrig && !(Object.Equals(this.IsForeign, disk.IsForeign)))
					throw new MergePropertyException(
					"VendTrans", "IsForeign", this.IsForeign,
					disk.IsForeign);
					
				this.IsForeign = disk.IsForeign;
			
			}
			
			/* Check for changes in the 'CurrencyID' property */
			hasOrig = base.GetOriginalFieldValue("CurrencyID",
				out thisValue);
			if(!hasOrig) thisValue = this.CurrencyID;
			
			if(!(Object.Equals(thisValue, disk.CurrencyID))) {
				if(hasOrig && !(Object.Equals(this.CurrencyID, disk.CurrencyID)))
					throw new MergePropertyException(
					"VendTrans", "CurrencyID", this.CurrencyID,
					disk.CurrencyID);
					
				this.CurrencyID = disk.CurrencyID;
			
			}
			
			/* Check for changes in the 'ExchRate' property */
			hasOrig = base.GetOriginalFieldValue("ExchRate",
				out thisValue);
			if(!hasOrig) thisValue = this.ExchRate;
			
			if(!(Object.Equals(thisValue, disk.ExchRate))) {
				if(hasOrig && !(Object.Equals(this.ExchRate, disk.ExchRate)))
					throw new MergePropertyException(
					"VendTrans", "ExchRate", this.ExchRate,
					disk.ExchRate);
					
				this.ExchRate = disk.ExchRate;
			
			}
			
			/* Check for changes in the 'JECashID' property */
			hasOrig = base.GetOriginalFieldValue("JECashID",
				out thisValue);
			if(!hasOrig) thisValue = this.JECashID;
			
			if(!(Object.Equals(thisValue, disk.JECashID))) {
				if(hasOrig && !(Object.Equals(this.JECashID, disk.JECashID)))
					throw new MergePropertyException(
					"VendTrans", "JECashID", this.JECashID,
					disk.JECashID);
					
				this.JECashID = disk.JECashID;
			
			}
			
			/* Check for changes in the 'Reference' property */
			hasOrig = base.GetOriginalFieldValue("Reference",
				out thisValue);
			if(!hasOrig) thisValue = this.Reference;
			
			if(!(Object.Equals(thisValue, disk.Reference))) {
				if(hasOrig && !(Object.Equals(this.Reference, disk.Reference)))
					throw new MergePropertyException(
					"VendTrans", "Reference", this.Reference,
					disk.Reference);
					
				this.Reference = disk.Reference;
			
			}
			
			/* Check for changes in the 'OrderID' property */
			hasOrig = base.GetOriginalFieldValue("OrderID",
				out thisValue);
			if(!hasOrig) thisValue = this.OrderID;
			
			if(!(Object.Equals(thisValue, disk.OrderID))) {
				if(hasOrig && !(Object.Equals(this.OrderID, disk.OrderID)))
					throw new MergePropertyException(
					"VendTrans", "OrderID", this.OrderID,
					disk.OrderID);
					
				this.OrderID = disk.OrderID;
			
			}
			
			/* Check for changes in the 'PaidType' property */
			hasOrig = base.GetOriginalFieldValue("PaidType",
				out thisValue);
			if(!hasOrig) thisValue = this.PaidType;
			
			if(!(Object.Equals(thisValue, disk.PaidType))) {
				if(hasOrig && !(Object.Equals(this.PaidType, disk.PaidType)))
					throw new MergePropertyException(
					"VendTrans", "PaidType", this.PaidType,
					disk.PaidType);
					
				this.PaidType = disk.PaidType;
			
			}
			
			/* Check for changes in the 'CreditCardName' property */
			hasOrig = base.GetOriginalFieldValue("CreditCardName",
				out thisValue);
			if(!hasOrig) thisValue = this.CreditCardName;
			
			if(!(Object.Equals(thisValue, disk.CreditCardName))) {
				if(hasOrig && !(Object.Equals(this.CreditCardName, disk.CreditCardName)))
					throw new MergePropertyException(
					"VendTrans", "CreditCardName", this.CreditCardName,
					disk.CreditCardName);
					
				this.CreditCardName = disk.CreditCardName;
			
			}
			
			/* Check for changes in the 'IsPrepaidOrderFilled' property */
			hasOrig = base.GetOriginalFieldValue("IsPrepaidOrderFilled",
				out thisValue);
			if(!hasOrig) thisValue = this.IsPrepaidOrderFilled;
			
			if(!(Object.Equals(thisValue, disk.IsPrepaidOrderFilled))) {
				if(hasOrig && !(Object.Equals(this.IsPrepaidOrderFilled, disk.IsPrepaidOrderFilled)))
					throw new MergePropertyException(
					"VendTrans", "IsPrepaidOrderFilled", this.IsPrepaidOrderFilled,
					disk.IsPrepaidOrderFilled);
					
				this.IsPrepaidOrderFilled = disk.IsPrepaidOrderFilled;
			
			}
			
			/* Perform any special processing that the user
			 * wants.  This method must place the current
			 * object in a state where it can be saved. */
			this.PerformSpecialMerging(fromDisk,
				throwIfMergeRequired);
		
		}
		
		/// <summary>
		/// Returns a new entity of the same type as this one, that
		/// holds the values currently in the database on disk.
		/// 
		/// Useful for overwriting changes made by the user.
		/// </summary>
		/// <returns>A new entity of the same type, based on what is currently in the database.</returns>
		protected override Entity NewBasedOnCurrent() {
			VendTrans e = new VendTrans();
			// The key comes from this entity's DHO, so the fresh copy reflects the row as it is
			// now stored. This is the fromDisk value Merge expects.
			e.LoadByKey(this.DHO.Key);
			return e;
		}

		/// <summary>
		/// Handles loading the entity based off the keys.
		/// </summary>
		private void LoadByKey(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase keyInfo) {
			base.Load(keyInfo);
		}
		
		/// <summary>
		/// Deletes all database rows that correspond to the given class
		/// </summary>
		public static int DeleteAll() {
            // If a DatabaseException occurs outside a transaction, the handler deals with it and
            // the method returns 0. Callers cannot tell that from an empty table.
            int rowsAffected=0;
			try {
				rowsAffected= Sage.Simply.DataAccess.VendTransDLO.Instance.DeleteAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			} catch(DatabaseException ex) {
				// Inside a transaction the exception is rethrown so the transaction can fail as a
				// whole. The same rule applies to every static helper below.
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
			return rowsAffected;
		}

		/// <summary>
		/// Returns the number of rows that currently exist in the database
		/// </summary>
		public static long CountAll() {
			long numRows = 0;
			try {
				numRows = Sage.Simply.DataAccess.VendTransDLO.Instance.CountAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			} catch(DatabaseException ex) {
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
			return numRows;
		}

		/// <summary>
		/// Checks to see if there is at least one instance in the database for this class
		/// </summary>
		public static bool DoesAnyExist() {
			// Outside a transaction, a handled database error is reported as false, meaning no
			// rows exist.
			bool objectExists = false;
			try {
				objectExists = Sage.Simply.DataAccess.VendTransDLO.Instance.DoesAnyExist(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			} catch(DatabaseException ex) {
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
			return objectExists;
		}
		/// <summary>
		/// Deletes an object from the database, based on its id
		/// </summary>
		public static void Delete( int id) {
			try {
				Sage.Simply.DataAccess.VendTransDLO.Instance.DeleteKeys(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase[] { new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>( id ) }, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			} catch(DatabaseException ex) {
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Loads this entity with the values that correspond to its id.
		/// </summary>
		/// <returns><b>True</b> is this entity was successfully loaded, <b>false</b> if it wasn't found.</returns>
		public bool Load(int id) {
			
			// TryLoad returns false when the ID is not found. LoadExists uses base.Load, which
			// assumes the row is there.
			bool loaded = this.TryLoad(
				new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id )); 
				
			if(loaded) PostPropertySet(string.Empty, null);
			
			return loaded;
				
		}

		/// <summary>Loads the entity based off the ID.</summary>
		public void LoadExists(int id) {
			base.Load(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>( id ));
			PostPropertySet(string.Empty, null);
		}

		/// <summary>
		/// Checks to see if there is at least one instance in the database for this object.
		/// </summary>
		public static bool DoesExist(int id) {
			// Outside a transaction, a handled error returns false, the same result as a missing
			// ID.
			bool objectExists = false;
			
			try {
				objectExists = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(
					new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>( id ),
					Sage.Simply.DataAccess.VendTransDLO.Instance, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
				
			} catch(DatabaseException ex) {
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}

			return objectExists;
		}
		/// <summary>
		/// This will delete any rows that meet the filter criteria
		/// </summary>
		public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter) {

			try {
				// The filter is passed to the DLO as given. What an empty filter deletes depends
				// on the DLO.
				Sage.Simply.DataAccess.VendTransDLO.Instance.Delete(filter, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

			} catch(DatabaseException ex) {
				if(SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
		}

		#endregion
		
		#region Events
			
		/// <summary>
		/// Used to trigger logic for all objects that get saved.
		/// </summary>
		public static event SavedEventHandler VendTransSaved {
			add {
				// The handlers are registered per type, not per instance. A subscriber stays
				// attached until it is removed explicitly.
				Entity.AddStaticSavedEventHandler(value,
					typeof(VendTrans));
			}
			remove {
				Entity.RemoveStaticSavedEventHandler(value,
					typeof(VendTrans));
			}
		}
		
		/// <summary>
		/// Used to trigger logic whenever an entity is deleted.
		/// </summary>
		public static event DeletedEventHandler VendTransDeleted {
			add {
				Entity.AddStaticDeletedEventHandler(value,
					typeof(VendTrans));
			}
			remove {
				Entity.RemoveStaticDeletedEventHandler(value,
					typeof(VendTrans));
			}
		}
		
		#endregion

		/// <summary>
		/// These lengths are the MaxLength values enforced on Source, Reference and CreditCardName
		/// above.
		/// </summary>
		public const int LENGTH_SOURCE = 20;
		public const int LENGTH_REFERENCE = 20;
		public const int LENGTH_CREDIT_CARD_NAME = 13;
	}
}
