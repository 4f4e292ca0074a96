using System;
using System.Diagnostics;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  /// CustTransDetail Business Entity class
  /// </summary>
  public class CustTransDetail : Sage.Simply.Domain.Entities.APARTransDetail
  {
    #region Constants

    // when changing lengths below, please update constant in EntityDHO
    /// <summary>
    /// Maximum length of the Source field
    /// </summary>
    public const int LENGTH_SOURCE = 20;

    #endregion

    #region Constructors

    /// <summary>
    /// Constructs an empty instance of this business entity class.
    /// </summary>
    public CustTransDetail() : base()
    {
      // set merge rule
      this.MergeRule = TableMergeRule.CheckForConflictChanges;
    }

    /// <summary>
    /// Constructs an empty instance of this business entity class with a specified parent.
    /// </summary>
    /// <param name="parent">The parent business entity of this instance.</param>
    /// <param name="parentPropertyName">The name of the property used to reference this instance from the specified parent.</param>
    public CustTransDetail(ITracksChanges parent, string parentPropertyName) :
      base(parent, parentPropertyName)
    {
      // set merge rule
      this.MergeRule = TableMergeRule.CheckForConflictChanges;
    }

    /// <summary>
    /// Constructs an instance of this business entity class with a specified parent using a specified DHO.
    /// </summary>
    /// <param name="parent">The parent business entity of this instance.</param>
    /// <param name="parentPropertyName">The name of the property used to reference this instance from the specified parent.</param>
    /// <param name="dho">A <see cref="EntityDHO"/> object to use to initialize the data of this instance.</param>
    public CustTransDetail(ITracksChanges parent, string parentPropertyName, CustTransDetailDHO dho) : 
      base(parent, parentPropertyName)
    {
      // The DHO is installed before the merge rule is set, so the rule is not overwritten by
      // whatever SetDHO initializes.
      this.SetDHO(dho);

      // set merge rule
      this.MergeRule = TableMergeRule.CheckForConflictChanges;
    }

    /// <summary>
    /// This constructor should not be used - for SpecificCultForm specialized UI support only!!
    /// </summary>
    public CustTransDetail(Int32 id) : base()
    {
      // Only the key is set on a fresh DHO; no other field is loaded, so the instance carries an
      // ID and default values until Load is called.
      this.MyDHO.ID = id;

      // set merge rule
      this.MergeRule = TableMergeRule.CheckForConflictChanges;
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets the <see cref="CustTransDetailDHO"/> used to initialize the data of this instance.
    /// </summary>
    /// <value>The <see cref="CustTransDetailDHO"/> used to initialize the data of this instance.</value>
    protected CustTransDetailDHO MyDHO
    {
      [DebuggerStepThrough()]
      get 
      {
        // The cast assumes the DHO is always a CustTransDetailDHO, which CreateDHO and the
        // DHO-taking constructor provide; any other DHO type throws InvalidCastException here.
        return (CustTransDetailDHO)this.DHO;
      }
    }

    /// <summary>
    /// Gets a strongly typed representation of the DHO key for this instance.
    /// </summary>
    /// <value>
    /// The strongly typed representation of the DHO key for this instance.
    /// </value>
    public KeyInfo<Int32> Key
    {
      [DebuggerStepThrough()]
      get 
      {
        // The key is cast to KeyInfo<Int32> because this entity is keyed by a single integer ID.
        return (KeyInfo<Int32>)this.MyDHO.Key;
      }
    }

      protected override EntityDLO DLO
      {
          get
          {
              // Persistence for this entity always goes through the shared CustTransDetailDLO
              // singleton rather than a per-instance data object.
              return CustTransDetailDLO.Instance;
          }
      }
      #endregion

    #region Public Overridden Properties

    /// <summary>
    /// Gets or sets a string that contains a place of origin for this transaction.
    /// </summary>
    /// <value>
    /// A string that contains a place of origin for this transaction.
    /// </value>
    [ValidateStringLength(MaxLength = LENGTH_SOURCE)]
    public override String Source
    {
      get
      {
        return base.Source;
      }
      set
      {
        // The override exists only to attach the LENGTH_SOURCE validation attribute; storage is
        // unchanged and handled by the base property.
        base.Source = value;
      }
    }
    #endregion

    #region Public Properties

    /// <summary>
    /// Gets or sets the id of the web store that generated this transaction.
    /// </summary>
    /// <value>Id of the web store that generated this transaction.</value>
    public virtual Int32 WebStore
    {
      [DebuggerStepThrough()]
      get 
      {
        return this.MyDHO.WebStore;
      }
      set 
      {
        // Setting the same value is a no-op, so no change notification is raised and the entity is
        // not marked as modified.
        if (this.WebStore != value)
        {
          // PrePropertySet receives the old value before the DHO is changed so the original can be
          // recorded for change tracking and merge conflict checks.
          this.PrePropertySet("WebStore", this.WebStore, value);
          try
          {
            this.MyDHO.WebStore = value;
          }
          finally
          {
            // PostPropertySet runs in finally so the change notification pairs with PrePropertySet
            // even if the DHO assignment throws.
            this.PostPropertySet("WebStore", value);
          }          
        }
      }
    }
      #endregion
    #region Public Overridden Methods

    /// <summary>
    /// Locks the pid, and returns the next available PID.
    /// </summary>
    public override int LockNextPID()
    {
      // Uses the global operation so the PID lock shares the current connection and transaction
      // context.
      return CustTransDetailDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Gets the next available PID w/o locking.
    /// </summary>
    public override int GetNextPID()
    {
      // Unlike LockNextPID, this reserves nothing, so two callers can receive the same PID.
      return CustTransDetailDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Gets a value indicating whether the status row has been modified or not
    /// </summary>
    public override bool IsStatusChanged()
    {
      return CustTransDetailDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Creates an instance of this entity type for use by the Clone mechanism.
    /// </summary>
    /// <returns>An instance of this entity type</returns>
    public override SimplyEntity CreateInstance()
    {
      return new CustTransDetail();
    }

    /// <summary>
    /// Handles the business entity's initialization of its DHO.
    /// </summary>
    /// <returns>The DHO object.</returns>
    /// <remarks>
    /// This method will only be called when needed, meaning that if the business 
    /// entity is initialized with a DHO or the business entity is updated from  
    /// the database, this method will not be called since it is no longer needed. 
    /// </remarks>
    protected override EntityDHO CreateDHO()
    {
      return new CustTransDetailDHO();
    }

    /// <summary>
    ///  Reload the data from persistent storage.
    /// </summary>
    /// <returns>True if reload was successful, otherwise false.</returns>
    public override bool Load()
    {
      // Reloads using the ID already held in the DHO; with ID 0 (as after ResetAsAddedInternal)
      // the load is expected to find nothing and return false.
      bool loaded = this.Load(this.MyDHO.ID);

      // if loaded, fire the PostLoad event
      if (loaded)
      {
        // Load(Int32) already calls PostPropertySet on success, so a successful reload raises it
        // twice.
        this.PostPropertySet();
      }
      
      return loaded;
    }


    /// <summary>
    /// Loads this business entity, its child payment Transactions, and all credit and debit allocations that refer to this entity.
    /// </summary>
    /// <param name="id">The primary key ID of the record to load.</param>
    /// <returns>True if load was successfull, otherwise false.</returns>
    public bool LoadWithChildren(int id)
    {
      // Wraps the integer in KeyInfo<int> because the base load works on key objects.
      return base.LoadWithChildren(new KeyInfo<int>(id));
    }

    /// <summary>
    /// Rejects any changes made to the state of the business entity.
    /// </summary>
    public override void RejectChanges()
    {
      base.RejectChanges();
    }

    /// <summary>
    /// Called to internally reset the entity when rejecting changes or rolling back a save.
    /// </summary>
    protected override void ResetAsAddedInternal()
    {
      // The base reset runs first, then the key is cleared so the entity is treated as new and
      // gets a fresh ID when saved again.
      base.ResetAsAddedInternal();

      // reset key value
      this.MyDHO.ID = 0;
    }

    /// <summary>
    /// Merges the specified object into this instance.
    /// </summary>
    /// <param name="fromDisk">The data from the disk.</param>
    /// <param name="throwIfMergeRequired">if set to <see langword="true"/> the merge conflicts will be thrown.</param>
    /// <exception cref="MergePropertyException">Thrown when a merge conflict is found and <paramref name="throwIfMergeRequired"/> is <see langword="true"/>.</exception>
    public override void Merge(Object fromDisk, bool throwIfMergeRequired)
    {
      // Merging only works between two CustTransDetail instances; any other type, or null, fails
      // the as-cast.
      CustTransDetail fromDiskEnt = fromDisk as CustTransDetail;

      if (fromDiskEnt == null)
      {
        // "none" is the property name reported because the failure is about the whole object, not
        // one field.
        throw new MergePropertyException(this.GetType().Name, "none", this, null);
      }

      // Every field below follows the same three-way rule. Original equals disk means no remote
      // change and the local value is kept. Disk differs and there is no local edit means the disk
      // value is taken. Disk differs and a local edit also differs means a conflict is thrown.
      Object myOriginalVal = null;
      bool originalExists;

      // A field has an original value only if it was edited locally since load; otherwise the
      // current value stands in for the original.
      originalExists = this.GetOriginalFieldValue("ID", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.ID;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.ID))  // disk value different from original value.
      {
        // If the local edit already equals the disk value, it is not a conflict and the assignment
        // below is a harmless no-op.
        if (originalExists && !Object.Equals(this.ID, fromDiskEnt.ID))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "ID", this.ID, fromDiskEnt.ID);
        }

        // set my value to new disk value.
        this.ID = fromDiskEnt.ID;
      } 

      originalExists = this.GetOriginalFieldValue("TransID", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.TransID;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.TransID))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.TransID, fromDiskEnt.TransID))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "TransID", this.TransID, fromDiskEnt.TransID);
        }

        // set my value to new disk value.
        this.TransID = fromDiskEnt.TransID;
      } 

      originalExists = this.GetOriginalFieldValue("Date", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.Date;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.Date))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.Date, fromDiskEnt.Date))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "Date", this.Date, fromDiskEnt.Date);
        }

        // set my value to new disk value.
        this.Date = fromDiskEnt.Date;
      } 

      originalExists = this.GetOriginalFieldValue("Amount", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.Amount;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.Amount))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.Amount, fromDiskEnt.Amount))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "Amount", this.Amount, fromDiskEnt.Amount);
        }

        // set my value to new disk value.
        this.Amount = fromDiskEnt.Amount;
      } 

      originalExists = this.GetOriginalFieldValue("AmountHome", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.AmountHome;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.AmountHome))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.AmountHome, fromDiskEnt.AmountHome))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "AmountHome", this.AmountHome, fromDiskEnt.AmountHome);
        }

        // set my value to new disk value.
        this.AmountHome = fromDiskEnt.AmountHome;
      } 

      originalExists = this.GetOriginalFieldValue("Source", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.Source;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.Source))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.Source, fromDiskEnt.Source))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "Source", this.Source, fromDiskEnt.Source);
        }

        // set my value to new disk value.
        this.Source = fromDiskEnt.Source;
      } 

      originalExists = this.GetOriginalFieldValue("TransType", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.TransType;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.TransType))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.TransType, fromDiskEnt.TransType))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "TransType", this.TransType, fromDiskEnt.TransType);
        }

        // set my value to new disk value.
        this.TransType = fromDiskEnt.TransType;
      } 

      originalExists = this.GetOriginalFieldValue("BankAcctNumber", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.BankAcctNumber;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.BankAcctNumber))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.BankAcctNumber, fromDiskEnt.BankAcctNumber))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "BankAcctNumber", this.BankAcctNumber, fromDiskEnt.BankAcctNumber);
        }

        // set my value to new disk value.
        this.BankAcctNumber = fromDiskEnt.BankAcctNumber;
      } 

      originalExists = this.GetOriginalFieldValue("IsHistTrans", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.IsHistTrans;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.IsHistTrans))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.IsHistTrans, fromDiskEnt.IsHistTrans))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "IsHistTrans", this.IsHistTrans, fromDiskEnt.IsHistTrans);
        }

        // set my value to new disk value.
        this.IsHistTrans = fromDiskEnt.IsHistTrans;
      } 

      originalExists = this.GetOriginalFieldValue("IsCreditCardTrans", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.IsCreditCardTrans;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.IsCreditCardTrans))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.IsCreditCardTrans, fromDiskEnt.IsCreditCardTrans))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "IsCreditCardTrans", this.IsCreditCardTrans, fromDiskEnt.IsCreditCardTrans);
        }

        // set my value to new disk value.
        this.IsCreditCardTrans = fromDiskEnt.IsCreditCardTrans;
      } 

      originalExists = this.GetOriginalFieldValue("ExchRate", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.ExchRate;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.ExchRate))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.ExchRate, fromDiskEnt.ExchRate))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "ExchRate", this.ExchRate, fromDiskEnt.ExchRate);
        }

        // set my value to new disk value.
        this.ExchRate = fromDiskEnt.ExchRate;
      } 

      originalExists = this.GetOriginalFieldValue("ChequeID", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.ChequeID;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.ChequeID))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.ChequeID, fromDiskEnt.ChequeID))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "ChequeID", this.ChequeID, fromDiskEnt.ChequeID);
        }

        // set my value to new disk value.
        this.ChequeID = fromDiskEnt.ChequeID;
      } 

      originalExists = this.GetOriginalFieldValue("BankDeptID", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.BankDeptID;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.BankDeptID))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.BankDeptID, fromDiskEnt.BankDeptID))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "BankDeptID", this.BankDeptID, fromDiskEnt.BankDeptID);
        }

        // set my value to new disk value.
        this.BankDeptID = fromDiskEnt.BankDeptID;
      } 

      originalExists = this.GetOriginalFieldValue("WebStore", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.WebStore;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.WebStore))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.WebStore, fromDiskEnt.WebStore))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "WebStore", this.WebStore, fromDiskEnt.WebStore);
        }

        // set my value to new disk value.
        this.WebStore = fromDiskEnt.WebStore;
      } 

      originalExists = this.GetOriginalFieldValue("AmtOwing", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.AmtOwing;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.AmtOwing))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.AmtOwing, fromDiskEnt.AmtOwing))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "AmtOwing", this.AmtOwing, fromDiskEnt.AmtOwing);
        }

        // set my value to new disk value.
        this.AmtOwing = fromDiskEnt.AmtOwing;
      } 

      originalExists = this.GetOriginalFieldValue("IsReversed", out myOriginalVal);

      if (!originalExists)
      {
        myOriginalVal = this.IsReversed;  // == the current value
      }

      if (!Object.Equals(myOriginalVal, fromDiskEnt.IsReversed))  // disk value different from original value.
      {
        if (originalExists && !Object.Equals(this.IsReversed, fromDiskEnt.IsReversed))  // my cur value different from disk value, and both have changes.
        {
          throw new MergePropertyException(this.GetType().Name, "IsReversed", this.IsReversed, fromDiskEnt.IsReversed);
        }

        // set my value to new disk value.
        this.IsReversed = fromDiskEnt.IsReversed;
      } 

      // Fields not covered above are left to PerformSpecialMerging, which receives the same
      // conflict flag.
      this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    }

    /// <summary>
    /// A context-free create mechanism.
    /// </summary>
    /// <returns>The object that was created. The returned entity is created in a <b>saved</b> state.</returns>
    protected override Entity NewBasedOnCurrent()
    {
      // A fresh instance is loaded from storage by the current key, so it reflects saved data and
      // not this instance's unsaved edits.
      CustTransDetail ent = new CustTransDetail();
      // Uses the throwing base Load, so a key with no stored row fails here instead of returning
      // an empty entity.
      ent.LoadByKey(this.DHO.Key);

      return ent;
    }
      #endregion
      #region Public Static Methods

      /// <summary>
      /// Private overloaded LoadByKey version to match on KeyInfo
      /// </summary>
      private void LoadByKey(KeyInfoBase keyInfo)
      {
          // just call base Load format, DHO/DLO handles correct parms.
          base.Load(keyInfo);
      }
      
    /// <summary>
    /// Permanently deletes all rows in the table corresponding to this business entity.
    /// </summary>
    /// <returns>Count of the number of records deleted.</returns>
    public static int DeleteAll()
    {
      int rowsDeleted = 0;

      try
      {
        // Deletes every row in the table with no filter, regardless of parent transaction.
        rowsDeleted = CustTransDetailDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException ex)
      {
        // Inside a transaction the database error is rethrown so the caller can roll back; outside
        // one it is handled here and the method returns 0.
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(ex);
        }
      }
      
      return rowsDeleted;
    }

    /// <summary>
    /// Count the rows that exist in the underlying table.
    /// </summary>
    /// <returns>The count of the number of rows that exist in the underlying table.</returns>
    public static long CountAll()
    {
      long recordCount = 0;
      
      try
      {
        // On a handled database error outside a transaction the count returned is 0, the same as
        // an empty table.
        recordCount = CustTransDetailDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException ex)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(ex);
        }
      }
      
      return recordCount;
    }

    /// <summary>
    /// Determines if any instances of this business entity exist in the persistent data source.
    /// </summary>
    /// <returns>Whether or not any instances exist</returns>
    public static bool DoesAnyExist()
    {
      bool recordsExist = false;

      try
      {
        // On a handled database error outside a transaction this reports false, the same as when
        // no rows exist.
        recordsExist = CustTransDetailDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException ex)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(ex);
        }
      }

      return recordsExist;
    }

    /// <summary>
    /// Static delete by primary key method.
    /// </summary>
    public static void Delete(Int32 id)
    {
      try
      {
        // Deleting a single ID goes through the key-list delete with a one-element array.
        CustTransDetailDLO.Instance.DeleteKeys(new[] { new KeyInfo<Int32>(id) }, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException ex)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(ex);
        }
      }
    }

    /// <summary>
    ///  Reload the data from persistent storage.
    /// </summary>
    /// <returns>True if reload was successful, otherwise false.</returns>
    public bool Load(Int32 id)
    {
      // TryLoad returns false instead of throwing when no row matches the ID.
      bool loaded = this.TryLoad(new KeyInfo<Int32>(id));

      // if loaded, fire the PostLoad event
      if (loaded)
      {
        this.PostPropertySet();
      }
      
      return loaded;
    }

    /// <summary>
    /// Loads the Entity; only used by tools to load entities for manipulation. Use only when
    /// you know the entity exists because an exception will be thrown if the Entity can not
    /// be loaded. 
    /// </summary>
    public void LoadExists(Int32 id)
    {
      // Throws if the row does not exist, unlike Load(Int32), which returns false.
      base.Load(new KeyInfo<Int32>(id));

      this.PostPropertySet();
    }

    /// <summary>
    /// Static exists by primary key method.
    /// </summary>
    public static bool DoesExist(Int32 id)
    {
      bool exists = false;

      try
      {
        // On a handled database error outside a transaction this returns false, which is
        // indistinguishable from a missing row.
        exists = DoesEntityExist(new KeyInfo<Int32>(id), CustTransDetailDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException ex)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(ex);
        }
      }

      return exists;
    }

    /// <summary>
    /// Static delete by EntityFilter method
    /// </summary>
    public static void Delete(EntityFilter filter)
    {
      try
      {
        // The filter decides which rows are deleted.
        CustTransDetailDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException ex)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(ex);
        }
      }
    }

      #endregion

    #region Public Static Events

    /// <summary>
    /// Occurs when an instance of this business entity type was saved.
    /// </summary>
    public static event SavedEventHandler CustTransDetailSaved
    {
      add
      {
        // Handlers are registered against the type, so they fire for saves of any CustTransDetail
        // instance, not just one object.
        AddStaticSavedEventHandler(value, typeof(CustTransDetail));
      }
      remove
      {
        RemoveStaticSavedEventHandler(value, typeof(CustTransDetail));
      }
    }

    /// <summary>
    /// Occurs when an instance of this business entity type was deleted.
    /// </summary>
    public static event DeletedEventHandler CustTransDetailDeleted
    {
      add
      {
        // Registered per type like the saved event, so a handler stays attached until it is
        // removed explicitly.
        AddStaticDeletedEventHandler(value, typeof(CustTransDetail));
      }
      remove
      {
        RemoveStaticDeletedEventHandler(value, typeof(CustTransDetail));
      }
    }

    #endregion
  }
}
