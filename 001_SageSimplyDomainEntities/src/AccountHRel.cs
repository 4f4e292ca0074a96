using System;
using System.Diagnostics;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;
using ACSFW_Common = Sage.DALRONO.RALNONO.Framework.Common;
using ACSFW_BusinessLogic = Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using ACSFW_DataAccess = Sage.DALRONO.RALNONO.Framework.DataAccess;
using ACSFW_DataTypes = Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities
{
  public class AccountHRel : SimplyEntity
  {
    #region Initialization and construction
    public AccountHRel()
        : base()
    {
        // Every constructor sets RetainLocalValues, so a new constructor must set it too or it
        // silently uses whatever the base default is.
        this.MergeRule = ACSFW_DataTypes.TableMergeRule.RetainLocalValues;
    }

    public AccountHRel(ACSFW_BusinessLogic.ITracksChanges parent, string parentPropertyName)
        : base(parent, parentPropertyName)
    {
        this.MergeRule = ACSFW_DataTypes.TableMergeRule.RetainLocalValues;
    }

    protected new AccountHRelDHO MyDHO
    {
        [DebuggerStepThrough]
        get
        {
            return (AccountHRelDHO)DHO;
        }
    }

    public new ACSFW_DataAccess.KeyInfo<int> Key
    {
        [DebuggerStepThrough]
        get
        { 
            return (ACSFW_DataAccess.KeyInfo<int>)MyDHO.Key;
        }
    }

    public AccountHRel(ACSFW_BusinessLogic.ITracksChanges parent, string parentPropertyName, AccountHRelDHO dho)
      : base(parent, parentPropertyName)
    {
      SetDHO(dho);
      this.MergeRule = ACSFW_DataTypes.TableMergeRule.RetainLocalValues;
    }

    /// <summary>
    /// This constructor sets the Id straight on the DHO, bypassing the Id setter, so no
    /// PrePropertySet or PostPropertySet is raised for it.
    /// </summary>
    public AccountHRel(int id)
    {
      MyDHO.Id = id;
      this.MergeRule = ACSFW_DataTypes.TableMergeRule.RetainLocalValues;
    }
    #endregion

    #region Base class overrides

    protected override ACSFW_DataAccess.EntityDLO DLO
    {
      get
      {
        return AccountHRelDLO.Instance;
      }
    }

    // Properties
    /// <summary>
    /// The get/set interface for the associated property.
    /// </summary> 
    public virtual int Id
    {
        [DebuggerStepThrough]
      get
      {
        return MyDHO.Id;
      }
      set
      {
          // Assigning the same value is a no-op, so no change notification is raised and the
          // entity is not marked changed.
          if (Id != value)
          {
              PrePropertySet("Id", Id, value);

              try
              {
                  MyDHO.Id = value;
              }
              finally
              {
                  // Runs in finally so the Pre/Post pair stays balanced even when the store into
                  // the DHO throws.
                  PostPropertySet("Id", value);
              }
          }
      }
    }
    /// <summary>
    /// The get/set interface for the associated property.
    /// </summary> 
    public virtual int ActIntId
    {
        [DebuggerStepThrough]
      get
      {
        return MyDHO.ActIntId;
      }
      set
      {
          if (ActIntId != value)
          {
              PrePropertySet("ActIntId", ActIntId, value);

              try
              {
                  MyDHO.ActIntId = value;
              }
              finally
              {
                  PostPropertySet("ActIntId", value);
              }
          }
      }
    }
    /// <summary>
    /// The get/set interface for the associated property.
    /// </summary> 
    public virtual int ActHDatId
    {
        [DebuggerStepThrough]
      get
      {
        return MyDHO.ActHDatId;
      }
      set
      {
          if (ActHDatId != value)
          {
              PrePropertySet("ActHDatId", ActHDatId, value);

              try
              {
                  MyDHO.ActHDatId = value;
              }
              finally
              {
                  PostPropertySet("ActHDatId", value);
              }
          }
      }
    }
    /// <summary>
    /// The get/set interface for the associated property.
    /// </summary> 
    public virtual int ActHIntId
    {
        [DebuggerStepThrough]
      get
      {
        return MyDHO.ActHIntId;
      }
      set
      {
          if (ActHIntId != value)
          {
              PrePropertySet("ActHIntId", ActHIntId, value);

              try
              {
                  MyDHO.ActHIntId = value;
              }
              finally
              {
                  PostPropertySet("ActHIntId", value);
              }
          }
      }
    }
    #endregion

    #region Base class overrides and implementation of ISimplyEntity
    /// <summary>
    /// Locks the position of the next PID to be assigned for this entity
    /// </summary>
    /// <returns>The PID of the new entity.</returns>
    public override int LockNextPID()
    {
      return AccountHRelDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    public override int GetNextPID()
    {
      return AccountHRelDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    public override bool IsStatusChanged()
    {
      return AccountHRelDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    }

    public override SimplyEntity CreateInstance()
    {
        return new AccountHRel();
    }

    #endregion Base class overrides

    protected override ACSFW_DataAccess.EntityDHO CreateDHO()
    {
        return new AccountHRelDHO();
    }
    /// <summary>
    /// Load the entity with the values of from the database.
    /// </summary>
    /// <returns>true if the load succeeds; false, otherwise</returns>
    public override bool Load()
    {
      bool retValue = Load(MyDHO.Id);

      if (retValue)
      {
        // An empty property name with a null value is passed after a successful load, so listeners
        // see a whole-entity notification rather than one per field.
        PostPropertySet("", null);
      }

      return retValue;
    }
    /// <summary>
    /// Performs the entity load, but also loads all the children that are marked with
    /// "AutoLoad on parent.Load()" see Chapter 14 Mod to load all Entities per specified key
    /// </summary>
    /// <param name="id">Id - the key info for AccountHRel</param>
    /// <returns>Success of the load</returns>
    public bool LoadWithChildren(int id)
    {
      return LoadWithChildren(new ACSFW_DataAccess.KeyInfo<int>(id));
    }
    /// <summary>
    /// Reject all changes to this entity object
    /// </summary>
    public override void RejectChanges()
    {
        base.RejectChanges();
    }

    /// <summary>
    /// Called after entity has been marked as new.
    /// </summary>
    protected override void ResetAsAddedInternal()
    {
      base.ResetAsAddedInternal();

            // The key is cleared to 0 after the base reset, so a re-added entity takes a new key
            // instead of reusing the old one.
            MyDHO.Id = 0;
        }

    /// <summary>
    /// Specific merge rules (one-off merging goes here).
    /// </summary>
    /// <param name="fromDisk">
    /// The entity that represents this entity on disk
    /// </param>
    /// <param name="throwIfMergeRequired">
    /// Perform normal merging, but throw if a non-conflicting merge situation occurs.
    /// </param>
    public override void Merge(object fromDisk, bool throwIfMergeRequired)
    {
      AccountHRel disk = fromDisk as AccountHRel;

      if (disk == null)
      {
        // Merging against anything other than an AccountHRel is refused, and a null fromDisk takes
        // this path too.
        throw new ACSFW_DataTypes.MergePropertyException("AccountHRel", "none", this, null);
      }
            object origValue;

            bool originalExists = GetOriginalFieldValue("Id", out origValue);
            if (!originalExists)
                origValue = Id;

            // If no original value was recorded, the current value stands in for it, so a disk
            // value that differs is copied over without raising a conflict.
            if (!Object.Equals(origValue, disk.Id))
            {
                // A conflict is raised only when both sides changed the field: the original was
                // recorded, and the local value differs from disk as well as from the original.
                // For example, original 5, local 7 and disk 9 throws; original 5, local 5 and disk
                // 9 takes 9.
                if (originalExists && !Object.Equals(this.Id, origValue) && !Object.Equals(this.Id, disk.Id))
                {
                    throw new ACSFW_DataTypes.MergePropertyException("AccountHRel", "Id", this.Id, disk.Id);
                }

                this.Id = disk.Id;
            }
            originalExists = GetOriginalFieldValue("ActIntId", out origValue);
            if (!originalExists)
                origValue = ActIntId;

            if (!Object.Equals(origValue, disk.ActIntId))
            {
                if (originalExists && !Object.Equals(this.ActIntId, origValue) && !Object.Equals(this.ActIntId, disk.ActIntId))
                {
                    throw new ACSFW_DataTypes.MergePropertyException("AccountHRel", "ActIntId", this.ActIntId, disk.ActIntId);
                }

                this.ActIntId = disk.ActIntId;
            }
            originalExists = GetOriginalFieldValue("ActHDatId", out origValue);
            if (!originalExists)
                origValue = ActHDatId;

            if (!Object.Equals(origValue, disk.ActHDatId))
            {
                if (originalExists && !Object.Equals(this.ActHDatId, origValue) && !Object.Equals(this.ActHDatId, disk.ActHDatId))
                {
                    throw new ACSFW_DataTypes.MergePropertyException("AccountHRel", "ActHDatId", this.ActHDatId, disk.ActHDatId);
                }

                this.ActHDatId = disk.ActHDatId;
            }
            originalExists = GetOriginalFieldValue("ActHIntId", out origValue);
            if (!originalExists)
                origValue = ActHIntId;

            if (!Object.Equals(origValue, disk.ActHIntId))
            {
                if (originalExists && !Object.Equals(this.ActHIntId, origValue) && !Object.Equals(this.ActHIntId, disk.ActHIntId))
                {
                    throw new ACSFW_DataTypes.MergePropertyException("AccountHRel", "ActHIntId", this.ActHIntId, disk.ActHIntId);
                }

                this.ActHIntId = disk.ActHIntId;
            }
            // Runs after every field has been reconciled, so any special merging sees the values
            // already taken from disk.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

    protected override ACSFW_BusinessLogic.Entity NewBasedOnCurrent()
    {
      AccountHRel accounthrel = new AccountHRel();
      // LoadByKey uses base.Load rather than TryLoad, so a key that is no longer stored is not
      // reported through a false return.
      accounthrel.LoadByKey(this.DHO.Key);
      return accounthrel;
    }
    #region Load-by methods

    /// <summary>
    /// Loads themselves into an entity with the matching PK values
    /// </summary>
    /// <param name="keyInfo">The key info for AccountHRel</param>
    private void LoadByKey(ACSFW_DataAccess.KeyInfoBase keyInfo)
    {
      base.Load(keyInfo);
    }
    #endregion

    #region static


    /// <summary>
    /// Deletes all AccountHRel entity.
    /// </summary>
    /// <returns>Count of records deleted</returns>

    public static int DeleteAll()
    {
      int retValue = 0;
      try
      {
        retValue = AccountHRelDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (ACSFW_DataTypes.DatabaseException dbException)
      {
        // Inside a transaction the exception is rethrown so the caller can roll back; outside one
        // it is handled here and the default 0 is returned.
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;

        DomainExceptionHandler.HandleException(dbException);
      }
      return retValue;
    }

    /// <summary>
    /// The total count of AccountHRel instances
    /// </summary>
    /// <returns>Total number of records</returns>

    public static long CountAll()
    {
      long retValue = 0;
      try
      {
        retValue = AccountHRelDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (ACSFW_DataTypes.DatabaseException dbException)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;

        // When the error is handled here, the method returns 0, the same as an empty table.
        DomainExceptionHandler.HandleException(dbException);
      }      return retValue;
    }

    /// <summary>
    /// Are there any AccountHRel rows in the database?
    /// </summary>
    /// <returns>
    /// true - if any exist
    /// false - if there are no rows in the database
    /// </returns>
    public static bool DoesAnyExist()
    {
      bool Exists = false;
      try
      {
        Exists = AccountHRelDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
      }
      catch (ACSFW_DataTypes.DatabaseException dbException)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;

        // When the error is handled here, the method returns false, the same as having no rows.
        DomainExceptionHandler.HandleException(dbException);
      }
      return Exists;
    }

    #region Static Delete methods


    /// <summary>
    /// Deletes after loading the AccountHRel data.
    /// </summary>
    /// <param name="id">Id - the key info for AccountHRel</param>

    public static void Delete(int id)
    {
      try
      {
            // A one-element key array goes through the DeleteKeys batch path.
            AccountHRelDLO.Instance.DeleteKeys(new ACSFW_DataAccess.KeyInfoBase[] { new ACSFW_DataAccess.KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
      }
      catch (ACSFW_DataTypes.DatabaseException dbException)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;

        DomainExceptionHandler.HandleException(dbException);
      }
    }

    #endregion
    #endregion

    /// <summary>
    /// Load the entity with the values of from the database where the Key values match.
    /// </summary>
    /// <param name="id">Id - the key info for AccountHRel</param>
    /// <returns>true if the load succeeds; false, otherwise</returns>
    public bool Load(int id)
    {
      // TryLoad reports a missing row as false, unlike LoadExists, which goes through base.Load.
      bool success = base.TryLoad(new ACSFW_DataAccess.KeyInfo<int>(id));
      if (success)
      {
        PostPropertySet("", null);
      }
      return success;
    }
    /// <summary>
    /// Attempt to load the AccountHRel entity where the Key values match.
    /// </summary>
    /// <param name="id">Id - the key info for AccountHRel</param>
    /// <returns>DatabaseException if key with the specified values does not yet exist</returns>
    public void LoadExists(int id)
    {
      base.Load(new ACSFW_DataAccess.KeyInfo<int>(id));
      // The whole-entity notification here is not guarded by a success check, so it is reached
      // only when base.Load returns normally.
      PostPropertySet("", null);

    }

    /// <summary>
    /// Does the AccountHRel row where the Key Values match exist?
    /// </summary>
    /// <param name="id">Id - the key info for AccountHRel</param>
    /// <returns>
    /// true - if the row exists
    /// false - if the row does not exist
    /// </returns>
    public static bool DoesExist(int id)
    {
      bool Exists = false;
      try
      {
        Exists = ACSFW_BusinessLogic.Entity.DoesEntityExist(new ACSFW_DataAccess.KeyInfo<int>(id), AccountHRelDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      }
      catch (ACSFW_DataTypes.DatabaseException dbException)
      {
        // Outside a transaction a database error makes this return false, so a false result can
        // mean either that the row is absent or that the lookup failed.
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;

        DomainExceptionHandler.HandleException(dbException);
      }
      return Exists;
    }

    #region Static Delete methods


    /// <summary>
    /// Deletes after loading the AccountHRel data.
    /// </summary>
    /// <param name="filter">The filter to use to delete the entities</param>

    public static void Delete(ACSFW_Common.EntityFilter filter)
    {
      try
      {
        AccountHRelDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
      }
      catch (ACSFW_DataTypes.DatabaseException dbException)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;

        DomainExceptionHandler.HandleException(dbException);
      }
    }

    #endregion

    /// <summary>
    /// Occurs when the AccountHRel entity is saved.
    /// </summary>
    public static event ACSFW_BusinessLogic.SavedEventHandler AccountHRelSaved
    {
      add
      {
        // Handlers are kept per type in the base class and stay registered until removed, so
        // subscribers must unsubscribe to be released.
        AddStaticSavedEventHandler(value, typeof(AccountHRel));
      }
      remove
      {
        RemoveStaticSavedEventHandler(value, typeof(AccountHRel));
      }
    }

    /// <summary>
    /// Occurs when the AccountHRel entity is deleted.
    /// </summary>
    public static event ACSFW_BusinessLogic.DeletedEventHandler AccountHRelDeleted
    {
      add
      {
        AddStaticDeletedEventHandler(value, typeof(AccountHRel));
      }
      remove
      {
        RemoveStaticDeletedEventHandler(value, typeof(AccountHRel));
      }
    }
  }
}
