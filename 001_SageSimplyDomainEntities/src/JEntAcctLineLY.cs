using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;

using   Sage.DALRONO.RALNONO.Framework.Common;
using   Sage.DALRONO.RALNONO.Framework.Common.Collections;
using   Sage.DALRONO.RALNONO.Framework.DataAccess;
using   Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using   Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using   Sage.DALRONO.RALNONO.Framework.DataTypes;

using   Sage.Simply.Common;
using   Sage.Simply.DataAccess;

using   Sage.Simply.Domain.Entities.Collections;


namespace Sage.Simply.Domain.Entities
{
  ///<summary>
  /// EntityWrapper for table JEntAcctLineLY, containing specialized logic for EntityWrapper.  
  /// To change behavior for this EntityWrapper, make changes to this file.  
  /// To change behavior for all EntityWrappers, modify the files in Sage.DALRONO.ACS.Framework.
  /// This API represents business rules specific to the Sage.Simply product. 
  ///</summary>  
  public class JEntAcctLineLY : JEntAcctLine
  {
    public JEntAcctLineLY() : base()
    {
      // Every constructor sets the same merge rule, so instances built through any path merge the
      // same way.
      MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Default;
    }

    public JEntAcctLineLY(ITracksChanges parent, string parentPropertyName) :
      base(parent, parentPropertyName)
    {
      MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Default;
    }

    public JEntAcctLineLY(ITracksChanges parent, string parentPropertyName, JEntAcctLineLYDHO dho) :
      base(parent, parentPropertyName)
    {
      SetDHO(dho);
      MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Default;
    }

    /// <summary>
    /// This constructor only sets the key fields and loads nothing; call Load() afterwards to fetch
    /// the row.
    /// </summary>
    public JEntAcctLineLY(int jEntId, short lineNum, int compId)
    {
      MyDHO.JEntId = jEntId;
      MyDHO.LineNum = lineNum;
      MyDHO.CompId = compId;
      MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Default;
    }


    ///<summary>
    /// EntityWrapper for table JEntAcctLineLY
    ///</summary>
#region Custom constants

    /// <summary>
    /// The length of the Comment field.
    /// </summary>
    public const int LENGTH_COMMENT = 75;

#endregion


    /// <summary>Gets the Data Mapping Object for this Entity.</summary>
    protected JEntAcctLineLYDHO MyDHO
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return (JEntAcctLineLYDHO) DHO;
      }
    }

    public new KeyInfo<KeyInfoWrapper.JEntLYAKey> Key
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return (KeyInfo<KeyInfoWrapper.JEntLYAKey>) MyDHO.Key;
      }
    }

    /// <summary>Indicates whether Entity contains or maintains child objects.</summary>
    protected override bool HasAChild
    {
      get
      {
        return true;
      }
    }

    /// <summary>Returns the Data Logic Object for this Entity.</summary>
    protected override EntityDLO DLO
    {
      get
      {
        return JEntAcctLineLYDLO.Instance;
      }
    }

    /// <summary>
    /// Kept in step with LENGTH_COMMENT (75); the attribute needs a constant, so the two values
    /// must be changed together.
    /// </summary>
    [ValidateStringLength(MaxLength = 75)]
    public override string Comment
    {
      get
      {
        return base.Comment;
      }
      set
      {
        base.Comment = value;
      }
    }

    private JEntProjLineLYList m_projectLinesLY = null;
    /// <summary>
    /// Returns a basic list of ProjectLinesLY which implements IBasicList.
    /// Use this method for UI bindings.
    /// </summary>
    public virtual JEntProjLineLYList ProjectLinesLY
    {
      get
      {
        // The list wrapper is built lazily and cached; DetachFromWrappers clears the cache so the
        // next read builds a new wrapper over the DHO then attached.
        if (m_projectLinesLY == null)
        {
          m_projectLinesLY = new JEntProjLineLYList(MyDHO.ProjectLinesLY);
          m_projectLinesLY.SetParentInfo(this, "ProjectLinesLY");
          // An added entity has no stored children to fetch, and a list that already holds data is
          // not reloaded, so local edits in it are kept.
          if (!IsAdded && !MyDHO.ProjectLinesLY.HasAnyDataBeenLoaded)
            m_projectLinesLY.LoadAll();
        }

        return m_projectLinesLY;
      }
    }

    public override int LockNextPID()
    {
      return JEntAcctLineLYDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    public override int GetNextPID()
    {
      return JEntAcctLineLYDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    #region StatusChanged

    public override bool IsStatusChanged()
    {
      return JEntAcctLineLYDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    }

    #endregion

    /// <summary>
    /// This version of CreateInstance() allows the default InstanceProvider to "inject" an instance of JEntAcctLineLY.
    /// This is here for back-compatibility for entities that overrode this method.
    /// </summary>
    /// <returns>An new entity with no values.</returns>
    public override SimplyEntity CreateInstance()
    {
      return new JEntAcctLineLY();
    }

    protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
    {
      return new JEntAcctLineLYDHO();
    }

    /// <summary>
    /// Loads a JEntAcctLineLY with the primary keys set on the current instance.
    /// </summary>
    /// <returns>True if load finds a JEntAcctLineLY with the given primary key and false if not.</returns>
    public override bool Load()
    {
      bool loaded = Load(MyDHO.JEntId, MyDHO.LineNum, MyDHO.CompId);
      // PostPropertySet with an empty property name is called only after a successful load, never
      // on a miss.
      if (loaded)
        PostPropertySet("", null);
      return loaded;
    }

    public bool LoadWithChildren(int jEntId, short lineNum, int compId)
    {
      return base.LoadWithChildren(
        new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey>(
        new Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey(jEntId, lineNum, compId)));
    }

    /// <summary>
    /// Overrides base implementation to reject changes in the referenced child collections.
    /// </summary>
    public override void RejectChanges()
    {
      base.RejectChanges();
      
      // Loaded project lines are rolled back with the line, whether it is new or stored.
      if (MyDHO.HasProjectLinesLYBeenLoaded)
        ProjectLinesLY.RejectChanges();
    }

    protected override void SaveInternal(TableMergeRule mergeRule, DbOperationContext dbOperation)
    {
      // The parent row is saved before its project lines, so the children are written after the
      // row they belong to and share the same dbOperation context.
      base.SaveInternal(mergeRule, dbOperation);

      // Save only loaded EntityLists, since we don't want to load the entire collection just to 
      // iterate through each Entity calling Save/AcceptChanges.
      if (MyDHO.HasProjectLinesLYBeenLoaded)
        ProjectLinesLY.SaveForParent(dbOperation);
    }

    public override void AcceptChanges()
    {
      // Loaded children accept their changes before the base call, so the parent's change state is
      // cleared last.
      PrepareToAcceptChanges();
      
      // Accept changes only in loaded lists, since we don't want to load the entire collection just to 
      // iterate through each Entity calling Save/AcceptChanges.
      if (MyDHO.HasProjectLinesLYBeenLoaded)
        ProjectLinesLY.AcceptChanges();

      base.AcceptChanges();
    }

    protected override void DeleteInternal(DbOperationContext dbOperation)
    {
      // Project lines are deleted straight through the data logic object by parent key before the
      // account line itself. This covers rows that were never loaded into ProjectLinesLY, and it
      // leaves no child rows that point at a deleted parent.
      JEntProjLineLYDLO.Instance.DeleteForParent(MyDHO, dbOperation);

      base.DeleteInternal(dbOperation);
    }

    /// <summary>
    /// Marks the entity as Deleted preventing the entity from being saved.
    /// </summary>
    public override void MarkAsDeleted()
    {
      // Only a loaded child list is marked; unloaded project lines are not touched until
      // DeleteInternal removes them by parent key.
      if (MyDHO.HasProjectLinesLYBeenLoaded)
        ProjectLinesLY.MarkAsDeleted();
      base.MarkAsDeleted();
    }
    
    public override bool LoadChildren()
    {
      // Reading ProjectLinesLY here can load the whole child list from the database. Loading stops
      // at the first child that fails and returns false, so later children stay unloaded.
      foreach (JEntProjLineLY childProjectLinesLY in ProjectLinesLY)
      {
        if (!childProjectLinesLY.LoadChildren())
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Validates the properties of the object. Raises the <see cref="IEntity.ValidationComplete" /> event if there are no errors. Virtual for override by subclasses.
    /// </summary>
    /// <param name="problemList">A validation problem is added to this collection if the validation fails.</param>
    /// <returns>Whether the validation passes (i.e. problemList.Count == 0).</returns>
    /// <exception cref="ValidationException">If the validation fails, this exception is thrown.</exception>
    public override bool Validate(ValidationProblemList problemList)
    {
      if (base.Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Validation))
        base.Log.Debug(LogCategory.Validation, "Validating entire JEntAcctLineLY");

      // Only loaded project lines are validated, so the problem list can pass while stored but
      // unloaded children are never checked.
      if (MyDHO.HasProjectLinesLYBeenLoaded)
        ProjectLinesLY.Validate(problemList);

      return base.Validate(problemList);
    }

#region EntityList Methods

    /// <summary>
    /// Detaches data objects from outside data sources.
    /// </summary>
    private void DetachFromWrappers()
    {
      m_projectLinesLY = null;
    }
    
    protected override void AttachToDataSource(EntityDHO dho)
    {
      // The cached wrapper is dropped before the new DHO is attached, otherwise ProjectLinesLY
      // would keep returning a list bound to the old DHO's collection.
      DetachFromWrappers();
      base.AttachToDataSource(dho);
    }

    protected override void DetachFromDataSource()
    {
      DetachFromWrappers();
      base.DetachFromDataSource();
    }

    /// <summary>
    /// Resets the records status and state to be added. Called by the parent EntityList's ResetAsAdded()
    /// </summary>
    protected override void ResetAsAddedInternal()
    {
      base.ResetAsAddedInternal();
      // Clearing all three key parts to 0 makes the row look new, so it can be saved again as an
      // insert. The DHO null check below runs only after these assignments.
      MyDHO.JEntId = 0;
      MyDHO.LineNum = 0;
      MyDHO.CompId = 0;
      if (DHO != null)
      {
        if (MyDHO.HasProjectLinesLYBeenLoaded)
          ProjectLinesLY.ResetAsAdded();
      }
    }

    /// <summary>
    /// Copies all child objects referenced by this entity to the target entity.
    /// </summary>
    /// <param name="target">The target entity.</param>
    protected override void CopyNonDHOFieldsInChildrenTo(object target)
    {
      // A null target or one of a different type both throw ArgumentException, even though the
      // message only mentions null.
      JEntAcctLineLY localTarget = target as JEntAcctLineLY;
      if (localTarget == null)
        throw new ArgumentException("Parameter Target is null", "target");

      base.CopyNonDHOFieldsInChildrenTo(target);

      if (DHO != null)
      {
        if (MyDHO.HasProjectLinesLYBeenLoaded)
        {
          // Children are copied by index, so the target's ProjectLinesLY must hold at least as
          // many items in the same order, or the indexer fails. Reading the target's list may also
          // trigger its LoadAll.
          for (int i = 0; i < ProjectLinesLY.Count; i++)
            ProjectLinesLY[i].CopyNonDHOFieldsTo(localTarget.ProjectLinesLY[i]);
        }
      }
    }

#endregion

    #region Merge

    /// <summary>
    /// Virtual to allow merge override.
    /// </summary>
    /// <param name="fromDisk">Copy of this entity read from disk.</param>
    /// <param name="throwIfMergeRequired">When false, and fromDisk does not merge with this entity, this property will not throw an exception.</param>
    /// <exception cref="MergePropertyException">Thrown if this entity has a property that is different from the copy on disk
    /// and the copy on disk has a property which is also different.</exception>
    /// <remarks>
    /// <p>Merge logic: This entity cannot have any changes in any field. If that
    /// is the case, the fromDisk is is saved to the property that was changed.</p>
    /// </remarks>
    public override void Merge(object fromDisk, bool throwIfMergeRequired)
    {
      // Merge is a three-way check per field: the value this entity was loaded with, its current
      // value, and the disk value. A field that differs on disk is taken from disk unless it was
      // also changed here to something other than the disk value, in which case
      // MergePropertyException is thrown. Only JEntId, LineNum, HomeAmount, Comment and CompId are
      // compared; any other field is left to PerformSpecialMerging.
      JEntAcctLineLY diskEntity = fromDisk as JEntAcctLineLY;
      if (diskEntity == null)
        throw new MergePropertyException("JEntAcctLineLY", "none", this, null);

      bool hasOriginalValue;
      object originalValue;

			hasOriginalValue = GetOriginalFieldValue("JEntId", out originalValue);
      // With no recorded original the current value stands in, so an unchanged field that differs
      // on disk is always overwritten from disk and never throws.
      if (!hasOriginalValue)
        originalValue = JEntId;
      if (!Object.Equals(originalValue, diskEntity.JEntId))
      {
        // If both sides changed to the same value this test is false, so the disk value is copied
        // over an equal value and no conflict is raised. For example, original 10, local 12 and
        // disk 12 merges quietly; original 10, local 12 and disk 15 throws.
        if (hasOriginalValue && !Object.Equals(JEntId, diskEntity.JEntId))
          throw new MergePropertyException("JEntAcctLineLY", "JEntId", JEntId, diskEntity.JEntId);
        else
          JEntId = diskEntity.JEntId;
      }
			hasOriginalValue = GetOriginalFieldValue("LineNum", out originalValue);
      if (!hasOriginalValue)
        originalValue = LineNum;
      if (!Object.Equals(originalValue, diskEntity.LineNum))
      {
        if (hasOriginalValue && !Object.Equals(LineNum, diskEntity.LineNum))
          throw new MergePropertyException("JEntAcctLineLY", "LineNum", LineNum, diskEntity.LineNum);
        else
          LineNum = diskEntity.LineNum;
      }
			hasOriginalValue = GetOriginalFieldValue("HomeAmount", out originalValue);
      if (!hasOriginalValue)
        originalValue = HomeAmount;
      if (!Object.Equals(originalValue, diskEntity.HomeAmount))
      {
        if (hasOriginalValue && !Object.Equals(HomeAmount, diskEntity.HomeAmount))
          throw new MergePropertyException("JEntAcctLineLY", "HomeAmount", HomeAmount, diskEntity.HomeAmount);
        else
          HomeAmount = diskEntity.HomeAmount;
      }
			hasOriginalValue = GetOriginalFieldValue("Comment", out originalValue);
      if (!hasOriginalValue)
        originalValue = Comment;
      if (!Object.Equals(originalValue, diskEntity.Comment))
      {
        if (hasOriginalValue && !Object.Equals(Comment, diskEntity.Comment))
          throw new MergePropertyException("JEntAcctLineLY", "Comment", Comment, diskEntity.Comment);
        else
          Comment = diskEntity.Comment;
      }
			hasOriginalValue = GetOriginalFieldValue("CompId", out originalValue);
      if (!hasOriginalValue)
        originalValue = CompId;
      if (!Object.Equals(originalValue, diskEntity.CompId))
      {
        if (hasOriginalValue && !Object.Equals(CompId, diskEntity.CompId))
          throw new MergePropertyException("JEntAcctLineLY", "CompId", CompId, diskEntity.CompId);
        else
          CompId = diskEntity.CompId;
      }
      // Special merging runs only after every listed field merged without a conflict, because any
      // conflict above throws before this point.
      PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    }

    #endregion Merge

		#region Create new based on current

		/// <summary>
		/// Creates a new object and loads it from current database with the keys from the current object.
		/// </summary>
		/// <returns>Created Entity.</returns>
		protected override Entity NewBasedOnCurrent()
		{
			JEntAcctLineLY diskEntity = new JEntAcctLineLY();
			// This fresh copy is what Merge receives as fromDisk, loaded by the same key as this
			// entity.
			diskEntity.LoadByKey(this.DHO.Key);
			return diskEntity;
		}

		/// <summary>
		/// Loads this entity by key.
		/// </summary>
		/// <param name="keyInfo">The key of the entity to load.</param>
		/// <exception cref="EntityNotFoundException">Thrown if this entity is not found in the database.</exception>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		#endregion
    /// <summary>
    /// Deletes all JEntAcctLineLY objects from the database, clearing the table.
    /// </summary>
    /// <returns>The number of records deleted.</returns>
    public static int DeleteAll()
    {
      int deleted = 0;
      try
      {
        deleted = JEntAcctLineLYDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException e)
      {
        // Inside a transaction the database error is rethrown so the caller can roll back. Outside
        // one it is handled here and the method returns its default: 0, false, or nothing done.
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
      }
      return deleted;
    }

    /// <summary>
    /// Counts the number of records in the JEntAcctLineLY table.
    /// </summary>
    /// <returns>The number of records in the JEntAcctLineLY table.</returns>
    public static long CountAll()
    {
      long count = 0;
      try
      {
        count = JEntAcctLineLYDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException e)
      {
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
      }
      return count;
    }

    /// <summary>
    /// Determines if any JEntAcctLineLY exist.
    /// </summary>
    /// <returns><code>true</code> if one or more JEntAcctLineLY exist in the database, otherwise <code>false</code>.</returns>
    public static bool DoesAnyExist()
    {
      bool anyExist = false;
      try
      {
        anyExist = JEntAcctLineLYDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException e)
      {
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
      }
      return anyExist;
    }



    /// <summary>
    /// Deletes a JEntAcctLineLY object from the database with the primary key.
    /// </summary>
    /// <param name="jEntId">JEnt ID</param>
    /// <param name="lineNum">Line Num</param>
    /// <param name="compId">Company ID</param>
    public static void Delete(int jEntId, short lineNum, int compId)
    {
      try
      {
        JEntAcctLineLYDLO.Instance.DeleteKeys(new KeyInfoBase[] {new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey>(
        new Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey(jEntId, lineNum, compId))}, 
ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException e)
      {
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
      }
    }

    /// <summary>
    /// Loads a JEntAcctLineLY with the given primary key.
    /// </summary>
    /// <param name="jEntId">JEnt ID</param>
    /// <param name="lineNum">Line Num</param>
    /// <param name="compId">Company ID</param>
    /// <returns>True if load finds a JEntAcctLineLY with the given primary key and false if not.</returns>
    public bool Load(int jEntId, short lineNum, int compId)
    {
      // TryLoad reports a missing row by returning false. LoadExists uses base.Load instead, which
      // is expected to throw when the row is absent.
      bool loaded = TryLoad(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey>(
        new Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey(jEntId, lineNum, compId)));
      if (loaded)
        PostPropertySet("", null);
      return loaded;
    }

    /// <summary>
    /// Loads a JEntAcctLineLY that is expected to exist with the given primary key.
    /// </summary>
    /// <param name="jEntId">JEnt ID</param>
    /// <param name="lineNum">Line Num</param>
    /// <param name="compId">Company ID</param>
    public void LoadExists(int jEntId, short lineNum, int compId)
    {
      base.Load(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey>(
        new Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey(jEntId, lineNum, compId)));
      PostPropertySet("", null);
    }

    /// <summary>
    /// Determines if a JEntAcctLineLY exists.
    /// </summary>
    /// <param name="jEntId">JEnt ID</param>
    /// <param name="lineNum">Line Num</param>
    /// <param name="compId">Company ID</param>
    /// <returns><code>true</code> if the JEntAcctLineLY exists in the database, otherwise <code>false</code>.</returns>
    public static bool DoesExist(int jEntId, short lineNum, int compId)
    {
      bool exists = false;
      try
      {
        exists = DoesEntityExist(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey>(
        new Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYAKey(jEntId, lineNum, compId)), JEntAcctLineLYDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException e)
      {
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
      }
      return exists;
    }

    /// <summary>
    /// Deletes JEntAcctLineLY objects from the database matching the filter.
    /// </summary>
    /// <param name="filter">Filter to select the objects to delete.</param>
    public static void Delete(EntityFilter filter)
    {
      try
      {
        JEntAcctLineLYDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException e)
      {
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
      }
    }

    /// <summary>
    /// Occurs when JEntAcctLineLY entity is succcessfully saved.  This event is raised if a JEntAcctLineLY is added, updated or deleted.
    /// </summary>

    public static event SavedEventHandler JEntAcctLineLYSaved
    {
      add
      {
        // Handlers are registered per type, so only saves of JEntAcctLineLY raise them, not saves
        // of the base JEntAcctLine.
        AddStaticSavedEventHandler(value, typeof(JEntAcctLineLY));
      }
      remove
      {
        RemoveStaticSavedEventHandler(value, typeof(JEntAcctLineLY));
      }
    }

    /// <summary>
    /// Occurs when entity is deleted.
    /// </summary>

    public static event DeletedEventHandler JEntAcctLineLYDeleted
    {
      add
      {
        AddStaticDeletedEventHandler(value, typeof(JEntAcctLineLY));
      }
      remove
      {
        RemoveStaticDeletedEventHandler(value, typeof(JEntAcctLineLY));
      }
    }

    /// <summary>
    /// A list of JEntProjLine rows. This subclass of JEntAcctLine overrides
    /// ProjectLines to return ProjectLinesLY, but still must support the inherited
    /// method for generics. Specifically, anything declared to be JEntAcctLine may
    /// try to retrieve it's child items when parent/child are supported.
    /// </summary>
    public override IBasicList ProjectLines
    {
      get
      {
        // Callers typed as JEntAcctLine get the LY child list, so generic parent and child code
        // reads the prior-year project lines.
        return ProjectLinesLY;
      }
    }

    /// <summary>
    /// This method creates a JEntProjLineLY, which inherits from the base JEntProjLine.
    /// </summary>
    /// <returns>A JEntProjLineLY instance</returns>
    protected override JEntProjLine CreateJEntProjLine()
    {
      // Children created through the base class are prior-year lines, matching the ProjectLinesLY
      // list type.
      return new JEntProjLineLY();
    }

  }
}
