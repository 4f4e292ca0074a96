using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  /// This object wraps access to a CUSMEMO record.
  /// </summary>
  public class CusMemo : SimplyEntity
  {
    /// <summary>
    /// This is a constant representing the length of the Memo property.
    /// </summary>
    public const int LENGTH_MEMO = 255;

    #region CONSTRUCTORS

    /// <summary>
    /// This is the default constructor.
    /// </summary>
    public CusMemo()
    {
      // Every constructor sets the INSERT merge rule, so however the entity is built it merges the
      // same way.
      this.MergeRule = TableMergeRule.INSERT;
    }

    /// <summary>
    /// This is the overloaded constructor.
    /// </summary>
    public CusMemo(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
    {
      this.MergeRule = TableMergeRule.INSERT;
    }

    /// <summary>
    /// This constructor wraps an existing DHO object.
    /// </summary>
    public CusMemo(ITracksChanges parent, string parentPropertyName, CusMemoDHO dho) : base(parent, parentPropertyName)
    {
      // The DHO is attached before the merge rule is set, so the rule applies to the wrapped
      // record rather than to a fresh one.
      this.SetDHO(dho);
      this.MergeRule = TableMergeRule.INSERT;
    }

    /// <summary>
    /// This constructor sets the key value of the object.
    /// </summary>
    public CusMemo(int cusId)
    {
      // CusId is both the link to the customer and this record's key, so a customer has at most
      // one memo row.
      this.MyDHO.CusId = cusId;
      this.MergeRule = TableMergeRule.INSERT;
    }
    #endregion

    #region DHO ACCESSORS

    /// <summary>
    /// This is the strongly-typed version of the DHO.
    /// </summary>
    protected CusMemoDHO MyDHO
    {
      [DebuggerStepThrough]
      get {return (CusMemoDHO) this.DHO;}
    }

    /// <summary>
    /// Returns the KeyInfo object that identifies this entity.
    /// </summary>
    public KeyInfo<int> Key
    {
      [DebuggerStepThrough]
      get { return (KeyInfo<int>) this.MyDHO.Key; }
    }
    
    /// <summary>
    /// Returns the DLO for this business object.
    /// </summary>
    protected override EntityDLO DLO => CusMemoDLO.Instance;

    #region ELEMENT: CusId

    /// <summary>
    ///A relationship to CUSTOMER.
    ///Required property.
    /// </summary>
    public virtual int CusId
    {
      [DebuggerStepThrough]
      get { return this.MyDHO.CusId; }
      set
      {
        // The comparison skips the pre/post notifications when the value is unchanged, so
        // assigning the same CusId records no change.
        if(this.CusId != value)
        {
          this.PrePropertySet("CusId", this.CusId, value);
          try
          {
            this.MyDHO.CusId = value;
          }
          finally
          {
            // PostPropertySet runs in finally so the change notification that PrePropertySet
            // started is always closed, even if the DHO write throws.
            this.PostPropertySet("CusId", value);
          }
        }
      }
    }

    #endregion

    #region ELEMENT: Memo

    /// <summary>
    ///CUSTOMER MEMO TEXT
    ///Allowed length is 0 to 255 characters.
    /// </summary>
    [ValidateStringLength(MaxLength = LENGTH_MEMO)]
    public virtual string Memo
    {
      [DebuggerStepThrough]
      get { return this.MyDHO.Memo; }
      set
      {
        // String inequality here is by value, so assigning equal text, or null over null, raises
        // no change notification.
        if(this.Memo != value)
        {
          this.PrePropertySet("Memo", this.Memo, value);
          try
          {
            this.MyDHO.Memo = value;
          }
          finally
          {
            this.PostPropertySet("Memo", value);
          }
        }
      }
    }

    #endregion

    #region ELEMENT: DateToDo

    /// <summary>
    ///The date action is to be taken.
    /// </summary>
    public virtual DateTime? DateToDo
    {
      [DebuggerStepThrough]
      get { return this.MyDHO.DateToDo; }
      set
      {
        // Nullable comparison: null to null is equal, and null against any date counts as a
        // change.
        if (this.DateToDo != value)
        {
          this.PrePropertySet("DateToDo", this.DateToDo, value);
          try
          {
            this.MyDHO.DateToDo = value;
          }
          finally
          {
            this.PostPropertySet("DateToDo", value);
          }
        }
      }
    }

    #endregion

    #endregion

    #region CORE COMPARISONS

    /// <summary>
    /// Locks and returns the next PID.
    /// </summary>
    public override int LockNextPID()
    {
      return ((SimplyDLO)this.DLO).LockNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Returns the next PID.
    /// </summary>
    public override int GetNextPID()
    {
      return ((SimplyDLO)this.DLO).GetNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Checks whether the status of the table has changed.
    /// </summary>
    public override bool IsStatusChanged()
    {
      return ((SimplyDLO)this.DLO).IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    }
    #endregion

    #region BASE CLASS OVERRIDES

    /// <summary>
    /// This is used when creating a new object in the list methods (i.e.: searches, blank rows, etc.)
    /// </summary>
    public override SimplyEntity CreateInstance()
    {
      return new CusMemo();
    }

    /// <summary>
    /// This method creates the DHO object.
    /// </summary>
    protected override EntityDHO CreateDHO()
    {
      return new CusMemoDHO();
    }

    /// <summary>
    /// This method will load the Entity from the database using its current key value.
    /// </summary>
    /// <returns>True if the Entity was loaded, False otherwise</returns>
    public override bool Load()
    {
      bool retVal = this.Load(this.MyDHO.CusId);
      // The empty property name with a null value raises one notification for the whole entity
      // after a successful load, so bound views refresh every field.
      if (retVal == true) this.PostPropertySet("", null);
      return(retVal);
    }

    /// <summary>
    /// This method loads the entity along with it's children for one to many relationships.
    /// </summary>
    public bool LoadWithChildren(int cusId)
    {
      return this.LoadWithChildren(new KeyInfo<int>(cusId));
    }

    /// <summary>
    /// Rejects all the pending changes.
    /// </summary>
    public override void RejectChanges()
    {
      base.RejectChanges();
    }

    /// <summary>
    /// Puts an object in the "as added" state.
    /// </summary>
    protected override void ResetAsAddedInternal()
    {
      base.ResetAsAddedInternal();
      // A record reset to "as added" loses its key, so it has to be given a CusId again before it
      // is saved.
      this.MyDHO.CusId = 0;
    }

    /// <summary>
    /// This is the merge interface.
    /// </summary>
    public override void Merge(object fromDisk, bool throwIfMergeRequired)
    {
      CusMemo diskObject = fromDisk as CusMemo;
      if(diskObject == null)
      {
        throw new MergePropertyException("CusMemo", "none", this, null);
      }

      // Each field below follows the same three-way merge. If the disk value matches the value
      // this object started with, the local edit is kept. If only disk changed, the disk value is
      // taken. If both changed to different values, MergePropertyException is thrown, but only
      // when an original value was recorded.
      bool originalValid;
      object originalValue;

      // CusId
      originalValid = GetOriginalFieldValue("CusId", out originalValue);
      // With no recorded original, the current value stands in for it. A differing disk value is
      // then always copied over without a conflict check.
      if(!originalValid)
      {
        originalValue = this.CusId;
      }
      if(!Object.Equals(originalValue, diskObject.CusId))
      {
        // Example: original "A", local "B", disk "C" throws an exception; original "A", local "A",
        // disk "C" takes "C"; original "A", local "C", disk "C" copies the same value again.
        if(originalValid && !Object.Equals(originalValue, this.CusId) && !Object.Equals(this.CusId, diskObject.CusId))
        {
          throw new MergePropertyException("CusMemo", "CusId", this.CusId, diskObject.CusId);
        }
        this.CusId = diskObject.CusId;
      }

      // Memo
      originalValid = GetOriginalFieldValue("Memo", out originalValue);
      if(!originalValid)
      {
        originalValue = this.Memo;
      }
      if(!Object.Equals(originalValue, diskObject.Memo))
      {
        if(originalValid && !Object.Equals(originalValue, this.Memo) && !Object.Equals(this.Memo, diskObject.Memo))
        {
          throw new MergePropertyException("CusMemo", "Memo", this.Memo, diskObject.Memo);
        }
        this.Memo = diskObject.Memo;
      }

      // DateToDo
      originalValid = GetOriginalFieldValue("DateToDo", out originalValue);
      if(!originalValid)
      {
        originalValue = this.DateToDo;
      }
      if(!Object.Equals(originalValue, diskObject.DateToDo))
      {
        if(originalValid && !Object.Equals(originalValue, this.DateToDo) && !Object.Equals(this.DateToDo, diskObject.DateToDo))
        {
          throw new MergePropertyException("CusMemo", "DateToDo", this.DateToDo, diskObject.DateToDo);
        }
        this.DateToDo = diskObject.DateToDo;
      }

      // Runs after the field-level merge, so any extra merging sees fields that were already
      // reconciled.
      this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    }
    #endregion

    #region NewBasedOnCurrent

    /// <summary>
    /// This is used by the merge processing to get a new object based on the
    /// current key of the "this" object.
    /// </summary>
    protected override Entity NewBasedOnCurrent()
    {
      CusMemo retVal = new CusMemo();
      // Loads by the key held in this object's DHO, so the disk copy used for merging is the same
      // record.
      retVal.LoadByKey(this.DHO.Key);
      return (retVal);
    }
    #endregion

    #region LoadByKey

    /// <summary>
    /// Loads the entity using the passed in key object.  Required by library for merge to work.
    /// </summary>
    private void LoadByKey(KeyInfoBase keyInfo)
    {
      base.Load(keyInfo);
    }
    #endregion

    #region STATIC OPERATIONS

    /// <summary>
    /// This method deletes all the CusMemo records from the database directly.
    /// For safety alwyas call IsStatusChanged before calling this method if
    /// appropriate in the context.
    /// </summary>
    public static int DeleteAll()
    {
      // Declare the oject that is to be returned.
      var retVal = 0;

      // Process
      try
      {
        // When a transaction is active the exception is rethrown so the caller can roll back;
        // otherwise it is handled and 0 is returned.
        retVal = CusMemoDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException ex)
      {
        // Conditionally allow the exception to continue on - if not in a context
        // to support it.
        if(SimplySystem.Instance.TransactionManager.InTransaction) throw;

        // Handle as per the standard handling rules.
        DomainExceptionHandler.HandleException(ex);    
      }

      // Return
      return retVal;
    }

    /// <summary>
    /// This method counts all the CusMemo records from the database directly.
    /// </summary>
    public static long CountAll()
    {
      // Declare the oject that is to be returned.
      var retVal = (long) 0;

      // Process
      try
      {
        // On a handled database error this returns 0, so a failure cannot be told apart from an
        // empty table by the result alone.
        retVal = CusMemoDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException ex)
      {
        // Conditionally allow the exception to continue on - if not in a context
        // to support it.
        if(SimplySystem.Instance.TransactionManager.InTransaction) throw;

        // Handle as per the standard handling rules.
        DomainExceptionHandler.HandleException(ex);    
      }

      // Return
      return retVal;
    }

    /// <summary>
    /// This method checks to see if any rows exists in the database.
    /// </summary>
    public static bool DoesAnyExist()
    {
      // Declare the oject that is to be returned.
      var retVal = false;

      // Process
      try
      {
        // On a handled database error this returns false, just as if no rows existed.
        retVal = CusMemoDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException ex)
      {
        // Conditionally allow the exception to continue on - if not in a context
        // to support it.
        if(SimplySystem.Instance.TransactionManager.InTransaction) throw;

        // Handle as per the standard handling rules.
        DomainExceptionHandler.HandleException(ex);    
      }

      // Return
      return retVal;
    }
    /// <summary>
    /// This method is used to remove a CusMemo permanently from the persistent store.
    /// </summary>
    /// <param name="cusId">CusId</param>
    public static void Delete(int cusId)
    {
      try
      {
        // A single key is wrapped in an array because DeleteKeys takes a batch of keys.
        CusMemoDLO.Instance.DeleteKeys(new KeyInfoBase []{new KeyInfo<int>(cusId)}, ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException ex)
      {
        // Conditionally allow the exception to continue on - if not in a context
        // to support it.
        if(SimplySystem.Instance.TransactionManager.InTransaction) throw;

        // Handle as per the standard handling rules.
        DomainExceptionHandler.HandleException(ex);    
      }
    }

    /// <summary>
    /// This method tries to load a CusMemo object with particular key property values. If the CusMemo does not
    /// exist, an exception is not thrown. Instead the Loaded property is set to false.
    /// </summary>
    /// <param name="cusId">CusId</param>
    /// <returns>True if the object was loaded, false otherwise</returns>
    public bool Load(int cusId)
    {
      // TryLoad reports a missing row as false rather than an exception, and the whole-entity
      // notification fires only on success.
      var retVal = this.TryLoad(new KeyInfo<int>(cusId));
      if(retVal == true) this.PostPropertySet("", null);
      return retVal;
    }

    /// <summary>
    /// This method loads a CusMemo object with particular key property values. 
    /// </summary>
    /// <param name="cusId">CusId</param>
    public void LoadExists(int cusId)
    {
      // Unlike Load(int), this expects the row to exist and uses base.Load instead of TryLoad.
      base.Load(new KeyInfo<int>(cusId));
      this.PostPropertySet("", null);
    }

    /// <summary>
    /// This method tests to see whether a CusMemo object exists with the passed in property values.
    /// </summary>
    /// <param name="cusId">CusId</param>
    /// <returns>True if the object exists, false otherwise</returns>
    public static bool DoesExist(int cusId)
    {
      var retVal = false;
      try
      {
        // On a handled database error outside a transaction, the result stays false, the same as
        // "does not exist".
        retVal = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(new KeyInfo<int>(cusId), CusMemoDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException ex)
      {
        // Conditionally allow the exception to continue on - if not in a context
        // to support it.
        if(SimplySystem.Instance.TransactionManager.InTransaction) throw;

        // Handle as per the standard handling rules.
        DomainExceptionHandler.HandleException(ex);    
      }
      return retVal;
    }
    /// <summary>
    /// This method is used to remove a set of CusMemo records permanently from the persistent store.
    /// WARNING: Uses can be dangerous has the possibility to remove all or most records.
    /// </summary>
    /// <param name="filter">An entity filter instance that controls the deletion.</param>
    public static void Delete(EntityFilter filter)
    {
      try
      {
        // The filter alone decides what is deleted, so a filter with no conditions can remove
        // every memo.
        CusMemoDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException ex)
      {
        // Conditionally allow the exception to continue on - if not in a context
        // to support it.
        if(SimplySystem.Instance.TransactionManager.InTransaction) throw;

        // Handle as per the standard handling rules.
        DomainExceptionHandler.HandleException(ex);    
      }
    }
    #endregion

    #region EVENTS

    /// <summary>
    /// This event is raised when ANY CusMemo object is saved.
    /// </summary>
    public static event SavedEventHandler CusMemoSaved
    {
      // Handlers are registered against the CusMemo type rather than an instance, so they fire for
      // saves of every CusMemo.
      add { Entity.AddStaticSavedEventHandler(value, typeof(CusMemo)); }
      remove { Entity.RemoveStaticSavedEventHandler(value, typeof(CusMemo)); }
    }

    /// <summary>
    /// This event is raised when ANY CusMemo object is deleted.
    /// </summary>
    public static event DeletedEventHandler CusMemoDeleted
    {
      add { Entity.AddStaticDeletedEventHandler(value, typeof(CusMemo)); }
      remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(CusMemo)); }
    }
    #endregion

  }
}
