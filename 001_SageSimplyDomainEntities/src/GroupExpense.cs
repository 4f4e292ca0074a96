using System;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities
{
	/******************************************************************************
   * This class represents the Business Object for the GroupExpense entity.
   * 
   * GroupExpense Properties:
   *
   *   Desc - A string holding the description of the group expense
   *   DescF - A string holding the French description of the group expense
   *   ID - An integer representing the group expense number
   ******************************************************************************/
  public class GroupExpense : SimplyEntity
  {
    /// <summary>
    /// Keep these lengths equal to the MaxLength values on the Desc and DescF validation
    /// attributes, which repeat 35 as literals.
    /// </summary>
    public const int LENGTH_DESC = 35;
    public const int LENGTH_DESC_F = 35;
 

    #region Construction

		/// <summary>
		/// Empty constructor for a GroupExpense.
		/// </summary>
		public GroupExpense()
		{
      // Every constructor sets the same merge rule; a new constructor must set it too, or merges
      // will run under the base default.
      this.MergeRule = TableMergeRule.MergeHasPriority;
		}

		/// <summary>
		/// This constructor creates an GroupExpense with a Parent.
		/// </summary>
		/// <param name="parent">ParentEntity</param>
		/// <param name="parentPropertyName">PropertyName</param>
		public GroupExpense(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName)
        : base(parent, parentPropertyName)
		{
        this.MergeRule = TableMergeRule.MergeHasPriority;
        }

        /// <summary>
    /// This constructor creates an GroupExpense with a Parent from a DHO object.
    /// </summary>
    /// <param name="parent">ParentEntity</param>
    /// <param name="parentPropertyName">ParentPropertyName</param>
    /// <param name="dho">DHO used to construct the business object</param>
    public GroupExpense(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, GroupExpenseDHO dho) : base(parent, parentPropertyName)
    {
      // The DHO is attached before the merge rule is set, so the rule applies to the already
      // populated data holder.
      SetDHO(dho);
      this.MergeRule = TableMergeRule.MergeHasPriority;
    }

    /// <summary>
    /// Create this instance, using id field
    /// </summary>
    public GroupExpense(int id)
    {
      // This constructor assigns the key straight to the DHO, bypassing the ID setter, so no
      // change notification is raised and the entity is not marked dirty.
      this.MyDHO.ID = id;
      this.MergeRule = TableMergeRule.MergeHasPriority;
    }

    #endregion

        #region Get the DHO
        
        /// <summary>
    /// Retrieves DataHolderObject (DHO) with strong data type.
    /// </summary>
    protected GroupExpenseDHO MyDHO
    {
       [System.Diagnostics.DebuggerStepThrough]
       get { return (GroupExpenseDHO)DHO; }
    }

	#endregion

    
		#region Members

		/// <summary>
		/// Retrieves the KeyInfo class associated to the DHO.
		/// </summary>
		public KeyInfo<int> Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (KeyInfo<int>)MyDHO.Key; }
		}



        /// <summary>
        /// Retreives the singleton instance of the GroupExpenseDLO class.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
          get
          {
            return GroupExpenseDLO.Instance;
          }
        }

		/// <summary>
		/// GroupExpense Property
		/// Full description associated with ID
		/// </summary>
		[ValidateStringLength(MaxLength = 35)]
		public virtual String Desc
		{
      [System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Desc; }
			set
			{
				// Assigning an equal value is a no-op, so no change event fires and the entity
				// does not become dirty.
				if (this.Desc != value)
				{
					PrePropertySet("Desc", this.Desc, value);
					// PostPropertySet sits in finally so that every PrePropertySet is paired with
					// it even when the DHO assignment throws.
					try
					{
						MyDHO.Desc = value;
					}
					finally
					{
						PostPropertySet("Desc", value);
					}
				}
			}
		}
		/// <summary>
		/// GroupExpense Property
		/// French description associated with ID
		/// </summary>
		[ValidateStringLength(MaxLength = 35)]
		public virtual String DescF
		{
      [System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.DescF; }
			set
			{
				// Assigning an equal value is a no-op, so no change event fires and the entity
				// does not become dirty.
				if (this.DescF != value)
				{
					PrePropertySet("DescF", this.DescF, value);
					try
					{
						MyDHO.DescF = value;
					}
					finally
					{
						PostPropertySet("DescF", value);
					}
				}
			}
		}
		/// <summary>
		/// GroupExpense Property
		/// Small Integer associated with Description
		/// </summary>
		public virtual int ID
		{
      [System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.ID; }
			set
			{
				// Assigning an equal value is a no-op, so no change event fires and the entity
				// does not become dirty.
				if (this.ID != value)
				{
					PrePropertySet("ID", this.ID, value);
					try
					{
						MyDHO.ID = value;
					}
					finally
					{
						PostPropertySet("ID", value);
					}
				}
			}
		}

    public override Int32 LockNextPID()
    {
      // PID allocation runs on the global operation, so it joins any transaction that operation
      // already has open.
      return GroupExpenseDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
    }
    public override Int32 GetNextPID()
    {
      return GroupExpenseDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
    }
    public override bool IsStatusChanged()
    {
      return GroupExpenseDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Creates a new instance of the invoking type with the EntityDHO indicated.  This would
    /// have to have been populated WITH A PRIMARY KEY from a Select.
    /// </summary>
    /// <returns></returns>
    public override SimplyEntity CreateInstance()
    {
      return new GroupExpense();
    }

    protected override EntityDHO CreateDHO()
    {
      return new GroupExpenseDHO();
    }

    /// <summary>
    /// Loads a GroupExpense from the database. Not positioned on a valid GroupExpense
    /// unless it returns true.
    /// </summary>
    /// <returns>True if GroupExpense loaded successfully, false if unable.</returns>
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">
    /// if a fatal connectivity or SQL error occurred
    /// </exception>
    public override bool Load()
    {
      // Loading is keyed on whatever ID the DHO currently holds, so ID must be set before Load is
      // called.
      bool loaded = Load(MyDHO.ID);
      if (loaded)
      {
        // An empty property name with a null value announces that the whole entity changed, not a
        // single field.
        PostPropertySet("", null);
      }

      return loaded;
    }

    /// <summary>
    /// Loads a GroupExpense from the database with children. Not positioned on a valid GroupExpense
    /// unless it returns true.
    /// </summary>
    /// <returns>True if GroupExpense loaded successfully, false if unable.</returns>
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">
    /// if a fatal connectivity or SQL error occurred
    /// </exception>
    public bool LoadWithChildren(int id)
    {
      return base.LoadWithChildren(new KeyInfo<int>(id));
    }

    /// <summary>
    /// Undoes all changes made to the state of this entity. 
    /// </summary>		
    public override void RejectChanges()
    {
      base.RejectChanges ();
    }

    /// <summary>
    /// Overridden to reset the state of this entity as newly added, which will
    /// cause it to be inserted once Save() is called (instead of an update).
    /// </summary>
    protected override void ResetAsAddedInternal()
    {
      base.ResetAsAddedInternal(); // Let CellStore and other bases work.

      // The key is cleared after the base reset, so the next Save inserts a new row instead of
      // updating the old one.
      this.MyDHO.ID = 0;        // Clear PK.
    }

    /// <summary>
    /// Merge this object with the one from disk.  By default, always
    /// override the object from disk without asking.
    /// </summary>
    /// <param name="fromDisk">The GroupExpense as it was as at its pulled from the database</param>
    /// <param name="throwIfMergeRequired">Indicator whether to throw a MergePropertyException if the 
    ///     merge cannot continue silently</param>
    /// <exception cref="MergePropertyException"></exception>
    /// <exception cref="MergeRequiredException"></exception>
    public override void Merge(object fromDisk, bool throwIfMergeRequired)
    {
      // Any argument that is not a GroupExpense, null included, throws MergePropertyException with
      // property "none".
      GroupExpense dbVersion = fromDisk as GroupExpense;
      if (dbVersion == null)
      {
        throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("GroupExpense", "none", this, null);
      }

      #region Developer Merge information

      object original;
      bool hasOriginal;

      // Each field uses a three-way merge. If the database copy still matches the original, local
      // edits stay. If only the database changed, its value is taken. If both changed to different
      // values, the merge throws. For example, original "A", database "B" and local "C" throws,
      // while local "A" takes "B".
      hasOriginal = base.GetOriginalFieldValue("Desc", out original);
      if (!hasOriginal)
        original = this.Desc;     // We are missing the original, so revert to whatever it is now.

      if (!Object.Equals(original, dbVersion.Desc))
	    {
	      if (hasOriginal && !Object.Equals(this.Desc, original) && !Object.Equals(this.Desc, dbVersion.Desc)) 
	      {
	        throw new MergePropertyException("GroupExpense", "Desc", this.Desc, dbVersion.Desc);
	      }
	      // user has nothing, so take the db version.
	      this.Desc = dbVersion.Desc;
	    }
      hasOriginal = base.GetOriginalFieldValue("DescF", out original);
      if (!hasOriginal)
        original = this.DescF;     // We are missing the original, so revert to whatever it is now.

      if (!Object.Equals(original, dbVersion.DescF))
	    {
	      if (hasOriginal && !Object.Equals(this.DescF, original) && !Object.Equals(this.DescF, dbVersion.DescF)) 
	      {
	        throw new MergePropertyException("GroupExpense", "DescF", this.DescF, dbVersion.DescF);
	      }
	      // user has nothing, so take the db version.
	      this.DescF = dbVersion.DescF;
	    }
      hasOriginal = base.GetOriginalFieldValue("ID", out original);
      if (!hasOriginal)
        original = this.ID;     // We are missing the original, so revert to whatever it is now.

      if (!Object.Equals(original, dbVersion.ID))
	    {
	      if (hasOriginal && !Object.Equals(this.ID, original) && !Object.Equals(this.ID, dbVersion.ID)) 
	      {
	        throw new MergePropertyException("GroupExpense", "ID", this.ID, dbVersion.ID);
	      }
	      // user has nothing, so take the db version.
	      this.ID = dbVersion.ID;
	    }
      #endregion

      // This hook runs after the field-level merge, so any extra merging sees fields that are
      // already reconciled.
      PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    }

    /// <summary>
    /// Create another version of this object, and suitable for replacing it, that
    /// was loaded from the DB exactly like this one is now.
    /// </summary>
    /// <returns>A replacement loaded from DB.</returns>
    protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
    {
      GroupExpense replacement = new GroupExpense();
      // The replacement is loaded by the same key; if that row is gone, Load's failure behavior
      // applies here as well.
      replacement.LoadByKey(this.DHO.Key);
      return replacement;
    }

    /// <summary>
    /// Loads this instance using the given key.
    /// </summary>
    /// <param name="keyInfo">KeyInfo to use to load.</param>
    private void LoadByKey(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase keyInfo)
    {
      this.Load(keyInfo);
    }

    /// <summary>
    /// Deletes all of the GroupExpenses in the data store that are not part of a 
    /// one-to-many relationship.  Returns the number of GroupExpenses deleted.
    /// </summary>
    /// <returns>The number of GroupExpenses deleted</returns>
    public static int DeleteAll()
    {
      int delCount = 0;
      try
      {
        delCount = GroupExpenseDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
      {
        // Inside a transaction the error is rethrown so the caller can roll back; outside one it
        // is handled here and the method returns 0.
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
      }

      return delCount;
    }

    /// <summary>
    /// Returns the count of all GroupExpenses in the database that is not part of all
    /// one-to-many relationship.
    /// </summary>
    /// <returns>A count of all GroupExpenses</returns>
    public static long CountAll()
    {
      long count = 0;

      try
      {
        count = GroupExpenseDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
      {
        // Inside a transaction the error is rethrown; outside one it is handled here and the
        // method returns 0.
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
      }

      return count;

    }

    /// <summary>
    /// Returns true if any instances of GroupExpense are in the database, false if 
    /// not.
    /// </summary>
    /// <returns>True if any instances of GroupExpense are in the database, false if 
    /// not.</returns>
    public static bool DoesAnyExist()
    {
      bool doesExist = false;

      try
      {
        doesExist = GroupExpenseDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
      }
      catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
      {
        // Inside a transaction the error is rethrown; outside one it is handled here and the
        // method returns false.
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
      }
      return doesExist;
    }

    /// <summary>
    /// Deletes the GroupExpense with the given primary key from the database.
    /// </summary>
    /// <param name="id">ID of the GroupExpense to delete.</param>
    public static void Delete(int id)
    {
      try
      {
        // A missing id is passed to DeleteKeys like any other key; this method adds no existence
        // check before the call.
        GroupExpenseDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<int>(id)}, ConnectionManager.Instance.GlobalOperation);
      }
      catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
      {
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
      }
    }

    /// <summary>
    /// Loads a GroupExpense from the database. 
    /// </summary>
    /// <returns>
    /// true if the GroupExpense was loaded, false if the GroupExpense doesn't exist.
    /// </returns>
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">
    /// if a problem occurred getting the GroupExpense from the database. 
    /// </exception>
    public bool Load(int id)
    {
      // TryLoad reports a missing row as false, whereas LoadExists throws
      // ItemDoesNotExistException for the same case.
      bool loaded = TryLoad(new KeyInfo<int>(id));
      if (loaded)
      {
        PostPropertySet("", null);
      }

      return loaded;
    }

    /// <summary>
    /// Loads a GroupExpense from the database. 
    /// </summary>
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.ItemDoesNotExistException">
    /// if the GroupExpense was not loaded because the GroupExpense doesn't exist.
    /// </exception>
    /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">
    /// if a problem occurred getting the GroupExpense from the database. 
    /// </exception>
    public void LoadExists(int id)
    {
      base.Load(new KeyInfo<int>(id));
      // The notification is raised only when the load succeeds, because base.Load throws on
      // failure before reaching this line.
      PostPropertySet("", null);
    }

    /// <summary>
    /// Determines whether a GroupExpense with the primary key indicated is actually
    /// stored in the database.
    /// </summary>
    /// <param name="id">ID of the GroupExpense to look for.</param>
    /// <returns>True if the entity was saved, false if not.</returns>
    public static bool DoesExist(int id)
    {
      bool doesExist = false;
      try
      {
          doesExist = Entity.DoesEntityExist(new KeyInfo<int>(id), GroupExpenseDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      }
      catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
      {
        // Inside a transaction the error is rethrown; outside one it is handled here and the
        // method returns false.
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
      }
      return doesExist;
    }

    /// <summary>
    /// Delete items from the database using a prepared filter.
    /// </summary>
    /// <param name="filter">The source for the delete command.</param>
    public static void Delete(EntityFilter filter)
    {
      try
      {
        GroupExpenseDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
      }
      catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
      {
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
      }
    }


    #endregion

    /// <summary>
    /// Indicates that an instance of GroupExpense has been saved.
    /// </summary>
    public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler GroupExpenseSaved
    {
      // Handlers are registered by type rather than on an instance, so they receive saves from
      // every GroupExpense.
      add { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticSavedEventHandler(value, typeof(GroupExpense)); }
      remove { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticSavedEventHandler(value, typeof(GroupExpense)); }
    }

    /// <summary>
    /// Indicates that an instance of GroupExpense has been deleted.
    /// </summary>
    public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler GroupExpenseDeleted
    {
      // Handlers are registered by type rather than on an instance, so they receive deletions from
      // every GroupExpense.
      add { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticDeletedEventHandler(value, typeof(GroupExpense)); }
      remove { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticDeletedEventHandler(value, typeof(GroupExpense)); }
    }
  }
}
