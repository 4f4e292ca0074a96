/*
 * Entity for a GenJourMiscLY record, keyed by the pair JEntID and CompId held in a
 * GenJourMiscLYDHO. Every data operation goes through the GenJourMiscLYDLO singleton and
 * ConnectionManager.Instance.GlobalOperation. Each constructor sets TableMergeRule.Basic. Instance
 * loads build a GJMscLYKey, wrap it in KeyInfo and call into the base Entity, and Merge reconciles
 * three fields against a copy read from disk. Static helpers delete rows, count them or test
 * whether they exist; inside a transaction they rethrow a DatabaseException, and otherwise they
 * pass it to DomainExceptionHandler and return a default. The static Saved and Deleted events are
 * registered with Entity by type.
 */
using System;
using System.Data.Common;

using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

using Simply.Domain.Utility;



namespace Sage.Simply.Domain.Entities
{

	public class GenJourMiscLY : Sage.Simply.Domain.Entities.GenJourMiscBase

	{

		public GenJourMiscLY() : base()
		{
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Basic;
		}

		public GenJourMiscLY(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Basic;
		}

    /// <summary>
    /// SetDHO runs before MergeRule is set. GenJourMiscLYList.TransformDHO uses this overload to
    /// wrap a loaded row.
    /// </summary>
    public GenJourMiscLY(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.GenJourMiscLYDHO dho) : 
      base(parent, parentPropertyName)
    {
      this.SetDHO(dho);
      this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Basic;
    }

    /// <summary>
    /// There is no explicit base call, so the parameterless GenJourMiscBase constructor runs first.
    /// The two key parts are written into the DHO, but nothing is loaded until Load() is called.
    /// </summary>
    public GenJourMiscLY(
      int jEntID
      , int compId
      ) 
    {
      this.MyDHO.JEntID = jEntID;
      this.MyDHO.CompId = compId;
      this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Basic;
    }

    /// <summary>
    /// CreateDHO and the DHO constructor both supply a GenJourMiscLYDHO, which this cast expects.
    /// Any other DHO type would throw InvalidCastException here.
    /// </summary>
    protected Sage.Simply.DataAccess.GenJourMiscLYDHO MyDHO
    {
      get
      {
        return (Sage.Simply.DataAccess.GenJourMiscLYDHO)this.DHO;
      }
    }

    public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey> Key
    {
			get
			{
    return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey>)this.MyDHO.Key;			}
		}

		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get
			{
				return Sage.Simply.DataAccess.GenJourMiscLYDLO.Instance;
			}
		}
		

		/// <summary>
		/// The PID calls and IsStatusChanged go to the DLO singleton on the global operation and
		/// read nothing from this instance.
		/// </summary>
		public override int LockNextPID()
		{
			return Sage.Simply.DataAccess.GenJourMiscLYDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		public override int GetNextPID()
		{
			return Sage.Simply.DataAccess.GenJourMiscLYDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		public override bool IsStatusChanged()
		{
			return Sage.Simply.DataAccess.GenJourMiscLYDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		
		public override Sage.Simply.Domain.Entities.SimplyEntity CreateInstance()
		{
			return new Sage.Simply.Domain.Entities.GenJourMiscLY();
		}
		
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
		{
			return new Sage.Simply.DataAccess.GenJourMiscLYDHO();
		}

		/// <summary>
		/// Reloads using the key parts already in the DHO, for example after new
		/// GenJourMiscLY(jEntID, compId). Returns false when no row matches.
		/// </summary>
		public override bool Load()
		{
			bool returnValue = this.Load(this.MyDHO.JEntID,this.MyDHO.CompId);
			if ( returnValue ) 
				this.PostPropertySet("",null);
			return returnValue;
		}
		
    public bool LoadWithChildren(int jEntID, int compId)
    {
      return this.LoadWithChildren(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey(jEntID, compId)));
    }

		public override void RejectChanges()
		{
			base.RejectChanges();
		}
		
		/// <summary>
		/// After the base reset, both key parts become 0, so the entity no longer carries the key
		/// of the row it came from.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			this.MyDHO.JEntID = 0;
			this.MyDHO.CompId = 0;
		}
		
    /// <summary>
    /// Each field follows one rule: take the disk value unless this instance changed the field
    /// locally and still disagrees with disk. Example: original JEntID 5, current 7, disk 9 throws
    /// MergePropertyException. Original 5, current 7, disk 5 keeps 7. With no recorded original,
    /// current 5 and disk 9, it takes 9.
    /// </summary>
    public override void Merge(object fromDisk, bool throwIfMergeRequired)
    {
      Sage.Simply.Domain.Entities.GenJourMiscLY theirs = fromDisk as Sage.Simply.Domain.Entities.GenJourMiscLY;
      // A null or differently typed fromDisk fails with the property name "none".
      if ((theirs == null))
        throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("GenJourMiscLY", "none", this, null);

      bool hasOriginal;
      object original = null;
      hasOriginal = base.GetOriginalFieldValue("JEntID", ref original);
      // All three fields share original, so when no value was recorded it is reset to the current
      // value instead of keeping the previous field's value.
      if (hasOriginal == false)
        original = this.JEntID;
      if ((original.Equals(theirs.JEntID) == false))
      {
        // Only a recorded original proves a local edit. When the current value already equals the
        // disk value, the assignment changes nothing.
        if (hasOriginal && (this.JEntID.Equals(theirs.JEntID) == false))
    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("GenJourMiscLY", "JEntID", this.JEntID, theirs.JEntID);
        else
          this.JEntID = theirs.JEntID;
      }
      hasOriginal = base.GetOriginalFieldValue("AllocToAll", ref original);
      if (hasOriginal == false)
        original = this.AllocToAll;
      if ((original.Equals(theirs.AllocToAll) == false))
      {
        if (hasOriginal && (this.AllocToAll.Equals(theirs.AllocToAll) == false))
    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("GenJourMiscLY", "AllocToAll", this.AllocToAll, theirs.AllocToAll);
        else
          this.AllocToAll = theirs.AllocToAll;
      }
      hasOriginal = base.GetOriginalFieldValue("CompId", ref original);
      if (hasOriginal == false)
        original = this.CompId;
      if ((original.Equals(theirs.CompId) == false))
      {
        if (hasOriginal && (this.CompId.Equals(theirs.CompId) == false))
    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("GenJourMiscLY", "CompId", this.CompId, theirs.CompId);
        else
          this.CompId = theirs.CompId;
      }
    // Runs after the three field checks, with fromDisk and the flag passed on.
    this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    }

    /// <summary>
    /// The fresh instance is loaded by this entity's key; this instance's in-memory values are not
    /// copied.
    /// </summary>
    protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
    {
      Sage.Simply.Domain.Entities.GenJourMiscLY newGenJourMiscLY = new Sage.Simply.Domain.Entities.GenJourMiscLY();
      newGenJourMiscLY.LoadByKey(this.DHO.Key);
      return newGenJourMiscLY;
    }

    /// <summary>
    /// Lets the new instance in NewBasedOnCurrent run the base key load on itself. Unlike Load(int,
    /// int), it does not call PostPropertySet.
    /// </summary>
    private void LoadByKey(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase keyInfo)
    {
      base.Load(keyInfo);
    }
		
		/// <summary>
		/// Returns the count reported by the DLO. If the handler returns outside a transaction, the
		/// result stays 0.
		/// </summary>
		public static int DeleteAll()
		{
			int countDeleted = 0;
			
			try
			{
				Sage.Simply.DataAccess.GenJourMiscLYDLO dlo = Sage.Simply.DataAccess.GenJourMiscLYDLO.Instance;
				countDeleted = dlo.DeleteAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
			{
				// Inside a transaction the exception is rethrown so the caller sees the failure;
				// otherwise the domain handler takes it.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);		
			}
			
			return countDeleted;
		}

		/// <summary>
		/// Uses the same error pattern as DeleteAll, so a handled failure returns 0, which is the
		/// same result as an empty table.
		/// </summary>
		public static long CountAll()
		{
			long count = 0;

			try
			{
				Sage.Simply.DataAccess.GenJourMiscLYDLO dlo = Sage.Simply.DataAccess.GenJourMiscLYDLO.Instance;
				count = dlo.CountAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);		
			}
			
			return count;
		}

		/// <summary>
		/// A handled failure outside a transaction returns false.
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool result = false;

			try
			{
				Sage.Simply.DataAccess.GenJourMiscLYDLO dlo = Sage.Simply.DataAccess.GenJourMiscLYDLO.Instance;
				result = dlo.DoesAnyExist(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);		
			}
			
			return result;
		}

    /// <summary>
    /// Deletes a single row by wrapping the key pair in a one-element KeyInfoBase array for
    /// DeleteKeys.
    /// </summary>
    public static void Delete(
      int jEntID
      , int compId)
    {
      try
      {
        Sage.Simply.DataAccess.GenJourMiscLYDLO dlo = Sage.Simply.DataAccess.GenJourMiscLYDLO.Instance;
        dlo.DeleteKeys(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase[] { new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey(jEntID, compId)) }, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
      }
      catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
      {
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        else global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
      }
    }
    
    /// <summary>
    /// Returns TryLoad's result, and PostPropertySet("", null) runs only when a row was found.
    /// </summary>
    public bool Load(int jEntID, int compId)
    {
      bool found = this.TryLoad(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey(jEntID, compId)));
      if ( found )
        this.PostPropertySet("",null);
      return found;
    }
    
    /// <summary>
    /// Unlike Load(int, int), this uses base.Load, checks no result and always calls
    /// PostPropertySet.
    /// </summary>
    public void LoadExists(int jEntID, int compId)
    {
      base.Load(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey(jEntID, compId)));
      this.PostPropertySet("",null);
    }

    /// <summary>
    /// Checks for the row through Entity.DoesEntityExist using this type's DLO. A handled
    /// DatabaseException outside a transaction gives false.
    /// </summary>
    public static bool DoesExist(
      int jEntID
      , int compId)
    {
      bool returnvalue = false;
      try
      {
        returnvalue = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.GJMscLYKey(jEntID, compId)), Sage.Simply.DataAccess.GenJourMiscLYDLO.Instance, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
      }
      catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
      {
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        else global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
      }
      return returnvalue;
    }
    
    /// <summary>
    /// Deletes the rows the filter selects through the DLO, with the same transaction-aware error
    /// handling as the other static helpers.
    /// </summary>
    public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
    {
      try
      {
        Sage.Simply.DataAccess.GenJourMiscLYDLO dlo = Sage.Simply.DataAccess.GenJourMiscLYDLO.Instance;
        dlo.Delete(filter, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
      }
      catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
      {
        if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
          throw;
        else global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
      }
    }
    
    /// <summary>
    /// Handlers are stored by Entity under typeof(GenJourMiscLY), not on an instance of this class.
    /// </summary>
    public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler GenJourMiscLYSaved
    {
      add
      {
        Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticSavedEventHandler(value, typeof(Sage.Simply.Domain.Entities.GenJourMiscLY));
      }
      remove
      {
        Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticSavedEventHandler(value, typeof(Sage.Simply.Domain.Entities.GenJourMiscLY));
      }
    }
    public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler GenJourMiscLYDeleted
    {
      add
      {
        Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticDeletedEventHandler(value, typeof(Sage.Simply.Domain.Entities.GenJourMiscLY));
      }
      remove
      {
        Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticDeletedEventHandler(value, typeof(Sage.Simply.Domain.Entities.GenJourMiscLY));
      }
    }
	}

}
