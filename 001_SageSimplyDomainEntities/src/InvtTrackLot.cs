using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  /// Domain Entity class for InvtTrackLot business objects.
  /// </summary>
  public class InvtTrackLot : SimplyEntity
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    public InvtTrackLot()
    {
      // set the default MergeRule to Current - original values can run out of sync
      this.MergeRule = TableMergeRule.Current;
    }

    /// <summary>
    /// Constructor with parent.
    /// </summary>
    /// <param name="parent">Parent object.</param>
    /// <param name="parentPropertyName">Name of parent's property pointing to this object.</param>
    public InvtTrackLot(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName)
      : base(parent, parentPropertyName)
    {
      // set the default MergeRule to Current - original values can run out of sync
      this.MergeRule = TableMergeRule.Current;
    }

    /// <summary>
    /// Constructor with parent and dho.
    /// </summary>
    /// <param name="parent">Parent object.</param>
    /// <param name="parentPropertyName">Name of parent's property pointing to this object.</param>
    /// <param name="dho">DHO to use for the entity's data.</param>
    public InvtTrackLot(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, InvtTrackLotDHO dho)
      : base(parent, parentPropertyName)
    {
      // The supplied DHO replaces the one the base would create, and must be set before the merge
      // rule so the entity is wired to the caller's data.
      base.SetDHO(dho);

      // set the default MergeRule to Current - original values can run out of sync
      this.MergeRule = TableMergeRule.Current;
    }

    /// <summary>
    /// Constructor with initial data values.
    /// </summary>
    public InvtTrackLot(int iTRecId, short lineNum, int lotId)
    {
      // Writes straight to the DHO, so no PrePropertySet or PostPropertySet runs for these initial
      // values.
      this.MyDHO.ITRecId = iTRecId;
      this.MyDHO.LineNum = lineNum;
      this.MyDHO.LotId = lotId;

      // set the default MergeRule to Current - original values can run out of sync
      this.MergeRule = TableMergeRule.Current;
    }

    /// <summary>
    /// Typesafe property that returns the business object's dho member.
    /// </summary>
    protected InvtTrackLotDHO MyDHO
    {
      [DebuggerStepThrough]
      get { return (InvtTrackLotDHO)this.DHO; }
    }

    /// <summary>
    /// Typesafe property that returns the business object's key item.
    /// </summary>
    public KeyInfo<Simply.DataAccess.KeyInfoWrapper.ITRLotKey> Key
    {
      [DebuggerStepThrough]
      get { return (KeyInfo<Simply.DataAccess.KeyInfoWrapper.ITRLotKey>)this.MyDHO.Key; }
    }

    /// <summary>
    /// Returns the DataLayerObject for this entity.
    /// </summary>
    protected override EntityDLO DLO
    {
      get { return InvtTrackLotDLO.Instance; }
    }

    /// <summary>
    /// Property for the ITRecId column.
    /// </summary>
    /// <remarks>
    /// This is a <see cref="Sage.DALRONO.ACS.Framework.DataAccess.Sequence.WhenAdded">WhenAdded</see> sequence column.
    /// </remarks>
    public virtual int ITRecId
    {
      [DebuggerStepThrough]
      get { return this.MyDHO.ITRecId; }
      set
      {
        // Assigning an equal value is a no-op, so no change tracking or notification happens for
        // it.
        if (this.ITRecId != value)
        {
          this.PrePropertySet("ITRecId", this.ITRecId, value);
          // PostPropertySet runs in finally so the notification pairing with PrePropertySet still
          // completes if the DHO assignment throws.
          try { this.MyDHO.ITRecId = value; }
          finally { this.PostPropertySet("ITRecId", value); }
        }
      }
    }

    /// <summary>
    /// Property for the LineNum column.
    /// </summary>
    /// <remarks>
    /// This is a <see cref="Sage.DALRONO.ACS.Framework.DataAccess.Sequence.WhenAdded">WhenAdded</see> sequence column.
    /// </remarks>
    public virtual short LineNum
    {
      [DebuggerStepThrough]
      get { return this.MyDHO.LineNum; }
      set
      {
        if (this.LineNum != value)
        {
          this.PrePropertySet("LineNum", this.LineNum, value);
          try { this.MyDHO.LineNum = value; }
          finally { this.PostPropertySet("LineNum", value); }
        }
      }
    }

    /// <summary>
    /// Property for the LotId column.
    /// </summary>
    /// <remarks>
    /// This is a <see cref="Sage.DALRONO.ACS.Framework.DataAccess.Sequence.Manual">Manual</see> sequence column.
    /// </remarks>
    public virtual int LotId
    {
      [DebuggerStepThrough]
      get { return this.MyDHO.LotId; }
      set
      {
        if (this.LotId != value)
        {
          this.PrePropertySet("LotId", this.LotId, value);
          try { this.MyDHO.LotId = value; }
          finally { this.PostPropertySet("LotId", value); }
        }
      }
    }

    /// <summary>
    /// Property for the Qty column.
    /// </summary>
    public virtual double Qty
    {
      [DebuggerStepThrough]
      get { return this.MyDHO.Qty; }
      set
      {
        if (this.Qty != value)
        {
          this.PrePropertySet("Qty", this.Qty, value);
          try { this.MyDHO.Qty = value; }
          finally { this.PostPropertySet("Qty", value); }
        }
      }
    }

    /// <summary>
    /// Locks the entity PID.
    /// </summary>
    public override int LockNextPID()
    {
      return InvtTrackLotDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Gets the entity's next pid.
    /// </summary>
    public override int GetNextPID()
    {
      return InvtTrackLotDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Determines whether this property's changed or not.
    /// </summary>
    public override bool IsStatusChanged()
    {
      return InvtTrackLotDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Creates an new instance of this type containing a new DHO. Use this method if you do not
    /// know the exact type of the entity, but you need to have a new instance of it.
    /// </summary>
    /// <returns>A new SimplyEntity instance (new DHO included).</returns>
    public override SimplyEntity CreateInstance()
    {
      return new InvtTrackLot();
    }

    /// <summary>
    /// Creates a DHO instance for this entity.
    /// </summary>
    /// <returns>A DHO instance.</returns>
    protected override EntityDHO CreateDHO()
    {
      return new InvtTrackLotDHO();
    }

    /// <summary>
    /// Loads the entity.
    /// </summary>
    /// <returns>true if the entity was successfully loaded</returns>
    public override bool Load()
    {
      // Reloads using the key values already held in the DHO, so the key properties must be set
      // before calling.
      bool success = this.Load(MyDHO.ITRecId, MyDHO.LineNum, MyDHO.LotId);
      if (success)
      {
        // The empty property name with a null value is passed after a successful load only; a
        // failed load leaves listeners unnotified.
        this.PostPropertySet(string.Empty, null);
      }
      return success;
    }

    /// <summary>
    /// Loads the entity and its children.
    /// </summary>
    public bool LoadWithChildren(int iTRecId, short lineNum, int lotId)
    {
      return this.LoadWithChildren(new KeyInfo<Simply.DataAccess.KeyInfoWrapper.ITRLotKey>(new Simply.DataAccess.KeyInfoWrapper.ITRLotKey(iTRecId, lineNum, lotId)));
    }

    /// <summary>
    /// Rolls the entity back to its original state and discards any pending updates/deletes.
    /// </summary>
    public override void RejectChanges()
    {			
      base.RejectChanges();
    }

    /// <summary>
    /// Resets the entity values.
    /// </summary>
    protected override void ResetAsAddedInternal()
    {
      base.ResetAsAddedInternal();
      // Zeroing the three key columns lets the record be saved again as new, with ITRecId and
      // LineNum assigned when added and LotId needing to be set by hand.
      MyDHO.ITRecId = 0;
      MyDHO.LineNum = 0;
      MyDHO.LotId = 0;
    }

    /// <summary>
    /// Merge changes from disk.
    /// </summary>
    /// <param name="fromDisk">The entity from disk.</param>
    /// <param name="throwIfMergeRequired">true to throw if merge required</param>
    public override void Merge(object fromDisk, bool throwIfMergeRequired)
    {
      // A null or wrongly typed argument cannot be merged field by field, so it is reported as a
      // merge failure on the whole entity rather than silently ignored.
      InvtTrackLot other = fromDisk as InvtTrackLot;
      if (null == other) throw new MergePropertyException("InvtTrackLot", "none", this, null);

      bool hasOriginalVal;
      object originalVal;

      // Each field follows the same rule: with no recorded original, the current value stands in
      // for it; a disk value that differs from the original is taken unless a recorded original
      // exists and the local value was also changed to something else, in which case the conflict
      // throws.
      hasOriginalVal = this.GetOriginalFieldValue("ITRecId", out originalVal);
      if (!hasOriginalVal)
        originalVal = this.ITRecId;
      // Worked case for one field: original 5, local 5, disk 7 takes 7; original 5, local 6, disk
      // 7 throws; original 5, local 6, disk 6 keeps 6 without throwing.
      if (!object.Equals(originalVal, other.ITRecId))
      {
        if (hasOriginalVal && (!object.Equals(this.ITRecId, originalVal)) && (!object.Equals(this.ITRecId, other.ITRecId)))
          throw new MergePropertyException("InvtTrackLot", "ITRecId", this.ITRecId, other.ITRecId);
        this.ITRecId = other.ITRecId;
      }

      hasOriginalVal = this.GetOriginalFieldValue("LineNum", out originalVal);
      if (!hasOriginalVal)
        originalVal = this.LineNum;
      if (!object.Equals(originalVal, other.LineNum))
      {
        if (hasOriginalVal && (!object.Equals(this.LineNum, originalVal)) && (!object.Equals(this.LineNum, other.LineNum)))
          throw new MergePropertyException("InvtTrackLot", "LineNum", this.LineNum, other.LineNum);
        this.LineNum = other.LineNum;
      }

      hasOriginalVal = this.GetOriginalFieldValue("LotId", out originalVal);
      if (!hasOriginalVal)
        originalVal = this.LotId;
      if (!object.Equals(originalVal, other.LotId))
      {
        if (hasOriginalVal && (!object.Equals(this.LotId, originalVal)) && (!object.Equals(this.LotId, other.LotId)))
          throw new MergePropertyException("InvtTrackLot", "LotId", this.LotId, other.LotId);
        this.LotId = other.LotId;
      }

      // Qty is a double compared with object.Equals, so the comparison is exact and any difference
      // in the last bit counts as a change.
      hasOriginalVal = this.GetOriginalFieldValue("Qty", out originalVal);
      if (!hasOriginalVal)
        originalVal = this.Qty;
      if (!object.Equals(originalVal, other.Qty))
      {
        if (hasOriginalVal && (!object.Equals(this.Qty, originalVal)) && (!object.Equals(this.Qty, other.Qty)))
          throw new MergePropertyException("InvtTrackLot", "Qty", this.Qty, other.Qty);
        this.Qty = other.Qty;
      }

      // Runs only after every column merged without a conflict; an exception on any field above
      // skips it.
      PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    }

    /// <summary>
    /// Creates a new object based on the current one. Private. If you use it, the other object 
    /// might not be synchronized with the current after you do updates in it.
    /// </summary>
    /// <returns>The new entity</returns>
    protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
    {
      // The copy is loaded fresh from the database by the same key, so it holds stored values, not
      // this entity's unsaved edits.
      InvtTrackLot newEntity = new InvtTrackLot();
      newEntity.LoadByKey(this.DHO.Key);
      return newEntity;
    }

    /// <summary>
    /// Loads the entity by its key.
    /// </summary>
    /// <param name="keyInfo">The key info containing the key.</param>
    private void LoadByKey(KeyInfoBase keyInfo)
    {
      base.Load(keyInfo);
    }

    /// <summary>
    /// Deletes all of the records in the database.
    /// </summary>
    /// <returns>Number of records deleted.</returns>
    public static int DeleteAll()
    {
      int recordsDeleted = 0;
      try
      {
        // Inside a transaction the database error is rethrown so the caller can roll back; outside
        // one it is handled here and the method returns 0.
        recordsDeleted = InvtTrackLotDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException ex)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
        DomainExceptionHandler.HandleException(ex);
      }
      return recordsDeleted;
    }

    /// <summary>
    /// Counts all instances of this type of object in the database.
    /// </summary>
    /// <returns>The total number.</returns>
    public static long CountAll()
    {
      long totalCount = 0;
      try
      {
        // Returns 0 when a database error is handled outside a transaction, which cannot be told
        // apart from an empty table.
        totalCount = InvtTrackLotDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException ex)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
        DomainExceptionHandler.HandleException(ex);
      }
      return totalCount;
    }

    /// <summary>
    /// Determines whether any records exist for this entity.
    /// </summary>
    /// <returns>true if any records exist for this type</returns>
    public static bool DoesAnyExist()
    {
      bool doesExist = false;
      try
      {
        // Returns false when a database error is handled outside a transaction.
        doesExist = InvtTrackLotDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException ex)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
        DomainExceptionHandler.HandleException(ex);
      }
      return doesExist;
    }

    /// <summary>
    /// Delete an entity.
    /// </summary>
    /// <param name="iTRecId">Primary key ITRecId</param>
    /// <param name="lineNum">Primary key LineNum</param>
    /// <param name="lotId">Primary key LotId</param>
    public static void Delete(int iTRecId, short lineNum, int lotId)
    {
      try
      {
        // Deletes by key without loading the entity first; a key with no row still goes through
        // the same path.
        InvtTrackLotDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<Simply.DataAccess.KeyInfoWrapper.ITRLotKey>(new Simply.DataAccess.KeyInfoWrapper.ITRLotKey(iTRecId, lineNum, lotId)) }, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException ex)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
        DomainExceptionHandler.HandleException(ex);
      }
    }

    /// <summary>
    /// Attempt to load the entity.
    /// </summary>
    /// <param name="iTRecId">Primary key ITRecId</param>
    /// <param name="lineNum">Primary key LineNum</param>
    /// <param name="lotId">Primary key LotId</param>
    public bool Load(int iTRecId, short lineNum, int lotId)
    {
      // TryLoad reports a missing row as false rather than throwing.
      bool success = TryLoad(new KeyInfo<Simply.DataAccess.KeyInfoWrapper.ITRLotKey>(new Simply.DataAccess.KeyInfoWrapper.ITRLotKey(iTRecId, lineNum, lotId)));
      if (success)
      {
        this.PostPropertySet(string.Empty, null);
      }
      return success;
    }

    /// <summary>
    /// Load an entity that is known to exist.
    /// </summary>
    /// <param name="iTRecId">Primary key ITRecId</param>
    /// <param name="lineNum">Primary key LineNum</param>
    /// <param name="lotId">Primary key LotId</param>
    public void LoadExists(int iTRecId, short lineNum, int lotId)
    {
      // Unlike Load, this uses the base load that expects the row to exist; the notification below
      // is always raised when the load returns.
      base.Load(new KeyInfo<Simply.DataAccess.KeyInfoWrapper.ITRLotKey>(new Simply.DataAccess.KeyInfoWrapper.ITRLotKey(iTRecId, lineNum, lotId)));

      this.PostPropertySet(String.Empty, null);
    }

    /// <summary>
    /// Checks if an entity exists.
    /// </summary>
    /// <param name="iTRecId">Primary key ITRecId</param>
    /// <param name="lineNum">Primary key LineNum</param>
    /// <param name="lotId">Primary key LotId</param>
    /// <returns>true if the entity exists, false otherwise</returns>
    public static bool DoesExist(int iTRecId, short lineNum, int lotId)
    {
      bool doesExist = false;
      try
      {
        // Returns false both when the row is absent and when a database error is handled outside a
        // transaction.
        doesExist = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(new KeyInfo<Simply.DataAccess.KeyInfoWrapper.ITRLotKey>(new Simply.DataAccess.KeyInfoWrapper.ITRLotKey(iTRecId, lineNum, lotId)), InvtTrackLotDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException ex)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
        DomainExceptionHandler.HandleException(ex);
      }
      return doesExist;
    }

    /// <summary>
    /// Deletes entities based on a filter.
    /// </summary>
    ///<param name="filter">The filter that specifies what entities to delete.</param>
    public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
    {
      try
      {
        // Same error rule as the other static operations: rethrown inside a transaction, handled
        // outside.
        InvtTrackLotDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException ex)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
        DomainExceptionHandler.HandleException(ex);
      }
    }

    #region Event code

    /// <summary>
    /// Raised when the <see cref="InvtTrackLot"/> entity is saved.
    /// </summary>
    public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler InvtTrackLotSaved
    {
      // Handlers are kept against the type rather than an instance, so one subscription hears
      // saves of every InvtTrackLot and stays registered until removed.
      add { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticSavedEventHandler(value, typeof(InvtTrackLot)); }
      remove { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticSavedEventHandler(value, typeof(InvtTrackLot)); }
    }

    /// <summary>
    /// Raised when the <see cref="InvtTrackLot"/> entity is deleted.
    /// </summary>
    public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler InvtTrackLotDeleted
    {
      add { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticDeletedEventHandler(value, typeof(InvtTrackLot)); }
      remove { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticDeletedEventHandler(value, typeof(InvtTrackLot)); }
    }

    #endregion Event code
  }
}
