namespace Sage.Simply.Domain.Entities {
    using System;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using global::Simply.Domain.Utility;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.Collections;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    /// <summary>
    ///Line Tax data that supplements the SO Line data.
    ///</summary>
    public class SOLineT : OrderQuoteLineDetail {
        
        /// <summary>
        ///Constructor
        ///</summary>
        public SOLineT() : 
                base() {
            // Field-by-field merging lets Merge combine save conflicts per column instead of
            // rejecting the whole row.
            this.MergeRule = TableMergeRule.FieldByField;
        }
        
        /// <summary>
        ///Internal use only.
        ///</summary>
        public SOLineT(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName) : 
                base(parent, parentPropertyName) {
            this.MergeRule = TableMergeRule.FieldByField;
        }
        
        /// <summary>
        ///Internal use only.
        ///</summary>
        public SOLineT(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, SOLineTDHO dho) : 
                base(parent, parentPropertyName) {
            // The DHO is attached before MergeRule is set, so the rule applies to the supplied
            // data rather than a fresh default.
            this.SetDHO(dho);
            this.MergeRule = TableMergeRule.FieldByField;
        }
        
        /// <summary>
        ///Constructor used to set key value(s).
        ///</summary>
        public SOLineT(int recordId, short lineNum, int taxAuth) {
            // MyDHO is read through DHO, so this assumes the parameterless base constructor has
            // already created one.
            this.MyDHO.RecordId = recordId;
            this.MyDHO.LineNum = lineNum;
            this.MyDHO.taxAuth = taxAuth;
            this.MergeRule = TableMergeRule.FieldByField;
        }
        
        /// <summary>
        ///Maps to the SQL table SO_Lines_Tax.
        ///</summary>
        protected SOLineTDHO MyDHO {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return ((SOLineTDHO)(this.DHO));
            }
        }
        
        /// <summary>
        ///Primary key(s) for the SO_Lines_Tax table.
        ///</summary>
        public KeyInfo<SOLineTKey> Key {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return ((KeyInfo<SOLineTKey>)(this.MyDHO.Key));
            }
        }
        
        /// <summary>
        ///Create, read, and manipulate Line Tax.
        ///</summary>
        protected override EntityDLO DLO {
            get {
                return SOLineTDLO.Instance;
            }
        }
        
        /// <summary>
        ///Get the lock for next PID without committing.
        ///</summary>
        public override int LockNextPID() {
            // The DLO is cast to SimplyDLO because the PID calls exist only on that type. Any
            // other DLO instance would throw InvalidCastException here.
            return SOLineTDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }
        
        /// <summary>
        ///Used for tables whose primary key is just a PID.
        ///</summary>
        public override int GetNextPID() {
            return SOLineTDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        ///Checks this Order Quote Line's status.
        ///</summary>
        public override bool IsStatusChanged() {
            return SOLineTDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        ///Used by the caching system to create a new instance of this type.
        ///</summary>
        public override SimplyEntity CreateInstance() {
            return new SOLineT();
        }
        
        /// <summary>
        ///Creates a new DHO for this collection.
        ///</summary>
        protected override EntityDHO CreateDHO() {
            return new SOLineTDHO();
        }
        
        /// <summary>
        ///Loads an instance of this object using its current key.
        ///</summary>
        public override bool Load() {
            // Reloads with the key already in the DHO. If the key was never set, this looks up the
            // zero key that ResetAsAddedInternal leaves.
            bool retVal = this.Load(MyDHO.RecordId, MyDHO.LineNum, MyDHO.taxAuth);
            if (retVal) {
                // Notification is raised only when a row was found, so a failed load does not
                // announce a change.
                this.PostPropertySet(string.Empty,
                                     null);
            }

            return retVal;
        }

        /// <summary>
        ///Loads an instance of this object using the specified keys. All related objects are loaded as well.
        ///</summary>
        /// <returns>True if the record was found.</returns>
        public bool LoadWithChildren(int recordId, short lineNum, int taxAuth) {
            return base.LoadWithChildren(new KeyInfo<SOLineTKey>(new SOLineTKey(recordId, lineNum, taxAuth)));
        }
        
        /// <summary>
        ///Discards all changes made to this entity since the last time it was saved or loaded.
        ///</summary>
        /// <remarks>Not supported on child objects.</remarks>
        public override void RejectChanges() {
            base.RejectChanges();
        }
        
        /// <summary>
        ///Resets all the key fields for this type as if it was built by the new operator.
        ///</summary>
        protected override void ResetAsAddedInternal() {
            base.ResetAsAddedInternal();
            // Zeroing all three key parts makes the entity look unsaved. A later save then needs
            // real key values assigned first.
            this.MyDHO.RecordId = 0;
            this.MyDHO.LineNum = 0;
            this.MyDHO.taxAuth = 0;
        }
        
        /// <summary>
        ///Performs a merge between the disk image and a currently loaded object that has changes.
        ///</summary>
        /// <param name="fromDisk">The entity read to perform the merge against.</param>
        /// <param name="throwIfMergeRequired">True to cause a merge to throw exception that would normally cause a merge.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired) {
            // A disk image of any other type cannot be merged field by field, so the merge fails
            // at once instead of copying nothing.
            SOLineT typedFromDisk = (fromDisk as SOLineT);
            if ((typedFromDisk == null)) {
                throw new MergePropertyException(
                           "SOLineT",
                           "none",
                           this,
                           null);
            }
            // Each field below follows one rule: take the disk value if it changed on disk, but
            // throw if this object also changed that field to something else.
            object originalValue = new object();
            bool gotOriginalValue = this.GetOriginalFieldValue("RecordId", out originalValue);
            // With no recorded original, the current value counts as the original, so any disk
            // difference is taken silently and never throws.
            if ((gotOriginalValue == false)) {
                originalValue = this.RecordId;
            }
            // If disk still holds the original value, the local edit (if any) is kept and nothing
            // is copied.
            if ((object.Equals(originalValue, typedFromDisk.RecordId) == false)) {
                // Both sides changed the field and disagree, so neither value can win without
                // losing an edit. If both changed it to the same value, the copy below is
                // harmless.
                if (((gotOriginalValue == true) 
                            && (object.Equals(this.RecordId, typedFromDisk.RecordId) == false))) {
                    throw new MergePropertyException(
                               "SOLineT",
                               "RecordId",
                               this.RecordId,
                               typedFromDisk.RecordId);
                }
                // Only this object changed nothing in this field, so the newer disk value is
                // taken.
                this.RecordId = typedFromDisk.RecordId;
            }
            // The key fields go through the same conflict check as data fields, so a key change on
            // disk is merged like any other value.
            gotOriginalValue = this.GetOriginalFieldValue("LineNum", out originalValue);
            if ((gotOriginalValue == false)) {
                originalValue = this.LineNum;
            }
            if ((object.Equals(originalValue, typedFromDisk.LineNum) == false)) {
                if (((gotOriginalValue == true) 
                            && (object.Equals(this.LineNum, typedFromDisk.LineNum) == false))) {
                    throw new MergePropertyException(
                               "SOLineT",
                               "LineNum",
                               this.LineNum,
                               typedFromDisk.LineNum);
                }
                this.LineNum = typedFromDisk.LineNum;
            }
            gotOriginalValue = this.GetOriginalFieldValue("taxAuth", out originalValue);
            if ((gotOriginalValue == false)) {
                originalValue = this.taxAuth;
            }
            if ((object.Equals(originalValue, typedFromDisk.taxAuth) == false)) {
                if (((gotOriginalValue == true) 
                            && (object.Equals(this.taxAuth, typedFromDisk.taxAuth) == false))) {
                    throw new MergePropertyException(
                               "SOLineT",
                               "taxAuth",
                               this.taxAuth,
                               typedFromDisk.taxAuth);
                }
                this.taxAuth = typedFromDisk.taxAuth;
            }
            // Exempt, TaxAmtDef and TaxAmount use the same per-field rule as the key fields above.
            gotOriginalValue = this.GetOriginalFieldValue("Exempt", out originalValue);
            if ((gotOriginalValue == false)) {
                originalValue = this.Exempt;
            }
            if ((object.Equals(originalValue, typedFromDisk.Exempt) == false)) {
                if (((gotOriginalValue == true) 
                            && (object.Equals(this.Exempt, typedFromDisk.Exempt) == false))) {
                    throw new MergePropertyException(
                               "SOLineT",
                               "Exempt",
                               this.Exempt,
                               typedFromDisk.Exempt);
                }
                this.Exempt = typedFromDisk.Exempt;
            }
            gotOriginalValue = this.GetOriginalFieldValue("TaxAmtDef", out originalValue);
            if ((gotOriginalValue == false)) {
                originalValue = this.TaxAmtDef;
            }
            if ((object.Equals(originalValue, typedFromDisk.TaxAmtDef) == false)) {
                if (((gotOriginalValue == true) 
                            && (object.Equals(this.TaxAmtDef, typedFromDisk.TaxAmtDef) == false))) {
                    throw new MergePropertyException(
                               "SOLineT",
                               "TaxAmtDef",
                               this.TaxAmtDef,
                               typedFromDisk.TaxAmtDef);
                }
                this.TaxAmtDef = typedFromDisk.TaxAmtDef;
            }
            gotOriginalValue = this.GetOriginalFieldValue("TaxAmount", out originalValue);
            if ((gotOriginalValue == false)) {
                originalValue = this.TaxAmount;
            }
            if ((object.Equals(originalValue, typedFromDisk.TaxAmount) == false)) {
                if (((gotOriginalValue == true) 
                            && (object.Equals(this.TaxAmount, typedFromDisk.TaxAmount) == false))) {
                    throw new MergePropertyException(
                               "SOLineT",
                               "TaxAmount",
                               this.TaxAmount,
                               typedFromDisk.TaxAmount);
                }
                this.TaxAmount = typedFromDisk.TaxAmount;
            }
            // Runs after every field comparison, so any extra merging sees the already merged
            // field values.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
        
        /// <summary>
        ///Creates a new instance of <see cref="SOLineT"/> and loads it from the database reloading the current key values to get the when a save conflict occurs..
        ///</summary>
        protected override Entity NewBasedOnCurrent() {
            SOLineT returnVal = new SOLineT();
            // The key is taken from this object's DHO, so the fresh copy reads the current disk
            // row for the merge. This uses Load, not TryLoad, so the row is expected to exist.
            returnVal.LoadByKey(this.DHO.Key);
            return returnVal;
        }
        
        /// <summary>
        ///Loads the record based on the currently set keys.
        ///</summary>
        private void LoadByKey(KeyInfoBase keyInfo) {
            base.Load(keyInfo);
        }

        /// <summary>
        ///Deletes all Line Tax data from the database.
        ///</summary>
        public static int DeleteAll() {
            int retVal = 0;
            try {
                retVal = SOLineTDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e1) {
                // Inside a transaction the error is rethrown so the caller can roll back. Outside
                // one it goes to the shared handler and the default return value is used.
                if ((SimplySystem.Instance.TransactionManager.InTransaction == true)) {
                    throw;
                }
                DomainExceptionHandler.HandleException(e1);
            }
            // Stays 0 when the delete failed outside a transaction, so callers cannot tell a
            // failure from an empty table.
            return retVal;
        }
        
        /// <summary>
        ///The number of Line Tax objects contained in the database. It makes a round trip to the database to get the count.
        ///</summary>
        public static long CountAll() {
            long retVal = 0;
            try {
                retVal = SOLineTDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e1) {
                if ((SimplySystem.Instance.TransactionManager.InTransaction == true)) {
                    throw;
                }
                DomainExceptionHandler.HandleException(e1);
            }
            // Stays 0 on a handled failure, the same value as an empty table.
            return retVal;
        }
        
        /// <summary>
        ///Determins if any Line Tax objects exist in the database.
        ///</summary>
        public static bool DoesAnyExist() {
            bool retVal = false;
            try {
                retVal = SOLineTDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e1) {
                if ((SimplySystem.Instance.TransactionManager.InTransaction == true)) {
                    throw;
                }
                DomainExceptionHandler.HandleException(e1);
            }
            // Stays false on a handled failure, the same value as an empty table.
            return retVal;
        }
        
        /// <summary>
        ///Deletes a Line Tax instance given the entity's key.
        ///</summary>
        /// <param name="recordId">Deletes by key from the PID column.</param>
        /// <param name="lineNum">Deletes by key from the Line_Num column.</param>
        /// <param name="taxAuth">Deletes by key from the TaxAuth column.</param>
        public static void Delete(int recordId, short lineNum, int taxAuth) {
            try {
                SOLineTDLO.Instance.DeleteKeys(new KeyInfoBase[] {
                                new KeyInfo<SOLineTKey>(new SOLineTKey(recordId, lineNum, taxAuth))}, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e1) {
                if ((SimplySystem.Instance.TransactionManager.InTransaction == true)) {
                    throw;
                }
                DomainExceptionHandler.HandleException(e1);
            }
        }
        
        /// <summary>
        ///Loads an instance of this object using the specified key(s).
        ///</summary>
        /// <returns>True if the record was found.</returns>
        public bool Load(int recordId, short lineNum, int taxAuth) {
            // TryLoad reports a missing row by returning false instead of throwing.
            bool retVal = base.TryLoad(new KeyInfo<SOLineTKey>(new SOLineTKey(recordId, lineNum, taxAuth)));
            if (retVal) {
                this.PostPropertySet(string.Empty,
                                     null);
            }

            return retVal;
        }
        
        /// <summary>
        ///Loads an instance of this object using the specified key(s). Assumes the record exists.
        ///</summary>
        public void LoadExists(int recordId, short lineNum, int taxAuth) {
            // Unlike Load, this uses the throwing load and always raises the change notification.
            base.Load(new KeyInfo<SOLineTKey>(new SOLineTKey(recordId, lineNum, taxAuth)));
            this.PostPropertySet(string.Empty,
                                 null);
        }
        
        /// <summary>
        ///Determines if an Line Tax instance exists in the database.
        ///</summary>
        /// <param name="recordId">Checks key from the PID column.</param>
        /// <param name="lineNum">Checks key from the Line_Num column.</param>
        /// <param name="taxAuth">Checks key from the TaxAuth column.</param>
        public static bool DoesExist(int recordId, short lineNum, int taxAuth) {
            bool retVal = false;
            try {
                retVal = Entity.DoesEntityExist(new KeyInfo<SOLineTKey>(new SOLineTKey(recordId, lineNum, taxAuth)), SOLineTDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e1) {
                if ((SimplySystem.Instance.TransactionManager.InTransaction == true)) {
                    throw;
                }
                DomainExceptionHandler.HandleException(e1);
            }
            // Stays false on a handled failure, so a failed check reads as "not found".
            return retVal;
        }
        
        /// <summary>
        ///Deletes all Line Tax data using the filter provided.
        ///</summary>
        /// <param name="filter">Deletes all Line Tax records that match this filter.</param>
        public static void Delete(EntityFilter filter) {
            try {
                SOLineTDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e) {
                if ((SimplySystem.Instance.TransactionManager.InTransaction == true)) {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }
        }

        /// <summary>
        ///Executes when an instance is saved.
        ///</summary>
        public static event SavedEventHandler SOLineTSaved {
            add {
                // Handlers are registered against the type rather than an instance, so they fire
                // for every SOLineT saved.
                Entity.AddStaticSavedEventHandler(value, typeof(SOLineT));
            }
            remove {
                Entity.RemoveStaticSavedEventHandler(value, typeof(SOLineT));
            }
        }
        
        /// <summary>
        ///Executes when an instance is deleted.
        ///</summary>
        public static event DeletedEventHandler SOLineTDeleted {
            add {
                Entity.AddStaticDeletedEventHandler(value, typeof(SOLineT));
            }
            remove {
                Entity.RemoveStaticDeletedEventHandler(value, typeof(SOLineT));
            }
        }
    }
}
