/*
 * Represents one vendor user-defined-fields record: the entity wraps a VendorUDFDHO row object and
 * sends every read, write, count and delete to the VendorUDFDLO singleton, using
 * ConnectionManager.Instance.GlobalOperation. The five UsrDfnd text fields are capped at 50
 * characters by validation attributes, and Merge reconciles this copy with a freshly read one,
 * field by field. The static helpers share one error rule: a DatabaseException is rethrown inside
 * a transaction; otherwise it goes to DomainExceptionHandler and the helper returns its default
 * result. Every constructor sets the same MergeRule.
 */
using System;
using System.Diagnostics;

using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities 
{
  public class VendorUDF : NonAcctUDF
  {
    #region Constants

    /// <summary>
    /// These constants hold the same limit the UsrDfnd overrides below enforce, but the attributes
    /// repeat 50 as a literal, so changing a constant here does not change validation.
    /// </summary>
    public const int LENGTH_USR_DFND1 = 50;
    public const int LENGTH_USR_DFND2 = 50;
    public const int LENGTH_USR_DFND3 = 50;
    public const int LENGTH_USR_DFND4 = 50;
    public const int LENGTH_USR_DFND5 = 50;

    #endregion Constants
    
    #region Constructors

    public VendorUDF() : base() 
    {
      // Each constructor sets UseChildIfNotMerged, so instances get the same merge rule however
      // they are created.
      MergeRule = TableMergeRule.UseChildIfNotMerged;
    }

    public VendorUDF(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName) 
    {
      MergeRule = TableMergeRule.UseChildIfNotMerged;
    }

    public VendorUDF(ITracksChanges parent, string parentPropertyName, VendorUDFDHO dho) : base(parent, parentPropertyName) 
    {
      // The row object is attached before the merge rule is set. VendorUDFList.TransformDHO builds
      // entities through this constructor, passing the list as parent and "Data" as the property
      // name.
      SetDHO(dho);      
      MergeRule = TableMergeRule.UseChildIfNotMerged;
    }

    /// <summary>
    /// Instantiates a new instance with the specified ID.
    /// </summary>
    /// <param name="id">The ID ot use for the new instance.</param>
    public VendorUDF(int id)
    {
      // Only the ID is set; nothing is read here. The other fields keep what the row object holds
      // until Load() runs, which reads this ID back from MyDHO.
      MyDHO.ID = id;
      MergeRule = TableMergeRule.UseChildIfNotMerged;
    }

    #endregion
    
    #region Properties

    /// <summary>
    /// Typed view of the base DHO. The cast throws if the attached row object is not a
    /// VendorUDFDHO.
    /// </summary>
    protected VendorUDFDHO MyDHO
    {
      [DebuggerStepThrough]
      get { return (VendorUDFDHO)DHO; }
    }

    /// <summary>
    /// The key is a single int, the same kind of key VendorUDFList.GetByKey, Load(int), Delete(int)
    /// and DoesExist(int) wrap.
    /// </summary>
    public KeyInfo<int> Key
    { 
      [DebuggerStepThrough]
      get { return (KeyInfo<int>)MyDHO.Key; } 
    }

    /// <summary>
    /// Returns the DLO object associated with this component. 
    /// </summary>
    protected override EntityDLO DLO
    {
      get { return VendorUDFDLO.Instance; }
    }

    
/// <summary>
/// The overrides add only the length attribute; get and set pass straight through to the base
/// property.
/// </summary>
[ValidateStringLength(MaxLength=50)]
public override string UsrDfnd1
 {
  get { return base.UsrDfnd1; }
  set { base.UsrDfnd1 = value; }
 }

[ValidateStringLength(MaxLength=50)]
public override string UsrDfnd2
 {
  get { return base.UsrDfnd2; }
  set { base.UsrDfnd2 = value; }
 }

[ValidateStringLength(MaxLength=50)]
public override string UsrDfnd3
 {
  get { return base.UsrDfnd3; }
  set { base.UsrDfnd3 = value; }
 }

[ValidateStringLength(MaxLength=50)]
public override string UsrDfnd4
 {
  get { return base.UsrDfnd4; }
  set { base.UsrDfnd4 = value; }
 }

[ValidateStringLength(MaxLength=50)]
public override string UsrDfnd5
 {
  get { return base.UsrDfnd5; }
  set { base.UsrDfnd5 = value; }
 }



    #endregion properties

    
#region Methods 
        
    #region overrides

    /// <summary>
    /// LockNextPID, GetNextPID and IsStatusChanged ignore this instance's data and ask the DLO,
    /// under the global operation.
    /// </summary>
    public override int LockNextPID()
    {
      return VendorUDFDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    public override int GetNextPID()
    {
      return VendorUDFDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    public override bool IsStatusChanged()
    {
      return VendorUDFDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    }

    #endregion overrides

    /// <summary>
    /// Create and return a new instance of the class with default values.
    /// </summary>
    /// <returns>A new default instance of the class.</returns>
    public override SimplyEntity CreateInstance()
    {
      return new VendorUDF();
    }

    protected override EntityDHO CreateDHO()
    {
      return new VendorUDFDHO();
    }

    /// <summary>
    /// Override the Load to Post the Property Set event.
    /// </summary>
    public override bool Load()
    {
      // The ID already on the row object is the key. Load(int) uses TryLoad, so a missing row
      // gives false rather than an exception, and the property-set notice follows only a
      // successful read.
      bool success = Load(MyDHO.ID);
      if (success)
      {
        PostPropertySet(string.Empty, null);
      } // if

      return success;
    }
    
    public bool LoadWithChildren(int id)
    {
      // Wraps the int id in the same KeyInfo<int> key used elsewhere before the base method loads
      // the record and its children.
      return base.LoadWithChildren(new KeyInfo<int>(id));
    }

    public override void RejectChanges()
    {
      base.RejectChanges();
    } 

    protected override void ResetAsAddedInternal()
    {
      // The base reset runs first, then the ID is cleared to 0, so the entity no longer carries
      // the key of the row it was copied from.
      base.ResetAsAddedInternal();

      MyDHO.ID = 0;
    } 

    public  override void Merge(object fromDisk, bool throwIfMergeRequired)
    {
      // fromDisk must be a VendorUDF; anything else, including null, raises MergePropertyException
      // with "none" as the field name.
      VendorUDF OtherVendorUDF = fromDisk as VendorUDF;
      if (OtherVendorUDF == null)
        throw new MergePropertyException("VendorUDF", "none", this, null);

      object current;
      bool hasOrig;  
      // Each field uses the same three-way check. The baseline is the recorded original value if
      // one exists, else the current value. If disk differs from the baseline, a locally edited
      // field that also differs from disk is a conflict; otherwise the disk value is taken.
      // Example: original "A", local "B", disk "C" throws. Local "A" with no original and disk "C"
      // becomes "C". Original "A", local "B", disk "B" sets "B" without error.
      hasOrig = GetOriginalFieldValue("ID", out current);
      if (!hasOrig)
        current = ID;
      if (!Object.Equals(current, OtherVendorUDF.ID))
      {
        if (hasOrig && !Object.Equals(ID, OtherVendorUDF.ID))
          throw new MergePropertyException("VendorUDF", "ID", ID, OtherVendorUDF.ID);
        ID = OtherVendorUDF.ID;
      }
      hasOrig = GetOriginalFieldValue("UsrDfnd1", out current);
      if (!hasOrig)
        current = UsrDfnd1;
      if (!Object.Equals(current, OtherVendorUDF.UsrDfnd1))
      {
        if (hasOrig && !Object.Equals(UsrDfnd1, OtherVendorUDF.UsrDfnd1))
          throw new MergePropertyException("VendorUDF", "UsrDfnd1", UsrDfnd1, OtherVendorUDF.UsrDfnd1);
        UsrDfnd1 = OtherVendorUDF.UsrDfnd1;
      }
      hasOrig = GetOriginalFieldValue("UsrDfnd2", out current);
      if (!hasOrig)
        current = UsrDfnd2;
      if (!Object.Equals(current, OtherVendorUDF.UsrDfnd2))
      {
        if (hasOrig && !Object.Equals(UsrDfnd2, OtherVendorUDF.UsrDfnd2))
          throw new MergePropertyException("VendorUDF", "UsrDfnd2", UsrDfnd2, OtherVendorUDF.UsrDfnd2);
        UsrDfnd2 = OtherVendorUDF.UsrDfnd2;
      }
      hasOrig = GetOriginalFieldValue("UsrDfnd3", out current);
      if (!hasOrig)
        current = UsrDfnd3;
      if (!Object.Equals(current, OtherVendorUDF.UsrDfnd3))
      {
        if (hasOrig && !Object.Equals(UsrDfnd3, OtherVendorUDF.UsrDfnd3))
          throw new MergePropertyException("VendorUDF", "UsrDfnd3", UsrDfnd3, OtherVendorUDF.UsrDfnd3);
        UsrDfnd3 = OtherVendorUDF.UsrDfnd3;
      }
      hasOrig = GetOriginalFieldValue("UsrDfnd4", out current);
      if (!hasOrig)
        current = UsrDfnd4;
      if (!Object.Equals(current, OtherVendorUDF.UsrDfnd4))
      {
        if (hasOrig && !Object.Equals(UsrDfnd4, OtherVendorUDF.UsrDfnd4))
          throw new MergePropertyException("VendorUDF", "UsrDfnd4", UsrDfnd4, OtherVendorUDF.UsrDfnd4);
        UsrDfnd4 = OtherVendorUDF.UsrDfnd4;
      }
      hasOrig = GetOriginalFieldValue("UsrDfnd5", out current);
      if (!hasOrig)
        current = UsrDfnd5;
      if (!Object.Equals(current, OtherVendorUDF.UsrDfnd5))
      {
        if (hasOrig && !Object.Equals(UsrDfnd5, OtherVendorUDF.UsrDfnd5))
          throw new MergePropertyException("VendorUDF", "UsrDfnd5", UsrDfnd5, OtherVendorUDF.UsrDfnd5);
        UsrDfnd5 = OtherVendorUDF.UsrDfnd5;
      }
      // The PopInfo fields follow the same pattern but have no override or length attribute in
      // this class.
      hasOrig = GetOriginalFieldValue("PopInfo1", out current);
      if (!hasOrig)
        current = PopInfo1;
      if (!Object.Equals(current, OtherVendorUDF.PopInfo1))
      {
        if (hasOrig && !Object.Equals(PopInfo1, OtherVendorUDF.PopInfo1))
          throw new MergePropertyException("VendorUDF", "PopInfo1", PopInfo1, OtherVendorUDF.PopInfo1);
        PopInfo1 = OtherVendorUDF.PopInfo1;
      }
      hasOrig = GetOriginalFieldValue("PopInfo2", out current);
      if (!hasOrig)
        current = PopInfo2;
      if (!Object.Equals(current, OtherVendorUDF.PopInfo2))
      {
        if (hasOrig && !Object.Equals(PopInfo2, OtherVendorUDF.PopInfo2))
          throw new MergePropertyException("VendorUDF", "PopInfo2", PopInfo2, OtherVendorUDF.PopInfo2);
        PopInfo2 = OtherVendorUDF.PopInfo2;
      }
      hasOrig = GetOriginalFieldValue("PopInfo3", out current);
      if (!hasOrig)
        current = PopInfo3;
      if (!Object.Equals(current, OtherVendorUDF.PopInfo3))
      {
        if (hasOrig && !Object.Equals(PopInfo3, OtherVendorUDF.PopInfo3))
          throw new MergePropertyException("VendorUDF", "PopInfo3", PopInfo3, OtherVendorUDF.PopInfo3);
        PopInfo3 = OtherVendorUDF.PopInfo3;
      }
      hasOrig = GetOriginalFieldValue("PopInfo4", out current);
      if (!hasOrig)
        current = PopInfo4;
      if (!Object.Equals(current, OtherVendorUDF.PopInfo4))
      {
        if (hasOrig && !Object.Equals(PopInfo4, OtherVendorUDF.PopInfo4))
          throw new MergePropertyException("VendorUDF", "PopInfo4", PopInfo4, OtherVendorUDF.PopInfo4);
        PopInfo4 = OtherVendorUDF.PopInfo4;
      }
      hasOrig = GetOriginalFieldValue("PopInfo5", out current);
      if (!hasOrig)
        current = PopInfo5;
      if (!Object.Equals(current, OtherVendorUDF.PopInfo5))
      {
        if (hasOrig && !Object.Equals(PopInfo5, OtherVendorUDF.PopInfo5))
          throw new MergePropertyException("VendorUDF", "PopInfo5", PopInfo5, OtherVendorUDF.PopInfo5);
        PopInfo5 = OtherVendorUDF.PopInfo5;
      }
      // throwIfMergeRequired plays no part in the field checks above; it is only passed on here,
      // after every field has been reconciled.
      PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    }

    /// <summary>
    /// Creates a new VendorUDF containing a DHO loaded based on the value of the current Key
    /// </summary>
    protected override Entity NewBasedOnCurrent()
    {
      // The fresh instance is loaded from the current key, so it reflects the stored row, not this
      // instance's unsaved edits.
      VendorUDF newVendorUDF = new VendorUDF();
      newVendorUDF.LoadByKey(DHO.Key);
      return newVendorUDF;
    }

    private void LoadByKey(KeyInfoBase keyInfo)
    {
      // Calls the base Load(KeyInfoBase) directly, bypassing this class's Load overloads and their
      // property-set notice.
      base.Load(keyInfo);
    }
    
    #region Static Load/Delete methods

    #region DeleteAll/CountAll
    /// <summary>
    /// Deletes all the records in the physical tables.
    /// </summary>
    /// <returns>The number of records deleted.</returns>
    public static int DeleteAll()
    {
      // Stays 0 if the delete fails outside a transaction and the handler returns, so callers
      // cannot tell "nothing deleted" from a handled failure.
      int count = 0;

      try 
      {
        count = VendorUDFDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
      } 
      catch (DatabaseException de) 
      {
        // Inside a transaction the exception is rethrown so it reaches the code running the
        // transaction; outside one it is handled here instead.
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        DomainExceptionHandler.HandleException(de);
      }  

      return count;
    }

    /// <summary>
    /// Count all the records in the physical tables.
    /// </summary>
    /// <returns>The number of records.</returns>
    public static long CountAll()
    {
      long count = 0;

      try 
      {
        count = VendorUDFDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
      } 
      catch (DatabaseException de) 
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        DomainExceptionHandler.HandleException(de);
      }  

      return count;
    }

    /// <summary>
    /// Returns existence of records in the Vendoruser_defined table
    /// </summary>
    /// <returns>True if records exist in the database, false if not.</returns>
    public static bool DoesAnyExist()
    {
      // A handled database error leaves this false, the same result as an empty table.
      bool exists = false;
      try
      {
        exists = VendorUDFDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException de)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        DomainExceptionHandler.HandleException(de);
      }
      return exists;
    }

    #endregion DeleteAll/CountAll       

    #region Delete by Table PK

    /// <summary>
    /// Deletes one Vendoruser_defined physical record from the database.
    ///</summary>
    /// <param name="id">Unique id of the Vendoruser_defined record</param>
    public static void Delete(int id)
    {
      try
      {
        // The single id is wrapped in a one-element key array, because the DLO deletes by a list
        // of keys.
        VendorUDFDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
      } 
      catch (DatabaseException de)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        DomainExceptionHandler.HandleException(de);
      }
    } 
    #endregion

    #region Load by Table PK

    /// <summary>
    /// Loads the current Entity based on the Vendoruser_defined primary key.
    /// </summary>
    /// <param name="id">Unique id of the Vendoruser_defined record</param>
    public bool Load(int id)
    { 
      // TryLoad reports a missing row as false instead of throwing; PostPropertySet only runs once
      // data has actually been read.
      bool result = TryLoad(new KeyInfo<int>(id));
      if (result)
      {
        PostPropertySet(string.Empty, null);
      }

      return result;
    }

    /// <summary>
    /// Loads the current Entity based on the Vendoruser_defined primary key, and raising an
    /// EntityMissingException if the record does not exist in the database.
    /// </summary>
    /// <param name="id">Unique id of the Vendoruser_defined record</param>
    public void LoadExists(int id)
    {
      // Unlike Load(int), this uses base.Load, which the summary says raises
      // EntityMissingException when no row matches. The property-set notice is then posted
      // unconditionally.
      base.Load(new KeyInfo<int>(id));
      PostPropertySet(string.Empty, null);
    }
    
    /// <summary>
    /// Indicates whether there is an existing Vendoruser_defined record in the database.
    /// </summary>
    /// <param name="id">Unique id of the Vendoruser_defined record</param>
    public static bool DoesExist(int id)
    {
      bool result = false;
      try 
      {
         // Checks existence through the shared Entity helper, without loading this class. A
         // handled database error returns false, like a missing record.
         result = Entity.DoesEntityExist(new KeyInfo<int>(id), VendorUDFDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException de)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        DomainExceptionHandler.HandleException(de);
      }
      return result;
    } 

    #endregion

    #region Delete with Filter
    /// <summary>
    /// Delete physical records based on a filter.
    /// </summary>
    /// <param name="filter">The filter object to filter the loaded records.</param>
    public static void Delete(EntityFilter filter)
    {
      try
      {
        // The filter is passed to the DLO as is, and the same transaction rule decides whether a
        // failure is rethrown.
        VendorUDFDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
      } 
      catch (DatabaseException de)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        DomainExceptionHandler.HandleException(de);
      }
    }
    #endregion

    #endregion

    /// <summary>
    /// Adds a Saved event handler
    /// </summary>
    public static event SavedEventHandler VendorUDFSaved
    {
      add
      {
        // Handlers are registered against the VendorUDF type through Entity, not against one
        // instance, so add and remove must pass the same delegate.
        Entity.AddStaticSavedEventHandler(value, typeof(VendorUDF));
      }
      remove
      {
        Entity.RemoveStaticSavedEventHandler(value, typeof(VendorUDF));
      }
    }

    /// <summary>
    /// Adds a Deleted event handler
    /// </summary>
    public static event DeletedEventHandler VendorUDFDeleted
    {
      add
      {
        // Deleted handlers use the same per-type registration as VendorUDFSaved.
        Entity.AddStaticDeletedEventHandler(value, typeof(VendorUDF));
      }
      remove
      {
        Entity.RemoveStaticDeletedEventHandler(value, typeof(VendorUDF));
      }
    }

#endregion  

  }

}
