using System;
using System.Security.Permissions;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.KeyInfoWrapper;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
/// <summary>
/// This class represents the object resource class that manages DeductPrlSettingUS
/// data access for the simply system.
///
/// </summary>
public class DeductPrlSettingUS : PayrollSettingBase
{
    public const int LENGTH_NAME = 12;

    /// <summary>
    /// Constructor that takes in no arguments.
    /// </summary>
    public DeductPrlSettingUS() : base()
    {
      MergeRule = TableMergeRule.WritePropertiesIfDatesMatch;
    }

    /// <summary>
    /// Constructor that takes only the parent.
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="parentPropertyName"></param>
    public DeductPrlSettingUS(ITracksChanges parent, String parentPropertyName)
        :base(parent, parentPropertyName)
    {
      MergeRule = TableMergeRule.WritePropertiesIfDatesMatch;
    }

    /// <summary>
    /// Constructor that takes parent and DHO argument.
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="parentPropertyName"></param>
    /// <param name="dho"></param>
    public DeductPrlSettingUS(ITracksChanges parent, String parentPropertyName, DeductPrlSettingUSDHO dho)
        :base(parent, parentPropertyName)
    {
      SetDHO(dho);
      MergeRule = TableMergeRule.WritePropertiesIfDatesMatch;
    }

    /// <summary>
    /// Constructor that sets key properties.
    /// </summary>
    /// <param name="id">id</param>
    /// <param name="compId">compId</param>
    public DeductPrlSettingUS(Int32 id, Int32 compId) : base()
    {
      MyDHO.ID = id;
      MyDHO.CompId = compId;
      MergeRule = TableMergeRule.WritePropertiesIfDatesMatch;
    }

    protected DeductPrlSettingUSDHO MyDHO
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return (DeductPrlSettingUSDHO)DHO;
      }
    }

    public new KeyInfo<CompPy6Key> Key
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return (KeyInfo<CompPy6Key>) MyDHO.Key;
      }
    }

    /// <summary>
    ///  Gets the data layer object
    /// </summary>
    protected override EntityDLO DLO
    {
      get
      {
        return DeductPrlSettingUSDLO.Instance;
      }
    }

    /// <summary>
    /// Gets or sets the DeductPrlSettingUS BalFwdAmount.
    /// </summary>
    public virtual Double BalFwdAmount
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return MyDHO.BalFwdAmount;
      }

      set
      {
        if(BalFwdAmount != value)
        {
          PrePropertySet("BalFwdAmount", BalFwdAmount, value);
          try
          {
            MyDHO.BalFwdAmount = (Double)value;
          }
          finally
          {
            PostPropertySet("BalFwdAmount", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the DeductPrlSettingUS BalFwdDate.
    /// </summary>
    public virtual DateTime? BalFwdDate
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return MyDHO.BalFwdDate;
      }

      set
      {
        if(BalFwdDate != value)
        {
          PrePropertySet("BalFwdDate", BalFwdDate, value);
          try
          {
            MyDHO.BalFwdDate = value;
          }
          finally
          {
            PostPropertySet("BalFwdDate", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the DeductPrlSettingUS BalFwdIsUsed.
    /// </summary>
    public virtual Boolean BalFwdIsUsed
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return MyDHO.BalFwdIsUsed;
      }

      set
      {
        if(BalFwdIsUsed != value)
        {
          PrePropertySet("BalFwdIsUsed", BalFwdIsUsed, value);
          try
          {
            MyDHO.BalFwdIsUsed = value;
          }
          finally
          {
            PostPropertySet("BalFwdIsUsed", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the DeductPrlSettingUS Name.
    /// </summary>
    [ValidateStringLength(MaxLength = DeductPrlSettingUS.LENGTH_NAME)]
    public override String Name
    {
      get
      {
        return base.Name;
      }

      set
      {
        base.Name = value;
      }
    }

        /// <summary>
    /// Gets or sets the DeductPrlSettingUS PayAuthId.
    /// </summary>
    public virtual Int32 PayAuthId
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return MyDHO.PayAuthId;
      }

      set
      {
        if(PayAuthId != value)
        {
          PrePropertySet("PayAuthId", PayAuthId, value);
          try
          {
            MyDHO.PayAuthId = value;
          }
          finally
          {
            PostPropertySet("PayAuthId", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the DeductPrlSettingUS SSMed.
    /// </summary>
    public virtual Boolean SSMed
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return MyDHO.SSMed;
      }

      set
      {
        if(SSMed != value)
        {
          PrePropertySet("SSMed", SSMed, value);
          try
          {
            MyDHO.SSMed = value;
          }
          finally
          {
            PostPropertySet("SSMed", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the DeductPrlSettingUS FIT.
    /// </summary>
    public virtual Boolean FIT
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return MyDHO.FIT;
      }

      set
      {
        if(FIT != value)
        {
          PrePropertySet("FIT", FIT, value);
          try
          {
            MyDHO.FIT = value;
          }
          finally
          {
            PostPropertySet("FIT", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the DeductPrlSettingUS SIT.
    /// </summary>
    public virtual Boolean SIT
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return MyDHO.SIT;
      }

      set
      {
        if(SIT != value)
        {
          PrePropertySet("SIT", SIT, value);
          try
          {
            MyDHO.SIT = value;
          }
          finally
          {
            PostPropertySet("SIT", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the DeductPrlSettingUS SDI.
    /// </summary>
    public virtual Int32 SDI
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return MyDHO.SDI;
      }

      set
      {
        if(SDI != value)
        {
          PrePropertySet("SDI", SDI, value);
          try
          {
            MyDHO.SDI = value;
          }
          finally
          {
            PostPropertySet("SDI", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the DeductPrlSettingUS CompId.
    /// </summary>
    public virtual Int32 CompId
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return MyDHO.CompId;
      }

      set
      {
        if(CompId != value)
        {
          PrePropertySet("CompId", CompId, value);
          try
          {
            MyDHO.CompId = value;
          }
          finally
          {
            PostPropertySet("CompId", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the DeductPrlSettingUS ByAmt.
    /// </summary>
    public virtual Boolean ByAmt
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return MyDHO.ByAmt;
      }

      set
      {
        if(ByAmt != value)
        {
          PrePropertySet("ByAmt", ByAmt, value);
          try
          {
            MyDHO.ByAmt = value;
          }
          finally
          {
            PostPropertySet("ByAmt", value);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the DeductPrlSettingUS SUTA.
    /// </summary>
    public virtual Boolean SUTA
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return MyDHO.SUTA;
      }

      set
      {
        if(SUTA != value)
        {
          PrePropertySet("SUTA", SUTA, value);
          try
          {
            MyDHO.SUTA = value;
          }
          finally
          {
            PostPropertySet("SUTA", value);
          }
        }
      }
    }

    /// <summary>
    /// Overrides the base method to lock the maximum next PID of current collection based on records
    /// But Data hasn't saved in database yet.
    /// </summary>
    public override int LockNextPID()
    {
      return DeductPrlSettingUSDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Overrides the base method to return next PID of current collection based on records
    /// But Data hasn't saved in database yet.
    /// </summary>
    public override int GetNextPID()
    {
      return DeductPrlSettingUSDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Returns if parent records's status has been changed.
    /// </summary>
    public override bool IsStatusChanged()
    {
      return DeductPrlSettingUSDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Method creates a new DeductPrlSettingUS SimplyEntity.
    /// </summary>
    /// <returns>A new DeductPrlSettingUS object.</returns>
    public override SimplyEntity CreateInstance()
    {
        DeductPrlSettingUS newEntity = new DeductPrlSettingUS();
        return newEntity;
    }

    /// <summary>
    /// Returns a new instance of the DHO this entity needs.
    /// </summary>
    /// <returns>A new data holder object.</returns>
    protected override EntityDHO CreateDHO()
    {
      return new DeductPrlSettingUSDHO();
    }

    /// <summary>
    /// Method to call load to initialize the entity.
    /// </summary>
    /// <returns>returns true if the object was initialized.</returns>
    public override bool Load()
    {
      bool loaded = Load(MyDHO.ID, MyDHO.CompId);
      if(loaded)
      {
          PostPropertySet("", null);
      }
      return loaded;
    }

    /// <summary>
    /// Methods to call load to initialize the entity.
    /// </summary>
    /// <param name="id">id</param>
    /// <param name="compId">compId</param>
    /// <returns>returns true if the object was initialized.</returns>
    public bool LoadWithChildren(Int32 id, Int32 compId)
    {
      return LoadWithChildren(new KeyInfo<CompPy6Key>(new CompPy6Key(id, compId)));
    }

    /// <summary>
    /// Reject the changes.
    /// </summary>
    public override void RejectChanges()
    {
      base.RejectChanges();
    }

    /// <summary>
    ///This method sets all the properties back to the default state in preparation of being added back to the database.
    ///A copy of the entity can then be saved as new.
    /// </summary>
    protected override void ResetAsAddedInternal()
    {
      base.ResetAsAddedInternal();

      MyDHO.ID = 0;
      MyDHO.CompId = 0;
    }

    /// <summary>
    /// Merge method used by the Save framework to decide if a merge is possible,
    /// and perform the merge.
    /// </summary>
    /// <param name="fromDisk">An updated DHO of this entity</param>
    /// <param name="throwIfMergeRequired">throw exception if any issues</param>
    public override void Merge(Object fromDisk, Boolean throwIfMergeRequired)
    {
      DeductPrlSettingUS fromDiskEntity = fromDisk as DeductPrlSettingUS;
      if (fromDiskEntity == null)
      {
          throw new MergePropertyException("DeductPrlSettingUS", "none", this, null);
      }
      Object originalValue;
      bool originalValueExists;

      originalValueExists = GetOriginalFieldValue("BalFwdAmount", out originalValue);

      if (!originalValueExists)
        originalValue = BalFwdAmount;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.BalFwdAmount))
      {
        if (originalValueExists && !Object.Equals(BalFwdAmount, fromDiskEntity.BalFwdAmount))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "BalFwdAmount", BalFwdAmount, fromDiskEntity.BalFwdAmount);
        }
        else
          BalFwdAmount = fromDiskEntity.BalFwdAmount;
      }


      originalValueExists = GetOriginalFieldValue("BalFwdDate", out originalValue);

      if (!originalValueExists)
        originalValue = BalFwdDate;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.BalFwdDate))
      {
        if (originalValueExists && !Object.Equals(BalFwdDate, fromDiskEntity.BalFwdDate))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "BalFwdDate", BalFwdDate, fromDiskEntity.BalFwdDate);
        }
        else
          BalFwdDate = fromDiskEntity.BalFwdDate;
      }


      originalValueExists = GetOriginalFieldValue("BalFwdIsUsed", out originalValue);

      if (!originalValueExists)
        originalValue = BalFwdIsUsed;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.BalFwdIsUsed))
      {
        if (originalValueExists && !Object.Equals(BalFwdIsUsed, fromDiskEntity.BalFwdIsUsed))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "BalFwdIsUsed", BalFwdIsUsed, fromDiskEntity.BalFwdIsUsed);
        }
        else
          BalFwdIsUsed = fromDiskEntity.BalFwdIsUsed;
      }


      originalValueExists = GetOriginalFieldValue("ID", out originalValue);

      if (!originalValueExists)
        originalValue = ID;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.ID))
      {
        if (originalValueExists && !Object.Equals(ID, fromDiskEntity.ID))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "ID", ID, fromDiskEntity.ID);
        }
        else
          ID = fromDiskEntity.ID;
      }


      originalValueExists = GetOriginalFieldValue("LinkedAcctNumAsID", out originalValue);

      if (!originalValueExists)
        originalValue = LinkedAcctNumAsID;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.LinkedAcctNumAsID))
      {
        if (originalValueExists && !Object.Equals(LinkedAcctNumAsID, fromDiskEntity.LinkedAcctNumAsID))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "LinkedAcctNumAsID", LinkedAcctNumAsID, fromDiskEntity.LinkedAcctNumAsID);
        }
        else
          LinkedAcctNumAsID = fromDiskEntity.LinkedAcctNumAsID;
      }


      originalValueExists = GetOriginalFieldValue("LinkedAcctDeptID", out originalValue);

      if (!originalValueExists)
        originalValue = LinkedAcctDeptID;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.LinkedAcctDeptID))
      {
        if (originalValueExists && !Object.Equals(LinkedAcctDeptID, fromDiskEntity.LinkedAcctDeptID))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "LinkedAcctDeptID", LinkedAcctDeptID, fromDiskEntity.LinkedAcctDeptID);
        }
        else
          LinkedAcctDeptID = fromDiskEntity.LinkedAcctDeptID;
      }


      originalValueExists = GetOriginalFieldValue("Name", out originalValue);

      if (!originalValueExists)
        originalValue = Name;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.Name))
      {
        if (originalValueExists && !Object.Equals(Name, fromDiskEntity.Name))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "Name", Name, fromDiskEntity.Name);
        }
        else
          Name = fromDiskEntity.Name;
      }

      originalValueExists = GetOriginalFieldValue("PayAuthId", out originalValue);

      if (!originalValueExists)
        originalValue = PayAuthId;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.PayAuthId))
      {
        if (originalValueExists && !Object.Equals(PayAuthId, fromDiskEntity.PayAuthId))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "PayAuthId", PayAuthId, fromDiskEntity.PayAuthId);
        }
        else
          PayAuthId = fromDiskEntity.PayAuthId;
      }


      originalValueExists = GetOriginalFieldValue("IsSystemGenerated", out originalValue);

      if (!originalValueExists)
        originalValue = IsSystemGenerated;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.IsSystemGenerated))
      {
        if (originalValueExists && !Object.Equals(IsSystemGenerated, fromDiskEntity.IsSystemGenerated))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "IsSystemGenerated", IsSystemGenerated, fromDiskEntity.IsSystemGenerated);
        }
        else
          IsSystemGenerated = fromDiskEntity.IsSystemGenerated;
      }


      originalValueExists = GetOriginalFieldValue("SSMed", out originalValue);

      if (!originalValueExists)
        originalValue = SSMed;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.SSMed))
      {
        if (originalValueExists && !Object.Equals(SSMed, fromDiskEntity.SSMed))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "SSMed", SSMed, fromDiskEntity.SSMed);
        }
        else
          SSMed = fromDiskEntity.SSMed;
      }


      originalValueExists = GetOriginalFieldValue("FIT", out originalValue);

      if (!originalValueExists)
        originalValue = FIT;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.FIT))
      {
        if (originalValueExists && !Object.Equals(FIT, fromDiskEntity.FIT))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "FIT", FIT, fromDiskEntity.FIT);
        }
        else
          FIT = fromDiskEntity.FIT;
      }


      originalValueExists = GetOriginalFieldValue("SIT", out originalValue);

      if (!originalValueExists)
        originalValue = SIT;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.SIT))
      {
        if (originalValueExists && !Object.Equals(SIT, fromDiskEntity.SIT))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "SIT", SIT, fromDiskEntity.SIT);
        }
        else
          SIT = fromDiskEntity.SIT;
      }


      originalValueExists = GetOriginalFieldValue("SDI", out originalValue);

      if (!originalValueExists)
        originalValue = SDI;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.SDI))
      {
        if (originalValueExists && !Object.Equals(SDI, fromDiskEntity.SDI))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "SDI", SDI, fromDiskEntity.SDI);
        }
        else
          SDI = fromDiskEntity.SDI;
      }


      originalValueExists = GetOriginalFieldValue("CompId", out originalValue);

      if (!originalValueExists)
        originalValue = CompId;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.CompId))
      {
        if (originalValueExists && !Object.Equals(CompId, fromDiskEntity.CompId))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "CompId", CompId, fromDiskEntity.CompId);
        }
        else
          CompId = fromDiskEntity.CompId;
      }


      originalValueExists = GetOriginalFieldValue("ByAmt", out originalValue);

      if (!originalValueExists)
        originalValue = ByAmt;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.ByAmt))
      {
        if (originalValueExists && !Object.Equals(ByAmt, fromDiskEntity.ByAmt))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "ByAmt", ByAmt, fromDiskEntity.ByAmt);
        }
        else
          ByAmt = fromDiskEntity.ByAmt;
      }


      originalValueExists = GetOriginalFieldValue("SUTA", out originalValue);

      if (!originalValueExists)
        originalValue = SUTA;

        // If there's a conflict, throw an exception or overwrite the value with the current one
      if (!Object.Equals(originalValue, fromDiskEntity.SUTA))
      {
        if (originalValueExists && !Object.Equals(SUTA, fromDiskEntity.SUTA))
        {
          throw new MergePropertyException("DeductPrlSettingUS", "SUTA", SUTA, fromDiskEntity.SUTA);
        }
        else
          SUTA = fromDiskEntity.SUTA;
      }

      // Allow Custom override to perform additional merges or change this DHO.
      PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    }

    /// <summary>
    /// Merge method used by the Save framework to create a new Entity that represents the DataStore
    /// version of this Entity in the case where Merge throws an exception.
    /// </summary>
    /// <returns>A new Entity of the same type as the current entity, representing the DataStore version of
    /// this Entity</returns>
    protected override Entity NewBasedOnCurrent()
    {
      DeductPrlSettingUS merged = new DeductPrlSettingUS();
      merged.LoadByKey(this.DHO.Key);
      return merged;
    }

    /// <summary>
    /// Loads the current entity via KeyInfoBase.
    /// </summary>
    /// <param name="keyInfo">keyInfo</param>
    private void LoadByKey(KeyInfoBase keyInfo)
    {
      base.Load(keyInfo);
    }

    /// <summary>
    /// Deletes all the records in the collection.
    /// </summary>
    /// <returns> total number of deletions</returns>
    public static Int32 DeleteAll()
    {
      int deletions = 0;
      try
      {
        deletions = DeductPrlSettingUSDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException e)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
           throw;
        DomainExceptionHandler.HandleException(e);
      }
      return deletions;
    }

    /// <summary>
    /// Counts the number of records.
    /// </summary>
    /// <returns> total number of records</returns>
    public static Int64 CountAll()
    {
      Int64 totalCount = 0;
      try
      {
        totalCount = DeductPrlSettingUSDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException e)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
           throw;
        DomainExceptionHandler.HandleException(e);
      }
      return totalCount;
    }

    /// <summary>
    /// Checks to see if any records exist.
    /// </summary>
    /// <returns>true if any record exists</returns>
    public static Boolean DoesAnyExist()
    {
      Boolean exists = false;
      try
      {
        exists = DeductPrlSettingUSDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException e)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
           throw;
        DomainExceptionHandler.HandleException(e);
      }
      return exists;
    }

    /// <summary>
    /// Deletes the DeductPrlSettingUS by a key.
    /// </summary>
    /// <param name="compId">compId</param>
    /// <param name="id">id</param>
    public static void Delete(Int32 compId, Int32 id)
    {
      try
      {
        DeductPrlSettingUSDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<CompPy6Key>(new CompPy6Key(id, compId))}, ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException e)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
           throw;
        DomainExceptionHandler.HandleException(e);
      }
    }

    /// <summary>
    /// Loads the DeductPrlSettingUS from Id.
    /// </summary>
    /// <param name="compId">compId</param>
    /// <param name="id">id</param>
    /// <returns>true if it is successful</returns>
    public bool Load(Int32 compId, Int32 id)
    {
      bool loaded = TryLoad(new KeyInfo<CompPy6Key>(new CompPy6Key(id, compId)));
      if(loaded)
      {
          PostPropertySet("", null);
      }
      return loaded;
    }

    /// <summary>
    /// Loads the DeductPrlSettingUS from Id.
    /// </summary>
    /// <param name="compId">compId</param>
    /// <param name="id">id</param>
    public void LoadExists(Int32 compId, Int32 id)
    {
      base.Load(new KeyInfo<CompPy6Key>(new CompPy6Key(id, compId)));
      PostPropertySet("", null);
    }

    /// <summary>
    /// Checks the DB and sees if it exists already.
    /// </summary>
    /// <param name="compId">compId</param>
    /// <param name="id">id</param>
    public static bool DoesExist(Int32 compId, Int32 id)
    {
      bool exist = false;
      try
      {
        exist = DeductPrlSettingUS.DoesEntityExist(new KeyInfo<CompPy6Key>(new CompPy6Key(id, compId)), DeductPrlSettingUSDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException e)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
           throw;
        DomainExceptionHandler.HandleException(e);
      }
      return exist;
    }

    /// <summary>
    /// Deletes all the records that matched based on the filter.
    /// </summary>
    /// <param name="filter">filter to decide what ones should be deleted</param>
    public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
    {
      try
      {
        DeductPrlSettingUSDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException e)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
           throw;
        DomainExceptionHandler.HandleException(e);
      }
    }

    #region Static Event wrappers

    /// <summary>
    /// Adds a SavedEventHandler.
    /// </summary>
    public static event SavedEventHandler DeductPrlSettingUSSaved
    {
      add
      {
        Entity.AddStaticSavedEventHandler(value, typeof(DeductPrlSettingUS));
      }
      remove
      {
        Entity.RemoveStaticSavedEventHandler(value, typeof(DeductPrlSettingUS));
      }
    }

    /// <summary>
    /// Adds a DeletedEventHandler.
    /// </summary>
    public static event DeletedEventHandler DeductPrlSettingUSDeleted
    {
      add
      {
        Entity.AddStaticDeletedEventHandler(value, typeof(DeductPrlSettingUS));
      }
      remove
      {
        Entity.RemoveStaticDeletedEventHandler(value, typeof(DeductPrlSettingUS));
      }
    }

    #endregion

}//end of DeductPrlSettingUS entity class definition
}

#region This Source Code was generated by a tool, changes to this source file may be overwritten
//------------------------------------------------------------------------------
// <autogenerated>
//     This code was generated by a tool: ACS Framework ObjectGenerator.
//
//ModelId: 71fcb2b2-c84a-41df-8b2e-f62570eb9727
//
//        Changes to this file may cause incorrect behavior and will be lost if
//        the code is regenerated.
// </autogenerated>
//------------------------------------------------------------------------------
#endregion
