/*
 * A dated memo entity whose key is its nullable Date, held in a CompNteDHO and persisted through
 * the shared CompNteDLO.Instance. The Date and Memo setters route each real change through
 * PrePropertySet and PostPropertySet so the base entity can track it, Merge reconciles this copy
 * with one read from disk field by field, and the static helpers run table-wide work against
 * ConnectionManager.Instance.GlobalOperation. In those helpers a DatabaseException propagates
 * while a transaction is open; otherwise it goes to DomainExceptionHandler and the method returns
 * its default result.
 */
using System;
using System.Diagnostics;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.KeyInfoWrapper;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
  public class CompNte : SimplyEntity
  {
    #region "Constants"

    /// <summary>
    /// Matches the MaxLength given to ValidateStringLength on Memo; the two values need to stay in
    /// step.
    /// </summary>
    public const int LENGTH_MEMO = 255;

    #endregion
    #region Constructors
    public CompNte()
    	: base()
    {
      // Each of the four constructors sets IgnoreAdded, so every instance carries this merge rule
      // whichever path created it.
      base.MergeRule = TableMergeRule.IgnoreAdded;
    }

    public CompNte(ITracksChanges parent, string parentPropertyName)
    : base(parent, parentPropertyName)
    {
      base.MergeRule = TableMergeRule.IgnoreAdded;
    }

    public CompNte(ITracksChanges parent, string parentPropertyName, CompNteDHO dho)
    : base(parent, parentPropertyName)
    {
      // Installs the holder supplied by the list so the entity reads and writes that row's fields;
      // it happens before the merge rule is set.
      base.SetDHO(dho);
      base.MergeRule = TableMergeRule.IgnoreAdded;
    }

    public CompNte(DateTime? date)
    {
      // Writes the key straight to the holder, bypassing the Date setter, so no change
      // notifications are raised for it.
      MyDHO.Date = date;
      base.MergeRule = TableMergeRule.IgnoreAdded;
    }
    #endregion

    #region DHO and Collections Properties

    protected CompNteDHO MyDHO
    {
      [DebuggerStepThrough()]
      get { return (CompNteDHO)DHO; }
    }

    public KeyInfo<DateTime?> Key
    {
      // The cast expects the holder's key to be a KeyInfo<DateTime?>, the key type every helper in
      // this class builds.
      [DebuggerStepThrough]
      get { return (KeyInfo<DateTime?>)MyDHO.Key; }
    }

    protected override EntityDLO DLO
    {
      get { return CompNteDLO.Instance; }
    }
    #endregion

    #region Properties

    public virtual DateTime? Date
    {
      [DebuggerStepThrough()]
      get
      {
        return MyDHO.Date;
      }

      set
      {
        // Unchanged values, null to null included, raise no notifications.
        if (Date != value)
        {
          PrePropertySet("Date", Date, value);
          try
          {
            MyDHO.Date = value;
          }
          finally
          {
            // PostPropertySet sits in finally, so it follows PrePropertySet even when the
            // assignment throws.
            PostPropertySet("Date", value);
          }
        }
      }
    }

    [ValidateStringLength(MaxLength = 255)]
    public virtual string Memo
    {
      [DebuggerStepThrough()]
      get
      {
        return MyDHO.Memo;
      }

      set
      {
        // Same pattern as Date: skip equal values, notify before, and always notify after in
        // finally.
        if (Memo != value)
        {
          PrePropertySet("Memo", Memo, value);
          try
          {
            MyDHO.Memo = value;
          }
          finally
          {
            PostPropertySet("Memo", value);
          }
        }
      }
    }
    #endregion

    #region Overridden from base

    /// <summary>
    /// These overrides delegate to the shared DLO within the global operation.
    /// </summary>
    public override int LockNextPID()
    {
      return CompNteDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    public override int GetNextPID()
    {
      return CompNteDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    public override bool IsStatusChanged()
    {
      return CompNteDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    }

    public override SimplyEntity CreateInstance()
    {
      return new CompNte();
    }
    #endregion

    #region Load
    protected override EntityDHO CreateDHO()
    {
      return new CompNteDHO();
    }

    public override bool Load()
    {
      // Reloads using the Date already in the holder as the key; PostPropertySet runs only when
      // the load succeeds.
      bool retValue = Load(MyDHO.Date);

      if (retValue)
        PostPropertySet("", null);

      return retValue;
    }

    public bool LoadWithChildren(DateTime? date)
    {
      return LoadWithChildren(new KeyInfo<DateTime?>(date));
    }
   #endregion

    #region Method Overrides
    public override void RejectChanges()
    {
       base.RejectChanges();
    }

    /// <summary>
    /// Once the save is accepted the row is stored under the current date.
    /// </summary>
    public override void AcceptChanges()
    {
       base.AcceptChanges();
       // Runs after base.AcceptChanges, so StoredDate takes the Date value that was just accepted.
       MyDHO.StoredDate = MyDHO.Date;
    }

    protected override void ResetAsAddedInternal()
    {
      base.ResetAsAddedInternal();
      // After the reset to the added state the key date is cleared to null.
      MyDHO.Date = default(DateTime?);
    }

    public override void Merge(Object fromDisk, bool throwIfMergeRequired)
    {
      // Anything that is not a CompNte, null included, fails with the field name "none".
      CompNte dataSource = fromDisk as CompNte;
      if (dataSource == null)
        throw new MergePropertyException("CompNte", "none", this, null);

      bool originalFieldPresentLastSaved;
      object valueLastSaved;

      // The recorded original value is the common base: this entity holds local edits and
      // dataSource holds the stored row.
      originalFieldPresentLastSaved = GetOriginalFieldValue("Date", out valueLastSaved);
      // With no recorded original, the local value is the baseline, so any disk difference simply
      // overwrites it.
      if (!originalFieldPresentLastSaved)
        valueLastSaved = this.Date;
      if (!object.Equals(valueLastSaved, dataSource.Date))
      {
        // A conflict needs a recorded original, a disk value that differs from it and a local
        // value that also differs from disk.
        if (originalFieldPresentLastSaved && !object.Equals(this.Date, dataSource.Date))
          throw new MergePropertyException("CompNte", "Date", this.Date, dataSource.Date);
        else
          this.Date = dataSource.Date;
      }

      originalFieldPresentLastSaved = GetOriginalFieldValue("Memo", out valueLastSaved);
      if (!originalFieldPresentLastSaved)
        valueLastSaved = this.Memo;
      if (!object.Equals(valueLastSaved, dataSource.Memo))
      {
        // Example: original "a", local "b", disk "c" throws; local still "a" with disk "c" takes
        // "c"; local "c" with disk "c" changes nothing, since the setter ignores equal values.
        if (originalFieldPresentLastSaved && !object.Equals(this.Memo, dataSource.Memo))
          throw new MergePropertyException("CompNte", "Memo", this.Memo, dataSource.Memo);
        else
          this.Memo = dataSource.Memo;
      }
	
      // throwIfMergeRequired is forwarded to PerformSpecialMerging, which runs after both fields
      // are merged.
      PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    }

    protected override Entity NewBasedOnCurrent()
    {
      CompNte result = new CompNte();
      // The fresh instance is loaded from the key of this entity's current holder through the
      // private LoadByKey wrapper.
      result.LoadByKey(DHO.Key);
      return result;
    }

    private void LoadByKey(KeyInfoBase keyInfo)
    {
      base.Load(keyInfo);
    }
    #endregion

    #region Static Methods
    //----------------------------------------------------------------------
    public static int DeleteAll()
    {
      // Stays 0 when a DatabaseException is handled, which looks the same to the caller as
      // deleting nothing.
      int retValue = 0;
      try
      {
        retValue = CompNteDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException de)
      {
        // Inside a transaction the exception reaches the caller unchanged; outside one it goes to
        // DomainExceptionHandler and the default result is returned.
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        DomainExceptionHandler.HandleException(de);
      }
      return retValue;
    }
    //----------------------------------------------------------------------
    public static long CountAll()
    {
      // Remains 0 if the count fails outside a transaction.
      long count = 0;
      try
      {
        count = CompNteDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException de)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        DomainExceptionHandler.HandleException(de);
      }
      return count;
    }
    //----------------------------------------------------------------------
    public static bool DoesAnyExist()
    {
      bool found = false;
      try
      {
        found = CompNteDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException de)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        DomainExceptionHandler.HandleException(de);
      }
      return found;
    }
    //----------------------------------------------------------------------
    public static void Delete(DateTime? date)
    {
      try
      {
        // Deletes one row by wrapping the date in a one-element key array; a null date becomes a
        // null key value.
        CompNteDLO.Instance.DeleteKeys
          (
            new  KeyInfoBase[]
            {
              new KeyInfo<DateTime?>(date)
            },
            ConnectionManager.Instance.GlobalOperation
          );
      }
      catch (DatabaseException de)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        DomainExceptionHandler.HandleException(de);
      }
    }


    public bool Load(DateTime? date)
    {
      // Uses TryLoad's bool result, and PostPropertySet runs only when it is true.
      bool retValue = TryLoad(new KeyInfo<DateTime?>(date));

      if (retValue)
        PostPropertySet("", null);

      return retValue;
    }
    //----------------------------------------------------------------------
    public void LoadExists(DateTime? date)
    {
      // Calls base.Load without checking a result, and PostPropertySet follows whenever that call
      // returns.
      base.Load(new KeyInfo<DateTime?>(date));
      PostPropertySet("", null);
    }
    //----------------------------------------------------------------------
    public static bool DoesExist(DateTime? date)
    {
      bool retValue = false;
      try
      {
        // Returns false both when no row matches and when a DatabaseException is handled outside a
        // transaction.
        retValue = CompNte.DoesEntityExist(new KeyInfo<DateTime?>(date),
          CompNteDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException de)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        DomainExceptionHandler.HandleException(de);
      }
      return retValue;
    }
    //----------------------------------------------------------------------
    public static void Delete(EntityFilter filter)
    {
      try
      {
        // Deletes every row the filter selects, with the same transaction-dependent error handling
        // as the other helpers.
        CompNteDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException de)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        DomainExceptionHandler.HandleException(de);
      }
    }
    #endregion

    #region Events
    public static event SavedEventHandler CompNteSaved
    {
      // Handlers are stored through the base class's static helpers under typeof(CompNte), not in
      // a field on this class.
      add { AddStaticSavedEventHandler(value, typeof(CompNte)); }
      remove { RemoveStaticSavedEventHandler(value, typeof(CompNte)); }
    }

    public static event DeletedEventHandler CompNteDeleted
    {
      add { AddStaticDeletedEventHandler(value, typeof(CompNte)); }
      remove { RemoveStaticDeletedEventHandler(value, typeof(CompNte)); }
    }
    #endregion

    #region Other Customizable Properties, Methods, and Events
    #endregion

  }

}
