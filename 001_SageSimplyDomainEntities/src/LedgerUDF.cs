/*
 * Defines an abstract change-tracked entity holding five user-defined string fields and an integer
 * ID, all kept in a LedgerUDFDHO reached through the base class's DHO. Each property setter wraps
 * the DHO write in PrePropertySet and PostPropertySet, so the base class records the change. The
 * index accessors map positions 0 to 4 onto the five string fields through those same setters.
 * Merge compares this object with an on-disk copy field by field, using recorded original values,
 * then calls PerformSpecialMerging. Every constructor sets the merge rule to DiscardLocalValues.
 */
using System;
using System.Diagnostics;
using Sage.Simply.DataAccess;
using ACSFW_Common = Sage.DALRONO.RALNONO.Framework.Common;
using ACSFW_BusinessLogic = Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using ACSFW_DataAccess = Sage.DALRONO.RALNONO.Framework.DataAccess;
using ACSFW_DataTypes = Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities
{
  public abstract class LedgerUDF : SimplyEntity
  {
    /// <summary>
    /// The max database string length of the UsrDfnd1 field
    /// </summary>
    public const Int16 MAXLENGTH = 50;

    #region Initialization and construction
    /// <summary>
    /// The three constructors share one rule: each assigns MergeRule as its last step, so every
    /// instance uses DiscardLocalValues whichever constructor built it.
    /// </summary>
    public LedgerUDF()
        : base()
    {
        this.MergeRule = ACSFW_DataTypes.TableMergeRule.DiscardLocalValues;
    }

    public LedgerUDF(ACSFW_BusinessLogic.ITracksChanges parent, string parentPropertyName)
        : base(parent, parentPropertyName)
    {
        this.MergeRule = ACSFW_DataTypes.TableMergeRule.DiscardLocalValues;
    }

    /// <summary>
    /// Hides the base MyDHO with a typed view. The cast throws InvalidCastException if the DHO held
    /// by the base is not a LedgerUDFDHO.
    /// </summary>
    protected new LedgerUDFDHO MyDHO
    {
        [DebuggerStepThrough]
        get
        {
            return (LedgerUDFDHO)DHO;
        }
    }

    public LedgerUDF(ACSFW_BusinessLogic.ITracksChanges parent, string parentPropertyName, LedgerUDFDHO dho)
      : base(parent, parentPropertyName)
    {
      // The supplied DHO is installed before MergeRule is set, so the entity wraps data that was
      // already loaded instead of a fresh holder.
      SetDHO(dho);
      this.MergeRule = ACSFW_DataTypes.TableMergeRule.DiscardLocalValues;
    }
    #endregion

    // Properties
    /// <summary>
    /// The get/set interface for the associated property.
    /// </summary> 
    public virtual string UsrDfnd1
    {
        [DebuggerStepThrough]
      get
      {
        return MyDHO.UsrDfnd1;
      }
      set
      {
          // Strings compare by value here, so assigning an equal string, or null over null, skips
          // change tracking altogether.
          if (UsrDfnd1 != value)
          {
              // PrePropertySet receives the old value before the DHO changes; reading the getter
              // after the write would return the new value.
              PrePropertySet("UsrDfnd1", UsrDfnd1, value);

              try
              {
                  MyDHO.UsrDfnd1 = value;
              }
              finally
              {
                  PostPropertySet("UsrDfnd1", value);
              }
          }
      }
    }
    /// <summary>
    /// The get/set interface for the associated property.
    /// </summary> 
    public virtual string UsrDfnd2
    {
        [DebuggerStepThrough]
      get
      {
        return MyDHO.UsrDfnd2;
      }
      set
      {
          if (UsrDfnd2 != value)
          {
              PrePropertySet("UsrDfnd2", UsrDfnd2, value);

              try
              {
                  MyDHO.UsrDfnd2 = value;
              }
              finally
              {
                  PostPropertySet("UsrDfnd2", value);
              }
          }
      }
    }
    /// <summary>
    /// The get/set interface for the associated property.
    /// </summary> 
    public virtual string UsrDfnd3
    {
        [DebuggerStepThrough]
      get
      {
        return MyDHO.UsrDfnd3;
      }
      set
      {
          if (UsrDfnd3 != value)
          {
              PrePropertySet("UsrDfnd3", UsrDfnd3, value);

              try
              {
                  MyDHO.UsrDfnd3 = value;
              }
              finally
              {
                  PostPropertySet("UsrDfnd3", value);
              }
          }
      }
    }
    /// <summary>
    /// The get/set interface for the associated property.
    /// </summary> 
    public virtual string UsrDfnd4
    {
        [DebuggerStepThrough]
      get
      {
        return MyDHO.UsrDfnd4;
      }
      set
      {
          if (UsrDfnd4 != value)
          {
              PrePropertySet("UsrDfnd4", UsrDfnd4, value);

              try
              {
                  MyDHO.UsrDfnd4 = value;
              }
              finally
              {
                  PostPropertySet("UsrDfnd4", value);
              }
          }
      }
    }
    /// <summary>
    /// The get/set interface for the associated property.
    /// </summary> 
    public virtual string UsrDfnd5
    {
        [DebuggerStepThrough]
      get
      {
        return MyDHO.UsrDfnd5;
      }
      set
      {
          if (UsrDfnd5 != value)
          {
              PrePropertySet("UsrDfnd5", UsrDfnd5, value);

              try
              {
                  MyDHO.UsrDfnd5 = value;
              }
              finally
              {
                  PostPropertySet("UsrDfnd5", value);
              }
          }
      }
    }
    /// <summary>
    /// The get/set interface for the associated property.
    /// </summary> 
    public virtual int ID
    {
        [DebuggerStepThrough]
      get
      {
        return MyDHO.ID;
      }
      set
      {
          // The ID setter follows the same pattern as the string fields, but the comparison is
          // integer equality.
          if (ID != value)
          {
              PrePropertySet("ID", ID, value);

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

    /// <summary>
    /// Reject all changes to this entity object
    /// </summary>
    public override void RejectChanges()
    {
        // Adds nothing to the base; it stays overridable for subclasses.
        base.RejectChanges();
    }

    /// <summary>
    /// Called after entity has been marked as new.
    /// </summary>
    protected override void ResetAsAddedInternal()
    {
      // Resets nothing itself, so ID and the user-defined strings keep their values when the
      // entity is marked as new.
      base.ResetAsAddedInternal();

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
      // A fromDisk that is null or not a LedgerUDF ends the merge at once with a
      // MergePropertyException for field "none".
      LedgerUDF disk = fromDisk as LedgerUDF;

      if (disk == null)
      {
        throw new ACSFW_DataTypes.MergePropertyException("LedgerUDF", "none", this, null);
      }
            object origValue;

            // When no original value was recorded, the current value stands in as the original. A
            // difference from disk then copies disk's value and never throws, because the conflict
            // test needs originalExists.
            bool originalExists = GetOriginalFieldValue("UsrDfnd1", out origValue);
            if (!originalExists)
                origValue = UsrDfnd1;

            // Fields whose original already matches disk are skipped, so local edits to them
            // survive. For example, original "A", disk "A" and local "X" keeps "X".
            if (!Object.Equals(origValue, disk.UsrDfnd1))
            {
                // Once disk differs from the original, a recorded original plus a current value
                // different from disk throws. For example, original "A", disk "B" and local "C"
                // throws. Local "B" falls through and reassigns "B", which the setter ignores as
                // unchanged.
                if (originalExists && !Object.Equals(this.UsrDfnd1, disk.UsrDfnd1))
                {
                    throw new ACSFW_DataTypes.MergePropertyException("LedgerUDF", "UsrDfnd1", this.UsrDfnd1, disk.UsrDfnd1);
                }

                // Assigning through the property, rather than through the DHO, runs the
                // change-tracking hooks for the merged value.
                this.UsrDfnd1 = disk.UsrDfnd1;
            }
            originalExists = GetOriginalFieldValue("UsrDfnd2", out origValue);
            if (!originalExists)
                origValue = UsrDfnd2;

            if (!Object.Equals(origValue, disk.UsrDfnd2))
            {
                if (originalExists && !Object.Equals(this.UsrDfnd2, disk.UsrDfnd2))
                {
                    throw new ACSFW_DataTypes.MergePropertyException("LedgerUDF", "UsrDfnd2", this.UsrDfnd2, disk.UsrDfnd2);
                }

                this.UsrDfnd2 = disk.UsrDfnd2;
            }
            originalExists = GetOriginalFieldValue("UsrDfnd3", out origValue);
            if (!originalExists)
                origValue = UsrDfnd3;

            if (!Object.Equals(origValue, disk.UsrDfnd3))
            {
                if (originalExists && !Object.Equals(this.UsrDfnd3, disk.UsrDfnd3))
                {
                    throw new ACSFW_DataTypes.MergePropertyException("LedgerUDF", "UsrDfnd3", this.UsrDfnd3, disk.UsrDfnd3);
                }

                this.UsrDfnd3 = disk.UsrDfnd3;
            }
            originalExists = GetOriginalFieldValue("UsrDfnd4", out origValue);
            if (!originalExists)
                origValue = UsrDfnd4;

            if (!Object.Equals(origValue, disk.UsrDfnd4))
            {
                if (originalExists && !Object.Equals(this.UsrDfnd4, disk.UsrDfnd4))
                {
                    throw new ACSFW_DataTypes.MergePropertyException("LedgerUDF", "UsrDfnd4", this.UsrDfnd4, disk.UsrDfnd4);
                }

                this.UsrDfnd4 = disk.UsrDfnd4;
            }
            originalExists = GetOriginalFieldValue("UsrDfnd5", out origValue);
            if (!originalExists)
                origValue = UsrDfnd5;

            if (!Object.Equals(origValue, disk.UsrDfnd5))
            {
                if (originalExists && !Object.Equals(this.UsrDfnd5, disk.UsrDfnd5))
                {
                    throw new ACSFW_DataTypes.MergePropertyException("LedgerUDF", "UsrDfnd5", this.UsrDfnd5, disk.UsrDfnd5);
                }

                this.UsrDfnd5 = disk.UsrDfnd5;
            }
            originalExists = GetOriginalFieldValue("ID", out origValue);
            if (!originalExists)
                origValue = ID;

            // ID is merged last with the same rule as the strings, so an earlier field's exception
            // leaves ID untouched. Fields merged before a throw keep their new values.
            if (!Object.Equals(origValue, disk.ID))
            {
                if (originalExists && !Object.Equals(this.ID, disk.ID))
                {
                    throw new ACSFW_DataTypes.MergePropertyException("LedgerUDF", "ID", this.ID, disk.ID);
                }

                this.ID = disk.ID;
            }
            // Runs only after all six fields merge without an exception.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// Indexes are zero-based: index 2 returns UsrDfnd3. Negative values and values of 5 or
        /// more throw ArgumentOutOfRangeException.
        /// </summary>
        public string GetUsrDfndByNdx(Int32 index)
        {
          switch(index)
          { 
            case 0:
              return this.UsrDfnd1;
            case 1:
              return this.UsrDfnd2;
            case 2:
              return this.UsrDfnd3;
            case 3:
              return this.UsrDfnd4;
            case 4:
              return this.UsrDfnd5;
            default:
              throw new System.ArgumentOutOfRangeException();
          }
        }
        /// <summary>
        /// Writes through the property setters, so an indexed write is change-tracked exactly like
        /// a direct one. For example, SetUsrDfndByNdx(4, "x") sets UsrDfnd5. An index outside 0 to
        /// 4 throws before any field is touched.
        /// </summary>
        public void SetUsrDfndByNdx(Int32 index, string usrDfnd)
        {
          switch(index)
          { 
            case 0:
              this.UsrDfnd1 = usrDfnd;
              return;
            case 1:
              this.UsrDfnd2 = usrDfnd;
              return;
            case 2:
              this.UsrDfnd3 = usrDfnd;
              return;
            case 3:
              this.UsrDfnd4 = usrDfnd;
              return;
            case 4:
              this.UsrDfnd5 = usrDfnd;
              return;
            default:
              throw new System.ArgumentOutOfRangeException();
          }
        }
    }
}
