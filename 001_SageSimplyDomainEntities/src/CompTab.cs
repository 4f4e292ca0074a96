namespace Sage.Simply.Domain.Entities
{
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using global::Simply.Domain.Utility;


/// <summary>
///  Summary description for the CompTab data entity.
/// </summary>
public class CompTab : SimplyEntity
{
	#region Constructors

	public CompTab()
  {
    MergeRule=TableMergeRule.Disallowed;
  }
	public CompTab(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
  {
    MergeRule=TableMergeRule.Disallowed;
  }
	public CompTab(ITracksChanges parent, string parentPropertyName, CompTabDHO dho): base(parent, parentPropertyName)
  {
		SetDHO(dho);
    MergeRule=TableMergeRule.Disallowed;
  }
  /// <summary>
  /// This is intended for internal use only.
  /// </summary>
  public CompTab(int compId, int jourID, int groupId)
  {
    // The key is written to the DHO directly, bypassing the setters, so building the entity
    // records no property change.
    this.MyDHO.CompId = compId;
    this.MyDHO.JourID = jourID;
    this.MyDHO.GroupId = groupId;
    MergeRule=TableMergeRule.Disallowed;
  }

	#endregion

	#region Properties

  protected CompTabDHO MyDHO
	{
		[System.Diagnostics.DebuggerStepThrough]
		get
		{
			return (CompTabDHO)this.DHO;
		}
	}
  /// <summary>
  /// this method is only exposed for internal Framework use and is not intended as a supported API.
  /// Gets the Entity's Primary Key
  /// </summary>
	public KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompTabKey> Key
	{
		[System.Diagnostics.DebuggerStepThrough]
		get
		{
			return (KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompTabKey>)MyDHO.Key;
		}
	}
  #region DLO and DAO accessors
  protected override EntityDLO DLO
  {
    get {  return Sage.Simply.DataAccess.CompTabDLO.Instance;  }
  }
  #endregion

  public virtual System.Int32 CompId
  {
    [System.Diagnostics.DebuggerStepThrough]
    get { return this.MyDHO.CompId;  }
    set
    {
      // The setter skips PrePropertySet and PostPropertySet when the value is unchanged, so
      // assigning the same value records no change.
      if(this.CompId != value)
      {
        this.PrePropertySet("CompId",this.CompId,value);
        // PostPropertySet runs in the finally block, so it always pairs with PrePropertySet even
        // if the DHO assignment throws.
        try
        {
          this.MyDHO.CompId = value;
        }
        finally
        {
          this.PostPropertySet("CompId",value);
        }
      }
    }
  }
  public virtual System.Int32 JourID
  {
    [System.Diagnostics.DebuggerStepThrough]
    get { return this.MyDHO.JourID;  }
    set
    {
      if(this.JourID != value)
      {
        this.PrePropertySet("JourID",this.JourID,value);
        try
        {
          this.MyDHO.JourID = value;
        }
        finally
        {
          this.PostPropertySet("JourID",value);
        }
      }
    }
  }
  public virtual System.Int32 GroupId
  {
    [System.Diagnostics.DebuggerStepThrough]
    get { return this.MyDHO.GroupId;  }
    set
    {
      if(this.GroupId != value)
      {
        this.PrePropertySet("GroupId",this.GroupId,value);
        try
        {
          this.MyDHO.GroupId = value;
        }
        finally
        {
          this.PostPropertySet("GroupId",value);
        }
      }
    }
  }
  public virtual System.Int32 Order
  {
    [System.Diagnostics.DebuggerStepThrough]
    get { return this.MyDHO.Order;  }
    set
    {
      if(this.Order != value)
      {
        this.PrePropertySet("Order",this.Order,value);
        try
        {
          this.MyDHO.Order = value;
        }
        finally
        {
          this.PostPropertySet("Order",value);
        }
      }
    }
  }
  public virtual System.Boolean Selected
  {
    [System.Diagnostics.DebuggerStepThrough]
    get { return this.MyDHO.Selected;  }
    set
    {
      if(this.Selected != value)
      {
        this.PrePropertySet("Selected",this.Selected,value);
        try
        {
          this.MyDHO.Selected = value;
        }
        finally
        {
          this.PostPropertySet("Selected",value);
        }
      }
    }
  }
	#endregion

	#region Methods
  #region DLO accessor methods

  public override int LockNextPID()
  {
    return Sage.Simply.DataAccess.CompTabDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
  }

  public override int GetNextPID()
  {
    return Sage.Simply.DataAccess.CompTabDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
  }
  public override bool IsStatusChanged()
  {
    return Sage.Simply.DataAccess.CompTabDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
  }

  #endregion

  public override SimplyEntity CreateInstance() 
  {
    return new CompTab();
  }

  protected override EntityDHO CreateDHO()
  {
    return new CompTabDHO();
  }

  /// <summary>
  /// This method returns all the properties of an entity based on primary key
  /// that was passed into the object.
  /// </summary>
  public override bool Load()
  {
    // The key is read straight from the DHO rather than from the public properties, which are
    // virtual. The load therefore uses whatever key the constructor or setters stored.
    bool result = this.Load(this.MyDHO.CompId,this.MyDHO.JourID,this.MyDHO.GroupId);
    if(result)
    {
      // A property name of "" with a null value signals a change to the whole entity, so bound
      // listeners refresh after a successful load. Nothing is raised when the row is missing.
      PostPropertySet("",null);
    }
    return result;
  }

  /// <summary>
  /// Loads this entity and its children based on the passed in key.
  /// </summary>
  public bool LoadWithChildren(System.Int32 compId,System.Int32 jourID,System.Int32 groupId)
  {
    return LoadWithChildren(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompTabKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.CompTabKey(compId, jourID, groupId)));
  }

  public override void RejectChanges()
  {
    base.RejectChanges();
  }

	protected override void ResetAsAddedInternal()
	{
		base.ResetAsAddedInternal();
    // The three key fields are cleared so that an entity reset as added does not carry the key of
    // the row it came from.
    this.MyDHO.CompId = 0;
    this.MyDHO.JourID = 0;
    this.MyDHO.GroupId = 0;
  }

  public override void Merge(object fromDisk, bool throwIfMergeRequired)
  {
    CompTab entity = fromDisk as CompTab;
    if(entity == null)
    {
      // A null or non-CompTab argument cannot be merged, so this throws with an empty property
      // name instead of silently doing nothing.
      throw new MergePropertyException("CompTab",String.Empty,this,null);
    }
    bool foundOriginal = false;
    object original=null;
    //determine if the cursorkey value being brought from disk is the same...
		 foundOriginal=GetOriginalFieldValue("CompId", out original);
     // With no recorded original, the field was not edited locally, so the current value stands in
     // as the original. The exception branch below then cannot fire for it.
     if(!foundOriginal)
     {
       original = CompId;
     }
     if(!Object.Equals(original,entity.CompId))
     {
       // This throws only when the field was edited locally and differs from disk. For example,
       // original 1, local 2 and disk 3 throws. Original 1, local 3 and disk 3 is accepted.
       if(foundOriginal && !Object.Equals(CompId,entity.CompId))
       {
          //unmergable changes
          throw new MergePropertyException("CompTab","CompId",CompId,entity.CompId);
       }

       //otherwise merge the cursorkey values
       CompId = entity.CompId; 
     }
		 foundOriginal=GetOriginalFieldValue("JourID", out original);
     if(!foundOriginal)
     {
       original = JourID;
     }
     if(!Object.Equals(original,entity.JourID))
     {
       if(foundOriginal && !Object.Equals(JourID,entity.JourID))
       {
          //unmergable changes
          throw new MergePropertyException("CompTab","JourID",JourID,entity.JourID);
       }

       //otherwise merge the cursorkey values
       JourID = entity.JourID; 
     }
		 foundOriginal=GetOriginalFieldValue("GroupId", out original);
     if(!foundOriginal)
     {
       original = GroupId;
     }
     if(!Object.Equals(original,entity.GroupId))
     {
       if(foundOriginal && !Object.Equals(GroupId,entity.GroupId))
       {
          //unmergable changes
          throw new MergePropertyException("CompTab","GroupId",GroupId,entity.GroupId);
       }

       //otherwise merge the cursorkey values
       GroupId = entity.GroupId; 
     }



     
    // Order is brought from disk IF...
    // 1) this entity does not have "original" Order for this entity. (i.e. it was not modified)
    //  OR
    // 2) Order current value is the same as the one from disk
    //
    // Otherwise, both user and others have changed Order for this entity.
    // If both changed Order to different values, it is considered
    // an unmergable change and we throw. If both changed it to the same value, this is no problem.

     foundOriginal=GetOriginalFieldValue("Order", out original);
     if(!foundOriginal)
     {
       original = Order;
     }
     if(!Object.Equals(original,entity.Order))
     {
       if(foundOriginal && !Object.Equals(Order,entity.Order))
       {
          //unmergable changes
          throw new MergePropertyException("CompTab","Order",Order,entity.Order);
       }

       //otherwise merge the Order values
       Order=entity.Order;  
     }
    // Selected is brought from disk IF...
    // 1) this entity does not have "original" Selected for this entity. (i.e. it was not modified)
    //  OR
    // 2) Selected current value is the same as the one from disk
    //
    // Otherwise, both user and others have changed Selected for this entity.
    // If both changed Selected to different values, it is considered
    // an unmergable change and we throw. If both changed it to the same value, this is no problem.

     foundOriginal=GetOriginalFieldValue("Selected", out original);
     if(!foundOriginal)
     {
       original = Selected;
     }
     if(!Object.Equals(original,entity.Selected))
     {
       if(foundOriginal && !Object.Equals(Selected,entity.Selected))
       {
          //unmergable changes
          throw new MergePropertyException("CompTab","Selected",Selected,entity.Selected);
       }

       //otherwise merge the Selected values
       Selected=entity.Selected;  
     }
    // This runs after every field rule has been applied, so any special merging sees the already
    // merged key, Order and Selected values.
    this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
  }

  #region Implemention of Methods Local to this entity class
  protected override Entity NewBasedOnCurrent()
	{
    CompTab entity = new CompTab();
    // The copy is loaded from storage by this entity's key, so it reflects the stored row and not
    // the unsaved edits on this instance.
    entity.LoadByKey(this.DHO.Key);
		return entity;
	}
	private void LoadByKey(KeyInfoBase keyInfo)
  {
    base.Load(keyInfo);
  }

  #endregion

  public static  System.Int32 DeleteAll()
	{
    int ret=0;
		#region Validation logic
		#endregion

		#region Audit logic
		#endregion

		#region Pre-Save logic
		#endregion

		#region Save / Delete logic
				try {
			// This deletes every row in the table, and ret holds the count returned by the DLO.
			ret=Sage.Simply.DataAccess.CompTabDLO.Instance.DeleteAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		catch(DatabaseException ex)
		{
			// Inside a transaction the database error is rethrown so the caller can roll back.
			// Outside one it goes to the shared handler, and the method returns the default it was
			// initialised with.
			if(SimplySystem.Instance.TransactionManager.InTransaction)
			{
				throw;
			}
			DomainExceptionHandler.HandleException(ex);
		}
		#endregion

		#region Post-Save logic
		#endregion
    return ret;
	}

  /// <summary>
  /// Returns the number of CompTab entities
  /// </summary>
  public static  System.Int64 CountAll()
  {
    long result=0;
		#region Validation logic
		#endregion

		#region Audit logic
		#endregion

		#region Pre-Save logic
		#endregion

		#region Save / Delete logic
				try {
			result=Sage.Simply.DataAccess.CompTabDLO.Instance.CountAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		catch(DatabaseException ex)
		{
			// Inside a transaction the error is rethrown. Otherwise it is handled and the method
			// returns 0.
			if(SimplySystem.Instance.TransactionManager.InTransaction)
			{
				throw;
			}
			DomainExceptionHandler.HandleException(ex);
		}
		#endregion

		#region Post-Save logic
		#endregion
    return result;
  }

  /// <summary>
  /// Returns whether any CompTab entities exist
  /// </summary>
  public static  bool DoesAnyExist()
  {
    bool result=false;
		#region Validation logic
		#endregion

		#region Audit logic
		#endregion

		#region Pre-Save logic
		#endregion

		#region Save / Delete logic
				try {
			result=CompTabDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
		}
		catch(DatabaseException ex)
		{
			// Inside a transaction the error is rethrown. Otherwise it is handled and the method
			// returns false.
			if(SimplySystem.Instance.TransactionManager.InTransaction)
			{
				throw;
			}
			DomainExceptionHandler.HandleException(ex);
		}
		#endregion

		#region Post-Save logic
		#endregion
    return result;
  }

  /// <summary>
  /// Delete an entity by its keys.
  /// </summary>
	public static  void Delete(System.Int32 compId,System.Int32 jourID,System.Int32 groupId)
	{
		#region Validation logic
		#endregion

		#region Audit logic
		#endregion

		#region Pre-Save logic
		#endregion

		#region Save / Delete logic
				try {
			// The single key is wrapped in an array because DeleteKeys takes a batch of keys.
			Sage.Simply.DataAccess.CompTabDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompTabKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.CompTabKey(compId,jourID,groupId)) },Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		catch(DatabaseException ex)
		{
			if(SimplySystem.Instance.TransactionManager.InTransaction)
			{
				throw;
			}
			DomainExceptionHandler.HandleException(ex);
		}
		#endregion

		#region Post-Save logic
		#endregion
	}
  /// <summary>
  /// This method returns all the properties of an entity based on its primary key.
  /// </summary>
	public bool Load(System.Int32 compId,System.Int32 jourID,System.Int32 groupId)
	{
    // TryLoad reports a missing row as false, unlike LoadExists, which throws.
    bool result = this.TryLoad(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompTabKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.CompTabKey(compId,jourID,groupId)));
    if(result)
    {
      PostPropertySet("",null);
    }
    return result;
	}
  /// <summary>
  /// This method loads an entity based on its primary key.
  /// It throws an exception if the entity was not found.
  /// </summary>
	public void LoadExists(System.Int32 compId,System.Int32 jourID,System.Int32 groupId)
	{
		#region Pre-Load logic
		#endregion

    // base.Load throws when the row is not found, so the change notification below runs only after
    // a successful load.
    base.Load(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompTabKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.CompTabKey(compId,jourID,groupId)));

		#region Post-Load logic
		#endregion
    PostPropertySet("",null);
	}

  /// <summary>
  /// Determines whether an entity exists based on the primary key.
  /// </summary>
	public static bool DoesExist(System.Int32 compId,System.Int32 jourID,System.Int32 groupId)
	{
    bool result=false;
		#region Validation logic
		#endregion
		#region Audit logic
		#endregion
		#region Pre-Save logic
		#endregion
		#region Save / Delete logic
		try 
    {
      result=DoesEntityExist(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompTabKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.CompTabKey(compId,jourID,groupId)),Sage.Simply.DataAccess.CompTabDLO.Instance,Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		catch(DatabaseException ex)
		{
			// Inside a transaction the error is rethrown. Otherwise it is handled and the method
			// reports false.
			if(SimplySystem.Instance.TransactionManager.InTransaction)
			{
				throw;
			}
			DomainExceptionHandler.HandleException(ex);
		}
		#endregion

		#region Post-Save logic
		#endregion
    return result;
	}

  public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
	{
		#region Validation logic
		#endregion

		#region Audit logic
		#endregion

		#region Pre-Save logic
		#endregion

		#region Save / Delete logic
				try {
			// The filter is passed to the DLO unchecked, so its rules decide which rows are
			// removed.
			Sage.Simply.DataAccess.CompTabDLO.Instance.Delete(filter,Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		catch(DatabaseException ex)
		{
			if(SimplySystem.Instance.TransactionManager.InTransaction)
			{
				throw;
			}
			DomainExceptionHandler.HandleException(ex);
		}
		#endregion

		#region Post-Save logic
		#endregion
	}
  #endregion

	#region Events
  /// <summary>
  /// This event identifies when the object on the Server (this one)
  /// was saved and sends client side all the property values from the save.
  /// This gives the client a chance to incorporate changes made during
  /// state rules, denormalizations, or other.
  /// </summary>
  public static event SavedEventHandler CompTabSaved
  {
    add
    {
      // Handlers are stored per type by the base Entity, so subscribing here affects every CompTab
      // instance.
      Entity.AddStaticSavedEventHandler(value, typeof(CompTab));
    }
    remove
    {
      Entity.RemoveStaticSavedEventHandler(value, typeof(CompTab));
    }
  }
  /// <summary>
  /// This event informs any listener that the entity with the specified 
  /// key was deleted and any object relying on the data or existence of this
  /// entity needs to update itself.
  /// </summary>
  public static event DeletedEventHandler CompTabDeleted
  {
    add
    {
      Entity.AddStaticDeletedEventHandler(value, typeof(CompTab));
    }
    remove
    {
      Entity.RemoveStaticDeletedEventHandler(value, typeof(CompTab));
    }
  }
	#endregion

	} //end of CompTab entity
}
