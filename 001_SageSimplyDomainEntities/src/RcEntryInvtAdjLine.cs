using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;
namespace Sage.Simply.Domain.Entities
{
  ///<summary>
  /// This is a generated class which cannot be modified.  Additional 
  /// business logic should be added to RcEntryBase
  /// The original corresponding entity was: RcEntryInvtAdjLine.
  ///</summary>
  public class RcEntryInvtAdjLine : RcEntryBase
  {
    public const int LENGTH_UNIT = 15;

    private RcEntryInvtAdjProjectList m_adjProjectLines;

    #region Constructors

      public RcEntryInvtAdjLine() : 
            base()
      {
      // Merging goes column by column, as in Merge below, not row by row.
      this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.PropertyByProperty;
	}

    public RcEntryInvtAdjLine(ITracksChanges parent, String parentPropertyName) : 
        base(parent, parentPropertyName)
    {
      this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.PropertyByProperty;
    }

    public RcEntryInvtAdjLine(ITracksChanges parent, String parentPropertyName, RcEntryInvtAdjLineDHO dho) : 
        base(parent, parentPropertyName)
    {
      this.SetDHO(dho);
      this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.PropertyByProperty;
    }


    /// <summary>
    /// Sets only the key fields, ready for the parameterless Load(). No parent is registered.
    /// </summary>
    public RcEntryInvtAdjLine(Int32 rCAdjId, Int16 lineNum)
    {
      this.MyDHO.RCAdjId = rCAdjId;
      this.MyDHO.LineNum = lineNum;
      this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.PropertyByProperty;
    }

    #endregion

    #region Public Properties

    /// <summary>The data holding object that holds information from the database.</summary> 
    protected RcEntryInvtAdjLineDHO MyDHO
    { 
      [DebuggerStepThrough]
      get 
      {
        return (RcEntryInvtAdjLineDHO)this.DHO;
      }
    }

    /// <summary>A reference to this entity's unique key.</summary> 
    public KeyInfo<RCAdjLKey> Key
    {
      [DebuggerStepThrough]
      get { return (KeyInfo<RCAdjLKey>)this.MyDHO.Key; }
    }

    protected override Boolean HasAChild
    {
      get { return true;}	
    }


    /// <summary> 
    /// The DLO has methods that can retrieve collections of data holding objects rather than business objects.  However, they do not 
    /// include popuplations of child data holding objects.  Please use a .Load() on an individual business object if you need to make sure all child relationships are established.
    /// </summary> 
    protected override EntityDLO DLO
    {
      get{return RcEntryInvtAdjLineDLO.Instance;}
    }
    #endregion

    #region Public Properties

    public virtual Int32 RCAdjId
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.RCAdjId; }

      set
      {
        // Assigning an equal value skips both notifications, so it records no change.
        if (this.RCAdjId != value)
          {
          PrePropertySet("RCAdjId", RCAdjId, value);
            // The finally block makes PostPropertySet run after PrePropertySet even if the
            // assignment throws.
            try { this.MyDHO.RCAdjId = value; }
            finally { this.PostPropertySet("RCAdjId", value); } 
          }
      }
    }

    public virtual Int16 LineNum
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.LineNum; }

      set
      {
        if (this.LineNum != value)
          {
          PrePropertySet("LineNum", LineNum, value);
            try { this.MyDHO.LineNum = value; }
            finally { this.PostPropertySet("LineNum", value); } 
          }
      }
    }

    public virtual Int32 InventId
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.InventId; }

      set
      {
        if (this.InventId != value)
          {
          PrePropertySet("InventId", InventId, value);
            try { this.MyDHO.InventId = value; }
            finally { this.PostPropertySet("InventId", value); } 
          }
      }
    }

    public virtual Double Quantity
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.Quantity; }

      set
      {
        if (this.Quantity != value)
          {
          PrePropertySet("Quantity", Quantity, value);
            try { this.MyDHO.Quantity = value; }
            finally { this.PostPropertySet("Quantity", value); } 
          }
      }
    }

    public virtual Int32 AcctId
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.AcctId; }

      set
      {
        if (this.AcctId != value)
          {
          PrePropertySet("AcctId", AcctId, value);
            try { this.MyDHO.AcctId = value; }
            finally { this.PostPropertySet("AcctId", value); } 
          }
      }
    }

    public virtual Double Amt
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.Amt; }

      set
      {
        if (this.Amt != value)
          {
          PrePropertySet("Amt", Amt, value);
            try { this.MyDHO.Amt = value; }
            finally { this.PostPropertySet("Amt", value); } 
          }
      }
    }

    public virtual Boolean AcctInteg
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.AcctInteg; }

      set
      {
        if (this.AcctInteg != value)
          {
          PrePropertySet("AcctInteg", AcctInteg, value);
            try { this.MyDHO.AcctInteg = value; }
            finally { this.PostPropertySet("AcctInteg", value); } 
          }
      }
    }

    public virtual Boolean CalcAmt
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.CalcAmt; }

      set
      {
        if (this.CalcAmt != value)
          {
          PrePropertySet("CalcAmt", CalcAmt, value);
            try { this.MyDHO.CalcAmt = value; }
            finally { this.PostPropertySet("CalcAmt", value); } 
          }
      }
    }

    public virtual Boolean UnitDef
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.UnitDef; }

      set
      {
        if (this.UnitDef != value)
          {
          PrePropertySet("UnitDef", UnitDef, value);
            try { this.MyDHO.UnitDef = value; }
            finally { this.PostPropertySet("UnitDef", value); } 
          }
      }
    }

    public virtual Int16 UnitType
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.UnitType; }

      set
      {
        if (this.UnitType != value)
          {
          PrePropertySet("UnitType", UnitType, value);
            try { this.MyDHO.UnitType = value; }
            finally { this.PostPropertySet("UnitType", value); } 
          }
      }
    }

    public virtual Double UnitRel
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.UnitRel; }

      set
      {
        if (this.UnitRel != value)
          {
          PrePropertySet("UnitRel", UnitRel, value);
            try { this.MyDHO.UnitRel = value; }
            finally { this.PostPropertySet("UnitRel", value); } 
          }
      }
    }

	/// <summary>
	/// Limit of 15, the same as LENGTH_UNIT.
	/// </summary>
	[ValidateStringLength(MaxLength = 15)]
    public virtual String Unit
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.Unit; }

      set
      {
        if (this.Unit != value)
          {
          PrePropertySet("Unit", Unit, value);
            try { this.MyDHO.Unit = value; }
            finally { this.PostPropertySet("Unit", value); } 
          }
      }
    }

    public virtual Int32 AcctDptId
    {
		[DebuggerStepThrough]
      get { return this.MyDHO.AcctDptId; }

      set
      {
        if (this.AcctDptId != value)
          {
          PrePropertySet("AcctDptId", AcctDptId, value);
            try { this.MyDHO.AcctDptId = value; }
            finally { this.PostPropertySet("AcctDptId", value); } 
          }
      }
    }

    /// <summary>
    /// Created lazily and cached in m_adjProjectLines until DetachFromWrappers clears it.
    /// </summary>
    public virtual RcEntryInvtAdjProjectList AdjProjectLines
    {
      get
      {
        // If first time accessed
        if( this.m_adjProjectLines == null )
        { 
          // The list wraps the DHO's own child collection, so edits made through it land in the
          // same data that Save writes.
          this.m_adjProjectLines = new RcEntryInvtAdjProjectList(this.MyDHO.AdjProjectLines);	
          // Registers this line as parent under "AdjProjectLines" so child changes are reported up
          // through this entity.
          this.m_adjProjectLines.SetParentInfo(this, "AdjProjectLines"); 
			  //If this instance is not new, then autoload the rest of list
				if( !this.IsAdded && !this.MyDHO.AdjProjectLines.HasAnyDataBeenLoaded )
	      {
					// Loads from the store only for a record that exists there and whose children
					// were never loaded. A newly added line starts with an empty list instead.
					this.m_adjProjectLines.LoadAll();
	      }
        }
        return this.m_adjProjectLines; 
      }	
    }

    #endregion

    #region Public Methods

    /// <summary>Finds the highest number in the RC_ADJ_LINE 
    /// table, increments it, and locks it. If you need to get the next available number without 
    /// locking, use GetNextPID().</summary> 
    /// <remarks>The PID for an RcEntryInvtAdjLine Entity  
    /// is identified by RCAdjId.</remarks> 
    /// <returns>The integer incremented.</returns> 
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error has occurred.</exception> 
    public override Int32 LockNextPID()
    {
      // Runs on the global operation, so the lock is held within whatever operation is current
      // there.
      return RcEntryInvtAdjLineDLO.Instance.LockNextPID(
        ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>Finds the highest number in the RC_ADJ_LINE 
    /// table, increments it, and returns it. If you need to lock the number, use LockNextPID().</summary> 
    /// <returns>The integer incremented.</returns> 
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error has occurred.</exception> 
    public override Int32 GetNextPID()
    {
      // Without a lock, two callers can receive the same number.
      return RcEntryInvtAdjLineDLO.Instance.GetNextPID(
        ConnectionManager.Instance.GlobalOperation);
    }

    public override Boolean IsStatusChanged()
    {
      return RcEntryInvtAdjLineDLO.Instance.IsStatusChanged(
        ConnectionManager.Instance.GlobalOperation);
    }

    public override SimplyEntity CreateInstance()
    {
      return new RcEntryInvtAdjLine();
    }

    protected override EntityDHO CreateDHO()
    {
      return new RcEntryInvtAdjLineDHO();
    }

    /// <summary> 
    /// Loads a single instance of this entity from the database.  This version 
    /// uses the Pid properties for this entity that were previously populated on this instance.  
    /// </summary> 
    /// <returns>True if a record was found in the database based upoun the PID information, false otherwise.</returns> 
    public override Boolean Load()
    {
      // Reads the key already stored on the DHO. It must be set first, for example through the
      // (rCAdjId, lineNum) constructor.
      Boolean success = this.Load(this.MyDHO.RCAdjId, this.MyDHO.LineNum);
	    if (success)
	    {	
		    // An empty property name with a null value signals that every property may have
		    // changed after a load.
		    this.PostPropertySet("", null);
	    }
	    return success;
    }

    /// <summary> 
    /// Loads children immediately.
    /// </summary> 
    /// <exception cref="System.ArgumentException">Thrown if a uniqueness constraint was violated while trying to load the record from the database.  This should not happen and indicates that the table design has changed unexpectedly.</exception> 
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error has occurred.</exception>
	public Boolean LoadWithChildren(Int32 rCAdjId, Int16 lineNum)
	{
    return this.LoadWithChildren(new KeyInfo<RCAdjLKey>(new RCAdjLKey(rCAdjId, lineNum)));
	}

    public override void RejectChanges()
    {
      base.RejectChanges();
	    // Loaded project lines are rolled back too, for an added line and a stored one alike.
      if (this.MyDHO.HasAdjProjectLinesBeenLoaded) 
      {
        this.AdjProjectLines.RejectChanges(); 
      }
	}

    protected override void SaveInternal(
        TableMergeRule mergeRule, DbOperationContext dbOperation)
	  {
      base.SaveInternal(mergeRule, dbOperation);
       // Save for any existing data holding objects or business objects that already exist
       // The children business object lists are saved if they have already been loaded

      if (this.MyDHO.HasAdjProjectLinesBeenLoaded) 
        {
            this.AdjProjectLines.SaveForParent(dbOperation); 
    }
	  }

    /// <summary>
    /// Used to indicate that an entity object does not expect any additional changes to itself or any children.
    /// You can call AcceptChanges to indicate that the entity has been successfully saved in its current state;      
    /// this call is typically followed by a call to accept the current state for any parent entities as well.
    /// You can call RejectChanges to cause an object to revert back any uncommitted changes to itself or any branch level children.
    /// </summary> 
    /// <exception cref="System.ArgumentException">Thrown if a uniqueness constraint was violated while trying to load the record from the database.  This should not happen and indicates that the table design has changed unexpectedly.</exception> 
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error has occurred.</exception>
    public override void AcceptChanges()
    {
	    this.PrepareToAcceptChanges();
	    // Children accept their state before base.AcceptChanges clears this entity's own tracking.
	    if (this.MyDHO.HasAdjProjectLinesBeenLoaded) 
      {      
          this.AdjProjectLines.AcceptChanges(); 
      }
      base.AcceptChanges();
    }

    protected override void DeleteInternal(DbOperationContext dbOperation)
    {
      // Project lines for this parent are removed before the parent row, whether or not they were
      // ever loaded into memory.
      RcEntryInvtAdjProjectDLO.Instance.DeleteForParent(this.MyDHO, dbOperation);

      base.DeleteInternal(dbOperation);
    }

    /// <summary>Used to denote that the instasnce and, when applicable, any child class instances need to be deleted from the database when SaveChanges() is called next.
    /// If you need to remove the instance without deleting it from the database, then call the RejectChanges() method on it instead.
    /// Since this call involves only this instance and any children, its parent's MarkAsDeleted method typically needs to be called to explicitly cause a save to occur.
    /// </summary> 
    /// <exception cref="System.ArgumentException">Thrown if a uniqueness constraint was violated while trying to load the record from the database.  This should not happen and indicates that the table design has changed unexpectedly.</exception> 
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error has occurred.</exception>
    public override void MarkAsDeleted()
    {
      // Only loaded children are marked here. Rows that were never loaded are still removed by
      // DeleteInternal through DeleteForParent.
      if (this.MyDHO.HasAdjProjectLinesBeenLoaded) 
      {
          this.AdjProjectLines.MarkAsDeleted(); 
      }
      base.MarkAsDeleted();
    }

    /// <summary> 
    /// Loads children.
    /// </summary> 
    /// <exception cref="System.ArgumentException">Thrown if a uniqueness constraint was violated while trying to load the record from the database.  This should not happen and indicates that the table design has changed unexpectedly.</exception> 
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error has occurred.</exception>
    public override Boolean LoadChildren()
    {
      // Reading AdjProjectLines here may load them. The loop stops at the first child that fails
      // and returns false.
      foreach(RcEntryInvtAdjProject child in this.AdjProjectLines)
      {
        if (child.LoadChildren() == false)
          return false;
      }
      return true;
    }

	public override bool Validate(ValidationProblemList problemList)
	{
		if(this.Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.ACS))
		{
			this.Log.Debug(LogCategory.ACS, "Validating entire RcEntryInvtAdjLine");			
		}
		// Unloaded project lines are not validated. Only the children already in memory are
		// checked.
		if (this.MyDHO.HasAdjProjectLinesBeenLoaded)
		{
            this.AdjProjectLines.Validate(problemList);
		}
	   return base.Validate(problemList);
	}
    #endregion

	    #region Private Methods
    /// <summary>
    /// Drops the cached list so the next access wraps the DHO that is current at that point, not a
    /// stale one.
    /// </summary>
    private void DetachFromWrappers()
    {
      this.m_adjProjectLines = null;
    }

    /// <summary>
    /// The cache is cleared before attaching so no wrapper keeps pointing at the old data holder.
    /// </summary>
    protected override void AttachToDataSource(EntityDHO dho)
    {
      DetachFromWrappers();
      base.AttachToDataSource(dho);
    }

    protected override void DetachFromDataSource()
    {
      DetachFromWrappers();
      base.DetachFromDataSource();
    }

    /// <summary>
    /// Key fields are zeroed so the copy behaves as a new record and does not collide with the
    /// stored row's key.
    /// </summary>
    protected override void ResetAsAddedInternal()
    {
      base.ResetAsAddedInternal();
      this.MyDHO.RCAdjId= 0;
      this.MyDHO.LineNum= 0;
      // DHO can be null at this point, so it is checked before the loaded flag is read.
      if (this.DHO != null && MyDHO.HasAdjProjectLinesBeenLoaded)
      {
          this.AdjProjectLines.ResetAsAdded();    
      }
    }

    /// <summary>
    /// Pairs children by index. The target must already hold at least as many project lines, in the
    /// same order, or the indexer on the target fails.
    /// </summary>
    protected override void CopyNonDHOFieldsInChildrenTo(Object target)
    {
      RcEntryInvtAdjLine myTarget = target as RcEntryInvtAdjLine;
      // The message says null, but a target of another type also throws here.
      if (myTarget == null)
        throw new ArgumentException("Parameter Target is null", "target");
      base.CopyNonDHOFieldsInChildrenTo(target);
	      if (this.DHO != null && this.MyDHO.HasAdjProjectLinesBeenLoaded)
	      {
	          for (int ii = 0; ii < this.AdjProjectLines.Count; ii++)
		      {
		          this.AdjProjectLines[ii].CopyNonDHOFieldsTo(myTarget.AdjProjectLines[ii]);
		      }
	      }
    }
    #endregion

	#region Staging Methods

    /// <summary>
    /// This method is used to merge together two instances of the same type, preferring the
    /// caller's value unless it differs from the data source's value in the same field, and then
    /// preferring the more recently updated data source's field.
    /// If the individual fields need different logic for merging conflicts, then either implement this 
    /// method in your own class so that it delegates the different merge code to individual properties,
    /// using a custom TableMergeRule, or else modify the corresponding GenAdv*.cs file's code for this method 
    /// to use different merge logic.
    /// </summary> 
    /// <param name="fromDisk">The instance typed as object so that it can match 
    /// the Entity base object's signature.  This needs to be of the same type as the original 
    /// instance or it will throw an Exception.  It contains the data coming back from the database's instance 
    /// of this type.</param>
    /// <param name="throwIfMergeRequired">If this parameter is set to true and there are conflicts in any of the properties, then the method will throw
    /// instead of modifying the data to try to resolve the conflict.  If you are using this method to implement a more complex merge strategy
    /// such as "member by member" this parameter should be false so that the method accomplishes as much merging as possible and fixes the data during the merge process.
    /// </param>
    /// <exception cref="System.ArgumentException">Thrown if the fromDisk parameter is either 
    /// null or if it is not of the same type as the instance (this).</exception> 
    public override void Merge(Object fromDisk, bool throwIfMergeRequired)
    {	
	   // Compares each column in three ways: the value at load time (the original), this
	   // instance's current value, and the value now stored (fromDisk). Columns are checked in
	   // declaration order, so a throw part way through leaves the earlier columns already merged.
	   RcEntryInvtAdjLine fromDiskCast = fromDisk as RcEntryInvtAdjLine;
	   // A null or wrongly typed argument both end up here, because "as" yields null for either.
	   if (fromDiskCast == null)
	      throw new MergePropertyException("RcEntryInvtAdjLine", "none", this, null); //$NON-NLS-1$ //$NON-NLS-2$		
	   Object valueToCheck;
	   bool originalValueExists;

	   // Test the column RCAdjId
	   originalValueExists = this.GetOriginalFieldValue("RCAdjId", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.RCAdjId;
	   }	
	   // Nothing happens when the stored value still equals the original. Example: original
	   // Quantity 5, current 7, stored 5 keeps the local 7.
	   if (!Object.Equals(valueToCheck, fromDiskCast.RCAdjId))
	   {
	      // A conflict is a column changed both here and in the store to different values.
	      // Example: original 5, current 7, stored 9 throws. Original 5, current 9, stored 9 falls
	      // through and assigns 9, which is a no-op.
	      if (originalValueExists && !Object.Equals(this.RCAdjId, fromDiskCast.RCAdjId))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "RCAdjId", 
              this.RCAdjId, fromDiskCast.RCAdjId); //$NON-NLS-1$
        }
        else 
	      {
	         // Assigning through the property, not the DHO, keeps change tracking and
	         // notifications in step with the merged value.
	         this.RCAdjId = fromDiskCast.RCAdjId;			
	      }
	   }
	   // Test the column LineNum
	   originalValueExists = this.GetOriginalFieldValue("LineNum", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.LineNum;
	   }	
	   if (!Object.Equals(valueToCheck, fromDiskCast.LineNum))
	   {
	      if (originalValueExists && !Object.Equals(this.LineNum, fromDiskCast.LineNum))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "LineNum", 
              this.LineNum, fromDiskCast.LineNum); //$NON-NLS-1$
        }
        else 
	      {
	         this.LineNum = fromDiskCast.LineNum;			
	      }
	   }
	   // Test the column InventId
	   originalValueExists = this.GetOriginalFieldValue("InventId", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.InventId;
	   }	
	   if (!Object.Equals(valueToCheck, fromDiskCast.InventId))
	   {
	      if (originalValueExists && !Object.Equals(this.InventId, fromDiskCast.InventId))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "InventId", 
              this.InventId, fromDiskCast.InventId); //$NON-NLS-1$
        }
        else 
	      {
	         this.InventId = fromDiskCast.InventId;			
	      }
	   }
	   // Test the column Quantity
	   originalValueExists = this.GetOriginalFieldValue("Quantity", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.Quantity;
	   }	
	   // Object.Equals on boxed doubles is an exact comparison, so values that differ only by
	   // rounding count as a difference.
	   if (!Object.Equals(valueToCheck, fromDiskCast.Quantity))
	   {
	      if (originalValueExists && !Object.Equals(this.Quantity, fromDiskCast.Quantity))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "Quantity", 
              this.Quantity, fromDiskCast.Quantity); //$NON-NLS-1$
        }
        else 
	      {
	         this.Quantity = fromDiskCast.Quantity;			
	      }
	   }
	   // Test the column AcctId
	   originalValueExists = this.GetOriginalFieldValue("AcctId", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.AcctId;
	   }	
	   if (!Object.Equals(valueToCheck, fromDiskCast.AcctId))
	   {
	      if (originalValueExists && !Object.Equals(this.AcctId, fromDiskCast.AcctId))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "AcctId", 
              this.AcctId, fromDiskCast.AcctId); //$NON-NLS-1$
        }
        else 
	      {
	         this.AcctId = fromDiskCast.AcctId;			
	      }
	   }
	   // Test the column Amt
	   originalValueExists = this.GetOriginalFieldValue("Amt", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.Amt;
	   }	
	   if (!Object.Equals(valueToCheck, fromDiskCast.Amt))
	   {
	      if (originalValueExists && !Object.Equals(this.Amt, fromDiskCast.Amt))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "Amt", 
              this.Amt, fromDiskCast.Amt); //$NON-NLS-1$
        }
        else 
	      {
	         this.Amt = fromDiskCast.Amt;			
	      }
	   }
	   // Test the column AcctInteg
	   originalValueExists = this.GetOriginalFieldValue("AcctInteg", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.AcctInteg;
	   }	
	   if (!Object.Equals(valueToCheck, fromDiskCast.AcctInteg))
	   {
	      if (originalValueExists && !Object.Equals(this.AcctInteg, fromDiskCast.AcctInteg))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "AcctInteg", 
              this.AcctInteg, fromDiskCast.AcctInteg); //$NON-NLS-1$
        }
        else 
	      {
	         this.AcctInteg = fromDiskCast.AcctInteg;			
	      }
	   }
	   // Test the column CalcAmt
	   originalValueExists = this.GetOriginalFieldValue("CalcAmt", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.CalcAmt;
	   }	
	   if (!Object.Equals(valueToCheck, fromDiskCast.CalcAmt))
	   {
	      if (originalValueExists && !Object.Equals(this.CalcAmt, fromDiskCast.CalcAmt))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "CalcAmt", 
              this.CalcAmt, fromDiskCast.CalcAmt); //$NON-NLS-1$
        }
        else 
	      {
	         this.CalcAmt = fromDiskCast.CalcAmt;			
	      }
	   }
	   // Test the column UnitDef
	   originalValueExists = this.GetOriginalFieldValue("UnitDef", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.UnitDef;
	   }	
	   if (!Object.Equals(valueToCheck, fromDiskCast.UnitDef))
	   {
	      if (originalValueExists && !Object.Equals(this.UnitDef, fromDiskCast.UnitDef))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "UnitDef", 
              this.UnitDef, fromDiskCast.UnitDef); //$NON-NLS-1$
        }
        else 
	      {
	         this.UnitDef = fromDiskCast.UnitDef;			
	      }
	   }
	   // Test the column UnitType
	   originalValueExists = this.GetOriginalFieldValue("UnitType", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.UnitType;
	   }	
	   if (!Object.Equals(valueToCheck, fromDiskCast.UnitType))
	   {
	      if (originalValueExists && !Object.Equals(this.UnitType, fromDiskCast.UnitType))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "UnitType", 
              this.UnitType, fromDiskCast.UnitType); //$NON-NLS-1$
        }
        else 
	      {
	         this.UnitType = fromDiskCast.UnitType;			
	      }
	   }
	   // Test the column UnitRel
	   originalValueExists = this.GetOriginalFieldValue("UnitRel", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.UnitRel;
	   }	
	   if (!Object.Equals(valueToCheck, fromDiskCast.UnitRel))
	   {
	      if (originalValueExists && !Object.Equals(this.UnitRel, fromDiskCast.UnitRel))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "UnitRel", 
              this.UnitRel, fromDiskCast.UnitRel); //$NON-NLS-1$
        }
        else 
	      {
	         this.UnitRel = fromDiskCast.UnitRel;			
	      }
	   }
	   // Test the column Unit
	   originalValueExists = this.GetOriginalFieldValue("Unit", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.Unit;
	   }	
	   // Object.Equals treats null and an empty string as different values here.
	   if (!Object.Equals(valueToCheck, fromDiskCast.Unit))
	   {
	      if (originalValueExists && !Object.Equals(this.Unit, fromDiskCast.Unit))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "Unit", 
              this.Unit, fromDiskCast.Unit); //$NON-NLS-1$
        }
        else 
	      {
	         this.Unit = fromDiskCast.Unit;			
	      }
	   }
	   // Test the column AcctDptId
	   originalValueExists = this.GetOriginalFieldValue("AcctDptId", out valueToCheck);
	   if (!originalValueExists)
	   {
	      valueToCheck = this.AcctDptId;
	   }	
	   if (!Object.Equals(valueToCheck, fromDiskCast.AcctDptId))
	   {
	      if (originalValueExists && !Object.Equals(this.AcctDptId, fromDiskCast.AcctDptId))
	      {
           throw new MergePropertyException("RcEntryInvtAdjLine", "AcctDptId", 
              this.AcctDptId, fromDiskCast.AcctDptId); //$NON-NLS-1$
        }
        else 
	      {
	         this.AcctDptId = fromDiskCast.AcctDptId;			
	      }
	   }
	   // Runs after every column has been merged, so any special handling sees the merged values.
	   this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    } // method
    #endregion

    #region Entity Factory

    /// <summary>
    /// Builds a separate instance reloaded from the store by this entity's key. Unsaved local
    /// changes are not carried over.
    /// </summary>
    protected override Entity NewBasedOnCurrent()
    {
      RcEntryInvtAdjLine entity =  new RcEntryInvtAdjLine();
      entity.LoadByKey(this.DHO.Key);
      return entity;
    }

    private void LoadByKey(KeyInfoBase keyInfo)
    {
      this.Load(keyInfo);
    }
    #endregion

    #region Static 

	#region Advanced Static Instance Methods
    public static new Int32 DeleteAll()
    {
      Int32 rowsDeleted = 0;
      try
      {
          rowsDeleted = RcEntryInvtAdjLineDLO.Instance.DeleteAll( 
             ConnectionManager.Instance.GlobalOperation); 
      }
      catch(DatabaseException dbException)
      { 
	    // Inside a transaction the error is rethrown so the caller can abort the whole
	    // transaction. Outside one it is handled here and the method returns 0.
	    if (SimplySystem.Instance.TransactionManager.InTransaction)
	      throw;
	  DomainExceptionHandler.HandleException(dbException);
      }
      return rowsDeleted;
    }
    
    /// <summary>
    /// Counts the number of entities of this type.
    /// </summary>
    /// <returns>the number of entities of this type.</returns>
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error has occurred.</exception>
    public static new long CountAll()
    {
      long countAll = 0;
      try
      {
          countAll = RcEntryInvtAdjLineDLO.Instance.CountAll( 
             ConnectionManager.Instance.GlobalOperation); 
      }
      catch(DatabaseException dbException)
      { 
	    // Same rule as DeleteAll. Outside a transaction a failure is handled and reported as a
	    // count of 0.
	    if (SimplySystem.Instance.TransactionManager.InTransaction)
	      throw;
	  DomainExceptionHandler.HandleException(dbException);
      }
      return countAll;
    }

    /// <summary>
    /// Checks the existence of records in the table.  This method 
    /// only checks for existence and does not load the record 
    /// into this instance after the check has been performed. 
    /// </summary> 
    /// <returns>True if the table has at least one row in it.</returns> 
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error has occurred.</exception>
    public static new Boolean DoesAnyExist()
    {
      Boolean exists = false;

      try
      {
          exists = RcEntryInvtAdjLineDLO.Instance.DoesAnyExist( 
             ConnectionManager.Instance.GlobalOperation);
      }
      catch(DatabaseException dbException)
      { 
	    // Outside a transaction a failure is handled and reported as false, which looks the same
	    // as an empty table.
	    if (SimplySystem.Instance.TransactionManager.InTransaction)
	      throw;
	  DomainExceptionHandler.HandleException(dbException);
      }
      return exists;
    } 
    #endregion

    #region DeleteByKey
    /// <summary> 
    /// Deletes a single instance of this entity from the database with these keys.  
    /// 
    /// </summary> 
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error has occurred.</exception> 
    public static void Delete(Int32 rCAdjId, Int16 lineNum)
    {
	  try
	  {
        RcEntryInvtAdjLineDLO.Instance.DeleteKeys((new KeyInfoBase[] {
    	    new KeyInfo<RCAdjLKey>(new RCAdjLKey(rCAdjId, lineNum))}), ConnectionManager.Instance.GlobalOperation);
	  }
	  catch (DatabaseException dbException)
      { 
	    // Outside a transaction a failed delete is handled here, so the caller gets no exception.
	    if (SimplySystem.Instance.TransactionManager.InTransaction)
	      throw;
	    DomainExceptionHandler.HandleException(dbException);
	  } 
    }
    #endregion
    #region LoadByKey
    /// <summary> 
    /// Loads a single instance of this entity from the database.  This version 
    /// uses the key properties passed as parameters. 
    /// </summary> 
    /// <returns>True if a record was found in the database based upon the key information, false otherwise.</returns> 
    public Boolean Load(Int32 rCAdjId, Int16 lineNum)
    {
	  // TryLoad returns false when no row matches, so a missing record is not an error here.
	  Boolean success = this.TryLoad(new KeyInfo<RCAdjLKey>(new RCAdjLKey(rCAdjId, lineNum)));
	  if(success)
	  {
		  this.PostPropertySet("", null);
	  }
      return success;
    }
    #endregion

    #region LoadExists
    /// <summary> 
    /// Loads a single instance of this entity from the database.  This version 
    /// uses the key properties passed as parameters and fails if the record could 
    /// not be loaded. 
    /// </summary> 
    public void LoadExists(Int32 rCAdjId, Int16 lineNum)
    {
      // Unlike Load(rCAdjId, lineNum), this goes through base.Load, which is meant to fail rather
      // than return false when the row is missing.
      base.Load(new KeyInfo<RCAdjLKey>(new RCAdjLKey(rCAdjId, lineNum)));
      this.PostPropertySet("", null);
    }
    #endregion
    #region Entity Does Exist
    /// <summary> 
    /// Loads a single instance of this entity from the database.  This version 
    /// uses the key properties passed as parameters. 
    /// </summary> 
    /// <returns>True if a record was found in the database based upon the key information, false otherwise.</returns> 
    public static Boolean DoesExist(Int32 rCAdjId, Int16 lineNum)
    {
      Boolean doesExist = false;
      try
	  {
        doesExist = Entity.DoesEntityExist(new KeyInfo<RCAdjLKey>(new RCAdjLKey(rCAdjId, lineNum)), RcEntryInvtAdjLineDLO.Instance, ConnectionManager.Instance.GlobalOperation );
	  }
	  catch(DatabaseException dbException)
      { 
	    // Outside a transaction a failure is handled and reported as false, which looks the same
	    // as "not found".
	    if (SimplySystem.Instance.TransactionManager.InTransaction)
	      throw;
	    DomainExceptionHandler.HandleException(dbException);
	  } 
      return doesExist;
    } 
    #endregion
	#region Advanced Static Delete Methods
    public static void Delete(EntityFilter filter)
    {
      try
      {
        RcEntryInvtAdjLineDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation); 
      }
      catch(DatabaseException dbException)
      { 
	    // The whole filter is passed to a single delete call. Outside a transaction errors are
	    // handled rather than thrown.
	    if (SimplySystem.Instance.TransactionManager.InTransaction)
	      throw;
	    DomainExceptionHandler.HandleException(dbException);
      }
    }
    #endregion

    /// <summary> 
    /// Registers a method to be called when a RcEntryInvtAdjLine 
    /// object is saved. 
    /// </summary> 
    public static event SavedEventHandler RcEntryInvtAdjLineSaved 
    {
      // Handlers are registered per type, not per instance, so they fire for saves of every
      // RcEntryInvtAdjLine.
      add { Entity.AddStaticSavedEventHandler(value, typeof(RcEntryInvtAdjLine)); } 
      remove { Entity.RemoveStaticSavedEventHandler(value, typeof(RcEntryInvtAdjLine)); } 
    }

    /// <summary> 
    /// Registers a method to be called when a RcEntryInvtAdjLine 
    /// object is deleted. 
    /// </summary> 
    public static event DeletedEventHandler RcEntryInvtAdjLineDeleted 
    {
      // Like the saved event, this is registered for the type as a whole.
      add { Entity.AddStaticDeletedEventHandler(value, typeof(RcEntryInvtAdjLine)); } 
      remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(RcEntryInvtAdjLine)); } 
    }

    #endregion

  } // class
} // namespace
