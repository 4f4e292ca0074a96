using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using DE=Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities {

  #region AcctDeptRel entity
  /// <summary>
  /// The AcctDeptRel entity represents table ActDRel.
  /// </summary>
  public class AcctDeptRel : SimplyEntity, IAcctDeptRel {

    #region "Public methods and properties"

    /// <summary>
    /// Initializes a new instance of the <see cref="AcctDeptRel" /> class.
    /// </summary>
    public AcctDeptRel() {
      // Tables will check settings to see if parent is in local mode, etc.
      // to optimize merge behavior.  Unless otherwise set here, tables which
      // have no parent will use default merge rule of CDS      
      MergeRule = TableMergeRule.CDSMergePref;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AcctDeptRel" /> class,
    /// nested in a Parent entity.
    /// </summary>
    /// <param name="parent">The parent entity to nest within.</param>
    /// <param name="parentPropertyName">Name of the property on the Parent
    /// entity that exposes this entity.</param>
    public AcctDeptRel(ITracksChanges parent, string parentPropertyName) 
            :base(parent, parentPropertyName) {
      // Tables will check settings to see if parent is in local mode, etc.
      // to optimize merge behavior.  Unless otherwise set here, tables which
      // have no parent will use default merge rule of CDS      
      MergeRule = TableMergeRule.CDSMergePref;
    }

    /// <summary>
    /// This constructor is used internally to initialize the
    /// <see cref="ITracksChanges.Parent"/> and
    /// <see cref="ITracksChanges.ParentPropertyName"/> properties, and to
    /// associate the newly created entity with the specified DHO.
    /// </summary>
    /// <param name="parent">Parent of the new entity.</param>
    /// <param name="parentPropertyName">Name of the property in the parent
    /// that exposes this entity.</param>
    /// <param name="dho">The DHO to associate with the entity.</param>
    public AcctDeptRel(ITracksChanges parent, string parentPropertyName, 
            AcctDeptRelDHO dho) : base(parent, parentPropertyName) {
      // SetDHO runs before MergeRule is set, so the entity starts out bound to the caller's DHO
      // rather than creating its own.
      SetDHO(dho);
      // Tables will check settings to see if parent is in local mode, etc.
      // to optimize merge behavior.  Unless otherwise set here, tables which
      // have no parent will use default merge rule of CDS      
      MergeRule = TableMergeRule.CDSMergePref;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="AcctDeptRel" /> class
    /// with the specified key values.  The entity is not loaded.
    /// </summary>
    public AcctDeptRel(int acctIntId, int deptIntId) {
      // The key fields are written straight to the DHO, without the property setters, so setting
      // them raises no change notification. The entity is not loaded here.
      MyDHO.AcctIntId = acctIntId;
      MyDHO.DeptIntId = deptIntId;
      // Tables will check settings to see if parent is in local mode, etc.
      // to optimize merge behavior.  Unless otherwise set here, tables which
      // have no parent will use default merge rule of CDS      
      MergeRule = TableMergeRule.CDSMergePref;
    }

    /// <summary>
    /// Gets access to my DHO.
    /// </summary>
    protected AcctDeptRelDHO MyDHO {
      [DebuggerStepThrough]
      get { return (AcctDeptRelDHO)DHO; }
    }

    public KeyInfo<KeyInfoWrapper.ActDRelKey> Key {
      // The cast assumes the DHO key was built as an ActDRelKey. A different key type would throw
      // InvalidCastException.
      [DebuggerStepThrough]
      get { return (KeyInfo<KeyInfoWrapper.ActDRelKey>)MyDHO.Key; }
    }
    
    /// <summary>
    /// Gets the DLO instance.
    /// </summary>
    /// <value>The DLO.</value>
    protected override EntityDLO DLO {
      get { return AcctDeptRelDLO.Instance; }
    }

    /// <summary>
    /// Gets or sets a value representing AcctIntId.
    /// </summary>
    public virtual int AcctIntId {
      [DebuggerStepThrough]
      get { return MyDHO.AcctIntId; }
      set {
        // Setting the same value is ignored, so no change notification is raised and the entity is
        // not marked as modified.
        if (AcctIntId != value) {
          PrePropertySet("AcctIntId", AcctIntId, value);
          // The finally block makes PostPropertySet run even if the DHO assignment throws. This
          // keeps the pre/post calls paired.
          try {  
            MyDHO.AcctIntId = value;
          } finally {
            PostPropertySet("AcctIntId", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets a value representing DeptIntId.
    /// </summary>
    public virtual int DeptIntId {
      [DebuggerStepThrough]
      get { return MyDHO.DeptIntId; }
      set {
        if (DeptIntId != value) {
          PrePropertySet("DeptIntId", DeptIntId, value);
          try {  
            MyDHO.DeptIntId = value;
          } finally {
            PostPropertySet("DeptIntId", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets a value representing StartBalance.
    /// </summary>
    public virtual Money StartBalance {
      get { return new Money(MyDHO.StartBalance); }
      set {
        // The != operator compares a newly built Money with the incoming value. value.Amount is
        // what gets stored and reported, so a Money amount is the only state that persists.
        if (StartBalance != value) {
          // The old value is passed as a Money object but the new value as a raw amount.
          // PrePropertySet receives different types for the two.
          PrePropertySet("StartBalance", StartBalance, value.Amount);
          try {  
            MyDHO.StartBalance = value.Amount;
          } finally {
            PostPropertySet("StartBalance", value.Amount);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets a value representing CurrentBalance.
    /// </summary>
    public virtual Money CurrentBalance {
      get { return new Money(MyDHO.CurrentBalance); }
      set {
        if (CurrentBalance != value) {
          PrePropertySet("CurrentBalance", CurrentBalance, value.Amount);
          try {  
            MyDHO.CurrentBalance = value.Amount;
          } finally {
            PostPropertySet("CurrentBalance", value.Amount);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets a value representing ForYts.
    /// </summary>
    public virtual double ForYts {
      [DebuggerStepThrough]
      get { return MyDHO.ForYts; }
      set {
        // This is an exact double comparison. A recomputed value that differs only by rounding
        // still counts as a change.
        if (ForYts != value) {
          PrePropertySet("ForYts", ForYts, value);
          try {  
            MyDHO.ForYts = value;
          } finally {
            PostPropertySet("ForYts", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets a value representing ForYtc.
    /// </summary>
    public virtual double ForYtc {
      [DebuggerStepThrough]
      get { return MyDHO.ForYtc; }
      set {
        if (ForYtc != value) {
          PrePropertySet("ForYtc", ForYtc, value);
          try {  
            MyDHO.ForYtc = value;
          } finally {
            PostPropertySet("ForYtc", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets a value representing StartBalanceLY.
    /// </summary>
    public virtual Money StartBalanceLY {
      get { return new Money(MyDHO.StartBalanceLY); }
      set {
        if (StartBalanceLY != value) {
          PrePropertySet("StartBalanceLY", StartBalanceLY, value.Amount);
          try {  
            MyDHO.StartBalanceLY = value.Amount;
          } finally {
            PostPropertySet("StartBalanceLY", value.Amount);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets a value representing CurrentBalanceLY.
    /// </summary>
    public virtual Money CurrentBalanceLY {
      get { return new Money(MyDHO.CurrentBalanceLY); }
      set {
        if (CurrentBalanceLY != value) {
          PrePropertySet("CurrentBalanceLY", CurrentBalanceLY, value.Amount);
          try {  
            MyDHO.CurrentBalanceLY = value.Amount;
          } finally {
            PostPropertySet("CurrentBalanceLY", value.Amount);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets a value representing ForYtsLY.
    /// </summary>
    public virtual double ForYtsLY {
      [DebuggerStepThrough]
      get { return MyDHO.ForYtsLY; }
      set {
        if (ForYtsLY != value) {
          PrePropertySet("ForYtsLY", ForYtsLY, value);
          try {  
            MyDHO.ForYtsLY = value;
          } finally {
            PostPropertySet("ForYtsLY", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets a value representing ForYtcLY.
    /// </summary>
    public virtual double ForYtcLY {
      [DebuggerStepThrough]
      get { return MyDHO.ForYtcLY; }
      set {
        if (ForYtcLY != value) {
          PrePropertySet("ForYtcLY", ForYtcLY, value);
          try {  
            MyDHO.ForYtcLY = value;
          } finally {
            PostPropertySet("ForYtcLY", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets a value representing UsedTY.
    /// </summary>
    public virtual bool UsedTY {
      [DebuggerStepThrough]
      get { return MyDHO.UsedTY; }
      set {
        if (UsedTY != value) {
          PrePropertySet("UsedTY", UsedTY, value);
          try {  
            MyDHO.UsedTY = value;
          } finally {
            PostPropertySet("UsedTY", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets a value representing UsedLY.
    /// </summary>
    public virtual bool UsedLY {
      [DebuggerStepThrough]
      get { return MyDHO.UsedLY; }
      set {
        if (UsedLY != value) {
          PrePropertySet("UsedLY", UsedLY, value);
          try {  
            MyDHO.UsedLY = value;
          } finally {
            PostPropertySet("UsedLY", value);
          }
        }
      }
    }

 
    /// <summary>
    /// Locks the next PID.
    /// </summary>
    /// <returns>The next PID.</returns>    
    public override int LockNextPID() {
      // This uses the global operation, so the PID lock belongs to whatever shared connection
      // state that represents.
      return AcctDeptRelDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Gets the next PID.
    /// </summary>
    /// <returns>The next PID.</returns>
    public override int GetNextPID() {
      return AcctDeptRelDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Determines whether the status of the table has changed.
    /// </summary>
    /// <returns>
    /// <c>true</c> if the status has changed; otherwise, <c>false</c>.
    /// </returns>
    public override bool IsStatusChanged() {
      return AcctDeptRelDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Creates a new instance of this entity type.
    /// </summary> 
    public override SimplyEntity CreateInstance() {
      // This returns a bare instance with no parent and no key.
      return new AcctDeptRel();
    }

    /// <summary>
    /// This function creates a new instance of the strongly typed DHO for
    /// this entity.  It is called once by Entity.SetDHO and stores a
    /// reference to the DHO.
    /// </summary>
    protected override EntityDHO CreateDHO() {
      // The base class calls this once and keeps the result, so MyDHO always casts that same
      // object.
      return new AcctDeptRelDHO();
    }

    /// <summary>
    /// Loads the entity using its current key values.  Returns false if the
    /// entity doesn't exist in the database.
    /// </summary>
    public override bool Load() {

      // The load uses whatever key values the DHO holds right now. An entity whose keys were reset
      // to 0 looks up key (0, 0).
      bool loaded = Load(MyDHO.AcctIntId, MyDHO.DeptIntId);
      
      // PostPropertySet is raised only on success. A missing record returns false and leaves state
      // as TryLoad left it.
      if (loaded) {
        PostPropertySet("", null);
      }
                
      return loaded;
    }

    /// <summary>
    /// The two ints are wrapped in the same composite key type that Load, Delete and DoesExist use.
    /// </summary>
    public bool LoadWithChildren(int acctIntId, int deptIntId) {
      return LoadWithChildren(new KeyInfo<KeyInfoWrapper.ActDRelKey>(new KeyInfoWrapper.ActDRelKey(acctIntId, deptIntId)));
    }
    #endregion      
     
    #region "Designer code"

    /// <summary>
    /// Deletes all records of this entity type.
    /// </summary>
    /// <returns>The number of records deleted.</returns>
    public static int DeleteAll() {
      int deleted = 0;
      try {
        deleted = AcctDeptRelDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
      } catch (DatabaseException ex) {
        // Inside an active transaction the exception is rethrown so the transaction owner sees the
        // failure. Outside one it is handed to DomainExceptionHandler, and the default result is
        // returned.
        if (SimplySystem.Instance.TransactionManager.InTransaction) {
          throw;
        }
        DomainExceptionHandler.HandleException(ex);
      }
      // This is 0 if the delete failed outside a transaction and the handler did not throw.
      return deleted;
    }

    /// <summary>
    /// Counts all records of this entity type.
    /// </summary>
    /// <returns>The number of records.</returns>
    public static long CountAll() {
      long count = 0L;
      try {
        count = AcctDeptRelDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
      } catch (DatabaseException ex) {
        if (SimplySystem.Instance.TransactionManager.InTransaction) {
          throw;
        }
        DomainExceptionHandler.HandleException(ex);
      }
      // This is 0 after a handled failure, which cannot be told apart from an empty table.
      return count;
    }

    /// <summary>
    /// Determines whether any record of this entity type exists.
    /// </summary>
    public static bool DoesAnyExist() {
      bool exists = false;
      try {
        exists = AcctDeptRelDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
      } catch (DatabaseException ex) {
        if (SimplySystem.Instance.TransactionManager.InTransaction) {
          throw;
        }
        DomainExceptionHandler.HandleException(ex);
      }
      // A handled failure reports false, just as an empty table would.
      return exists;
    }

    /// <summary>
    /// Deletes the record with the specified key.
    /// </summary>
    public static void Delete(int acctIntId, int deptIntId) {
      try {
        AcctDeptRelDLO dlo = AcctDeptRelDLO.Instance;
        // The single key is wrapped in an array because DeleteKeys works on a batch.
        KeyInfoBase[] keys = new KeyInfoBase[1];
        keys[0] = new KeyInfo<KeyInfoWrapper.ActDRelKey>(new KeyInfoWrapper.ActDRelKey(acctIntId, deptIntId));
        dlo.DeleteKeys(keys, ConnectionManager.Instance.GlobalOperation);
      } catch (DatabaseException ex) {
        if (SimplySystem.Instance.TransactionManager.InTransaction) {
          throw;
        }
        DomainExceptionHandler.HandleException(ex);
      }
    }

    /// <summary>
    /// Loads the entity with the specified key.  Returns false if it
    /// doesn't exist.
    /// </summary>
    public bool Load(int acctIntId, int deptIntId) {
      // TryLoad reports absence by returning false. LoadExists below uses base.Load instead, for
      // records that must exist.
      bool loaded = TryLoad(new KeyInfo<KeyInfoWrapper.ActDRelKey>(new KeyInfoWrapper.ActDRelKey(acctIntId, deptIntId)));
      if (loaded) {
        PostPropertySet("", null);
      }
      return loaded;
    }

    /// <summary>
    /// Loads the entity with the specified key, which must exist.
    /// </summary>
    public void LoadExists(int acctIntId, int deptIntId) {
      // Unlike Load, this path has no false return for a missing record. PostPropertySet always
      // follows when base.Load returns.
      base.Load(new KeyInfo<KeyInfoWrapper.ActDRelKey>(new KeyInfoWrapper.ActDRelKey(acctIntId, deptIntId)));
      PostPropertySet("", null);
    }

    /// <summary>
    /// Determines whether the record with the specified key exists.
    /// </summary>
    public static bool DoesExist(int acctIntId, int deptIntId) {
      bool exists = false;
      try {
        exists = Entity.DoesEntityExist(new KeyInfo<KeyInfoWrapper.ActDRelKey>(new KeyInfoWrapper.ActDRelKey(acctIntId, deptIntId)), AcctDeptRelDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      } catch (DatabaseException ex) {
        if (SimplySystem.Instance.TransactionManager.InTransaction) {
          throw;
        }
        DomainExceptionHandler.HandleException(ex);
      }
      // A handled failure reports false, just as a missing record would.
      return exists;
    }

    /// <summary>
    /// Deletes the records matching the specified filter.
    /// </summary>
    public static void Delete(EntityFilter filter) {
      try {
        // The filter is passed through unchanged. Which rows it matches is decided by the DLO.
        AcctDeptRelDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
      } catch (DatabaseException ex) {
        if (SimplySystem.Instance.TransactionManager.InTransaction) {
          throw;
        }
        DomainExceptionHandler.HandleException(ex);
      }
    }

    /// <summary>
    /// Raised when any entity of this type is saved.
    /// </summary>
    public static event SavedEventHandler AcctDeptRelSaved {
      // The handlers are registered per type, not per instance. They fire for every AcctDeptRel
      // that is saved, and must be removed to stop receiving events.
      add { Entity.AddStaticSavedEventHandler(value, typeof(AcctDeptRel)); }
      remove { Entity.RemoveStaticSavedEventHandler(value, typeof(AcctDeptRel)); }
    }

    /// <summary>
    /// Raised when any entity of this type is deleted.
    /// </summary>
    public static event DeletedEventHandler AcctDeptRelDeleted {
      add { Entity.AddStaticDeletedEventHandler(value, typeof(AcctDeptRel)); }
      remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(AcctDeptRel)); }
    }

    // END !!!NEVER MODIFY THIS LINE!!!
          
    #endregion // Designer code

    #region "Internal methods and properties"

    /// <summary>
    /// Clients only see one rejectChanges, but internally we expose this
    /// for wrappers.
    /// </summary>
    public override void RejectChanges() {
      // This only widens access for wrappers and adds no behaviour of its own.
      base.RejectChanges();
    }
    
    /// <summary>
    /// This method would contact any wrappers which have been loaded and
    /// attempt to detach this entity from their DHO.
    /// </summary>
    private void DetachFromWrappers() {
      // no wrappers.
    }

    /// <summary>
    /// Override of base entity AttachToDataSource.
    /// </summary>
    protected override void AttachToDataSource(EntityDHO dho) {
      // The entity detaches from any wrappers before the base class binds it to a new DHO. Here
      // that call does nothing.
      DetachFromWrappers();
      base.AttachToDataSource(dho);
    }

    /// <summary>
    /// Override of base entity DetachFromDataSource.
    /// </summary>
    protected override void DetachFromDataSource() {
      // Wrappers are detached before the base class drops the data source, the same order as in
      // AttachToDataSource.
      DetachFromWrappers();
      base.DetachFromDataSource();
    }

    /// <summary>
    /// This routine must be overriden in a derived entity in order to reset
    /// itself to a known default state after deleting so that the identity
    /// becomes available again for a new insert.
    /// </summary>
    protected override void ResetAsAddedInternal() {

      // Call the base's reset
      base.ResetAsAddedInternal();

      // now reset DHO ID's
      MyDHO.AcctIntId = 0;
      // Both key parts go back to 0 after the base reset, so a later insert starts with an empty
      // key. The balance fields are not touched here.
      MyDHO.DeptIntId = 0;      
    }

    /// <summary>
    /// Merges the fromDisk values into this data object and won't throw an
    /// exception unless the same field has been modified both locally and
    /// on disk.
    /// </summary>
    /// <param name="fromDisk">The data object loaded from disk and which is
    /// being merged into this dataobject.</param>
    /// <param name="throwIfMergeRequired">Passed on to the special merging
    /// step.</param>
    public override void Merge(object fromDisk, bool throwIfMergeRequired) {

      // Fails with a MergePropertyException on a null argument or on any object that is not an
      // AcctDeptRel. No field is touched in either case.
      AcctDeptRel diskEntity = fromDisk as AcctDeptRel;
      if (diskEntity == null) {
        throw new MergePropertyException("AcctDeptRel", "none", this, null);
      }

      // Holder for current or original value used in merge comparisons.
      // This type of holder is required so that boxed nulls can be detected.
      object thisValue;

      #region AcctIntId
      // Every field below follows the same three-way rule. The original value (or the current one,
      // if the field is unchanged) is compared with disk to see whether disk moved. The current
      // value is compared with disk to see whether the two sides disagree. Example: original 5,
      // local 7, disk 9 throws. Original 5, local 7, disk 7 is left alone. Original 5, unchanged
      // local, disk 9 takes 9.
      bool hasChanged = GetOriginalFieldValue("AcctIntId", out thisValue);

      if (!hasChanged) {
        // If field not overriden, use current value
        thisValue = AcctIntId;
      }
      // Reaching here means disk differs from the value this entity started from. If the field is
      // unchanged locally, the disk value wins.
      if (!Object.Equals(thisValue, diskEntity.AcctIntId)) {
              
        // A local edit that already equals the disk value is not a conflict. Only differing edits
        // on both sides throw.
        if (hasChanged && !Object.Equals(AcctIntId, diskEntity.AcctIntId)) {
          // Local modifications are in conflict - AcctIntId
          throw new MergePropertyException("AcctDeptRel", "AcctIntId", 
            AcctIntId, diskEntity.AcctIntId);
        }
        else {
          // Always overwrite current because merging is allowed
          AcctIntId = diskEntity.AcctIntId;
        }
      }
      #endregion

      #region DeptIntId
      hasChanged = GetOriginalFieldValue("DeptIntId", out thisValue);

      if (!hasChanged) {
        // If field not overriden, use current value
        thisValue = DeptIntId;
      }
      if (!Object.Equals(thisValue, diskEntity.DeptIntId)) {
              
        if (hasChanged && !Object.Equals(DeptIntId, diskEntity.DeptIntId)) {
          // Local modifications are in conflict - DeptIntId
          throw new MergePropertyException("AcctDeptRel", "DeptIntId", 
            DeptIntId, diskEntity.DeptIntId);
        }
        else {
          // Always overwrite current because merging is allowed
          DeptIntId = diskEntity.DeptIntId;
        }
      }
      #endregion

      #region StartBalance
      hasChanged = GetOriginalFieldValue("StartBalance", out thisValue);

      if (!hasChanged) {
        // If field not overriden, use current value
        thisValue = StartBalance;
      }
      // Both values are compared as boxed Money objects, so the result depends on how Money
      // defines Equals. Each getter call builds a new Money instance.
      if (!Object.Equals(thisValue, diskEntity.StartBalance)) {
              
        if (hasChanged && !Object.Equals(StartBalance, diskEntity.StartBalance)) {
          // Local modifications are in conflict - StartBalance
          throw new MergePropertyException("AcctDeptRel", "StartBalance", 
            StartBalance, diskEntity.StartBalance);
        }
        else {
          // Always overwrite current because merging is allowed
          StartBalance = diskEntity.StartBalance;
        }
      }
      #endregion

      #region CurrentBalance
      hasChanged = GetOriginalFieldValue("CurrentBalance", out thisValue);

      if (!hasChanged) {
        // If field not overriden, use current value
        thisValue = CurrentBalance;
      }
      if (!Object.Equals(thisValue, diskEntity.CurrentBalance)) {
              
        if (hasChanged && !Object.Equals(CurrentBalance, diskEntity.CurrentBalance)) {
          // Local modifications are in conflict - CurrentBalance
          throw new MergePropertyException("AcctDeptRel", "CurrentBalance", 
            CurrentBalance, diskEntity.CurrentBalance);
        }
        else {
          // Always overwrite current because merging is allowed
          CurrentBalance = diskEntity.CurrentBalance;
        }
      }
      #endregion

      #region ForYts
      hasChanged = GetOriginalFieldValue("ForYts", out thisValue);

      if (!hasChanged) {
        // If field not overriden, use current value
        thisValue = ForYts;
      }
      if (!Object.Equals(thisValue, diskEntity.ForYts)) {
              
        if (hasChanged && !Object.Equals(ForYts, diskEntity.ForYts)) {
          // Local modifications are in conflict - ForYts
          throw new MergePropertyException("AcctDeptRel", "ForYts", 
            ForYts, diskEntity.ForYts);
        }
        else {
          // Always overwrite current because merging is allowed
          ForYts = diskEntity.ForYts;
        }
      }
      #endregion

      #region ForYtc
      hasChanged = GetOriginalFieldValue("ForYtc", out thisValue);

      if (!hasChanged) {
        // If field not overriden, use current value
        thisValue = ForYtc;
      }
      if (!Object.Equals(thisValue, diskEntity.ForYtc)) {
              
        if (hasChanged && !Object.Equals(ForYtc, diskEntity.ForYtc)) {
          // Local modifications are in conflict - ForYtc
          throw new MergePropertyException("AcctDeptRel", "ForYtc", 
            ForYtc, diskEntity.ForYtc);
        }
        else {
          // Always overwrite current because merging is allowed
          ForYtc = diskEntity.ForYtc;
        }
      }
      #endregion

      #region StartBalanceLY
      hasChanged = GetOriginalFieldValue("StartBalanceLY", out thisValue);

      if (!hasChanged) {
        // If field not overriden, use current value
        thisValue = StartBalanceLY;
      }
      if (!Object.Equals(thisValue, diskEntity.StartBalanceLY)) {
              
        if (hasChanged && !Object.Equals(StartBalanceLY, diskEntity.StartBalanceLY)) {
          // Local modifications are in conflict - StartBalanceLY
          throw new MergePropertyException("AcctDeptRel", "StartBalanceLY", 
            StartBalanceLY, diskEntity.StartBalanceLY);
        }
        else {
          // Always overwrite current because merging is allowed
          StartBalanceLY = diskEntity.StartBalanceLY;
        }
      }
      #endregion

      #region CurrentBalanceLY
      hasChanged = GetOriginalFieldValue("CurrentBalanceLY", out thisValue);

      if (!hasChanged) {
        // If field not overriden, use current value
        thisValue = CurrentBalanceLY;
      }
      if (!Object.Equals(thisValue, diskEntity.CurrentBalanceLY)) {
              
        if (hasChanged && !Object.Equals(CurrentBalanceLY, diskEntity.CurrentBalanceLY)) {
          // Local modifications are in conflict - CurrentBalanceLY
          throw new MergePropertyException("AcctDeptRel", "CurrentBalanceLY", 
            CurrentBalanceLY, diskEntity.CurrentBalanceLY);
        }
        else {
          // Always overwrite current because merging is allowed
          CurrentBalanceLY = diskEntity.CurrentBalanceLY;
        }
      }
      #endregion

      #region ForYtsLY
      hasChanged = GetOriginalFieldValue("ForYtsLY", out thisValue);

      if (!hasChanged) {
        // If field not overriden, use current value
        thisValue = ForYtsLY;
      }
      if (!Object.Equals(thisValue, diskEntity.ForYtsLY)) {
              
        if (hasChanged && !Object.Equals(ForYtsLY, diskEntity.ForYtsLY)) {
          // Local modifications are in conflict - ForYtsLY
          throw new MergePropertyException("AcctDeptRel", "ForYtsLY", 
            ForYtsLY, diskEntity.ForYtsLY);
        }
        else {
          // Always overwrite current because merging is allowed
          ForYtsLY = diskEntity.ForYtsLY;
        }
      }
      #endregion

      #region ForYtcLY
      hasChanged = GetOriginalFieldValue("ForYtcLY", out thisValue);

      if (!hasChanged) {
        // If field not overriden, use current value
        thisValue = ForYtcLY;
      }
      if (!Object.Equals(thisValue, diskEntity.ForYtcLY)) {
              
        if (hasChanged && !Object.Equals(ForYtcLY, diskEntity.ForYtcLY)) {
          // Local modifications are in conflict - ForYtcLY
          throw new MergePropertyException("AcctDeptRel", "ForYtcLY", 
            ForYtcLY, diskEntity.ForYtcLY);
        }
        else {
          // Always overwrite current because merging is allowed
          ForYtcLY = diskEntity.ForYtcLY;
        }
      }
      #endregion

      #region UsedTY
      hasChanged = GetOriginalFieldValue("UsedTY", out thisValue);

      if (!hasChanged) {
        // If field not overriden, use current value
        thisValue = UsedTY;
      }
      if (!Object.Equals(thisValue, diskEntity.UsedTY)) {
              
        if (hasChanged && !Object.Equals(UsedTY, diskEntity.UsedTY)) {
          // Local modifications are in conflict - UsedTY
          throw new MergePropertyException("AcctDeptRel", "UsedTY", 
            UsedTY, diskEntity.UsedTY);
        }
        else {
          // Always overwrite current because merging is allowed
          UsedTY = diskEntity.UsedTY;
        }
      }
      #endregion

      #region UsedLY
      hasChanged = GetOriginalFieldValue("UsedLY", out thisValue);

      if (!hasChanged) {
        // If field not overriden, use current value
        thisValue = UsedLY;
      }
      if (!Object.Equals(thisValue, diskEntity.UsedLY)) {
              
        if (hasChanged && !Object.Equals(UsedLY, diskEntity.UsedLY)) {
          // Local modifications are in conflict - UsedLY
          throw new MergePropertyException("AcctDeptRel", "UsedLY", 
            UsedLY, diskEntity.UsedLY);
        }
        else {
          // Always overwrite current because merging is allowed
          UsedLY = diskEntity.UsedLY;
        }
      }
      #endregion

      // This runs only after every field merged without conflict. Any exception thrown above skips
      // it, but fields merged before the failing one keep their new values.
      PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    }
    
    /// <summary>
    /// Returns an entity that represents the last committed known values,
    /// by querying the database.  The entity must already exist.  This is
    /// useful in dealing with concurrency.
    /// </summary>
    protected override Entity NewBasedOnCurrent() {

      // A fresh instance is loaded so that local edits on this entity are left untouched.
      // base.Load expects the key to exist.
      AcctDeptRel entity = new AcctDeptRel();  
      entity.LoadByKey(DHO.Key);
      return entity;
    }

    private void LoadByKey(KeyInfoBase keyInfo) {
      base.Load(keyInfo);
    }
    #endregion // Internal methods and properties
  }

  #endregion // AcctDeptRel entity
}
