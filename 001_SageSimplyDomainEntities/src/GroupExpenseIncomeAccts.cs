/*
 * Wraps one row keyed by GrpExpId plus a fixed set of Int32 id fields. Every value is stored in a
 * GroupExpenseIncomeAcctsDHO, and the database is reached only through the
 * GroupExpenseIncomeAcctsDLO singleton with ConnectionManager.Instance.GlobalOperation. Each
 * property setter sends a real change through PrePropertySet, then the DHO write, then
 * PostPropertySet. Merge walks the same fields in declaration order and uses GetOriginalFieldValue
 * to decide, per field, whether to keep the local value, take the value from another copy or throw
 * on a conflict. The static delete, count and existence helpers share one error rule: a
 * DatabaseException is rethrown inside a transaction, and outside one it goes to
 * DomainExceptionHandler while the default result is returned.
 */
using System;
using System.Diagnostics;

using Sage.Simply.DataAccess;

using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Simply.Domain.Utility;
namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// This is the Entity Base Class for GroupExpenseIncomeAccts 
    /// </summary>
    public class GroupExpenseIncomeAccts : SimplyEntity
    {
        #region Constructors

        /// <summary>
        /// Constructor used by save(true)
        /// </summary>
        public GroupExpenseIncomeAccts()
        {
            // Every constructor sets TableMergeRule.None, so the rule does not depend on the
            // construction path. CreateInstance builds new entities through this overload.
            this.MergeRule = TableMergeRule.None;
        }

        /// <summary>
        /// Constructor used by client framework
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parentPropertyName"></param>
        public GroupExpenseIncomeAccts(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
        {
            // The base constructor attaches the entity to a change-tracking parent under
            // parentPropertyName before the merge rule is set. No field values are assigned here.
            this.MergeRule = TableMergeRule.None;
        }

		/// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parentPropertyName"></param>
        public GroupExpenseIncomeAccts(ITracksChanges parent, string parentPropertyName, GroupExpenseIncomeAcctsDHO dho)
            : base(parent, parentPropertyName)
        {
            // The supplied DHO is installed as the backing store first, so every getter reads from
            // it. This constructor itself calls no PrePropertySet or PostPropertySet for the
            // values the DHO already holds.
            base.SetDHO(dho);
            this.MergeRule = TableMergeRule.None;
        }

        /// <summary>
        /// Seeds only the key and leaves all other fields as the DHO holds them. A Load() call
        /// afterwards reads the row for that id.
        /// </summary>
        public GroupExpenseIncomeAccts(int grpExpId)
        {
			// MyDHO is read here before any SetDHO call, so this relies on the base constructor
			// having already provided a DHO. The key is written straight to the DHO, bypassing the
			// GrpExpId setter, so no PrePropertySet/PostPropertySet pair runs for it.
			this.MyDHO.GrpExpId = grpExpId;

            this.MergeRule = TableMergeRule.None;
        }
        #endregion

        #region DHO Exposure

        /// <summary>
        /// Typed view over the base DHO. The cast throws InvalidCastException if a DHO of another
        /// type was installed, so only a GroupExpenseIncomeAcctsDHO can back this entity, which is
        /// also what CreateDHO returns.
        /// </summary>
        protected GroupExpenseIncomeAcctsDHO MyDHO
        {
            // DebuggerStepThrough keeps the debugger from stopping inside this accessor when
            // stepping through property code that reads MyDHO many times.
            [DebuggerStepThrough]
            get
            {
                return (GroupExpenseIncomeAcctsDHO)this.DHO;
            }
        }

        /// <summary>
        /// Exposes the DHO key as a single-int key. MyDHO is a cast of DHO, so this is the same key
        /// object NewBasedOnCurrent passes to LoadByKey.
        /// </summary>
        public KeyInfo<Int32> Key
        {
            [DebuggerStepThrough]
            get
            {
                // The cast assumes the DHO key is a KeyInfo<Int32>, matching the single Int32 key
                // that Load(int), Delete(int) and DoesExist build from GrpExpId.
                return (KeyInfo<Int32>)this.MyDHO.Key;
            }
        }
  
        /// <summary>
        /// Base-class hook for data access. Returning the shared singleton means all instances go
        /// through one DLO object, the same one the static helpers below call directly.
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                return GroupExpenseIncomeAcctsDLO.Instance;
            }
        }

 		/// <summary>
        /// "GrpExpId" is a part of "Key GroupExpenseIncomeAcct"
        /// </summary>
        public virtual Int32 GrpExpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.GrpExpId;
            }
            // This is the only property-level way to change the key with notifications. The int
            // constructor and ResetAsAddedInternal write MyDHO.GrpExpId directly instead and skip
            // PrePropertySet and PostPropertySet.
            set
            {
                // Assigning the current value is a no-op: no PrePropertySet, no write and no
                // PostPropertySet. Merge depends on this when it assigns a disk value that already
                // equals the current one.
                if(this.GrpExpId != value)
                {
                    // PrePropertySet receives the name, the old value read through the getter and
                    // the new value, all before the DHO changes. If it throws, the try block has
                    // not been entered, so the DHO keeps the old value and PostPropertySet is not
                    // called.
                    this.PrePropertySet("GrpExpId",this.GrpExpId,value);
                    // The try wraps only the DHO write, so the finally below ties PostPropertySet
                    // to the write attempt rather than to its success.
                    try	
                    {
                        this.MyDHO.GrpExpId = value;
                    }
                    finally
                    {
                        // Runs even when the DHO assignment throws, so once the write is attempted
                        // each PrePropertySet is matched by a PostPropertySet. It passes the
                        // attempted value, not the value actually stored.
                        this.PostPropertySet("GrpExpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "HolAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 HolAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.HolAcId;
            }
            // Both this setter and Merge refer to the field by the literal "HolAcId". Renaming the
            // property without updating those strings leaves them pointing at the old name.
            set
            {
                if(this.HolAcId != value)
                {
                    this.PrePropertySet("HolAcId",this.HolAcId,value);
                    try	
                    {
                        this.MyDHO.HolAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("HolAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "HolDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 HolDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.HolDpId;
            }
            // Paired with HolAcId by name only. Nothing in this class keeps the two consistent:
            // setting one never changes the other, and Merge checks them as separate fields.
            set
            {
                if(this.HolDpId != value)
                {
                    this.PrePropertySet("HolDpId",this.HolDpId,value);
                    try	
                    {
                        this.MyDHO.HolDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("HolDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "RegAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 RegAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.RegAcId;
            }
            // This setter does no range check. Zero, negative and extreme Int32 values are stored
            // exactly as given.
            set
            {
                if(this.RegAcId != value)
                {
                    this.PrePropertySet("RegAcId",this.RegAcId,value);
                    try	
                    {
                        this.MyDHO.RegAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("RegAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "RegDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 RegDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.RegDpId;
            }
            // The comparison is plain Int32 inequality. For example, if the DHO already holds 0,
            // assigning 0 raises no PrePropertySet or PostPropertySet at all.
            set
            {
                if(this.RegDpId != value)
                {
                    this.PrePropertySet("RegDpId",this.RegDpId,value);
                    try	
                    {
                        this.MyDHO.RegDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("RegDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "OvtAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 OvtAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.OvtAcId;
            }
            // The getter re-reads the DHO on every call, so PrePropertySet is handed the live
            // stored value as the old value, not a copy cached earlier.
            set
            {
                if(this.OvtAcId != value)
                {
                    this.PrePropertySet("OvtAcId",this.OvtAcId,value);
                    try	
                    {
                        this.MyDHO.OvtAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("OvtAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "OvtDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 OvtDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.OvtDpId;
            }
            // The property is virtual, and Merge reads and assigns through the properties rather
            // than MyDHO. An override here therefore also changes how this field is merged.
            set
            {
                if(this.OvtDpId != value)
                {
                    this.PrePropertySet("OvtDpId",this.OvtDpId,value);
                    try	
                    {
                        this.MyDHO.OvtDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("OvtDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "Ovt2AcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 Ovt2AcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.Ovt2AcId;
            }
            // Example: the DHO holds 0 and 12 is assigned. PrePropertySet("Ovt2AcId", 0, 12) runs,
            // the DHO becomes 12, then PostPropertySet("Ovt2AcId", 12) runs. Assigning 12 again
            // does nothing.
            set
            {
                if(this.Ovt2AcId != value)
                {
                    this.PrePropertySet("Ovt2AcId",this.Ovt2AcId,value);
                    try	
                    {
                        this.MyDHO.Ovt2AcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("Ovt2AcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "Ovt2DpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 Ovt2DpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.Ovt2DpId;
            }
            // PostPropertySet gets only the new value; the old value was already passed to
            // PrePropertySet.
            set
            {
                if(this.Ovt2DpId != value)
                {
                    this.PrePropertySet("Ovt2DpId",this.Ovt2DpId,value);
                    try	
                    {
                        this.MyDHO.Ovt2DpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("Ovt2DpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncAAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncAAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncAAcId;
            }
            // IncA through IncT form twenty AcId/DpId pairs with this exact setter shape. A change
            // to the protocol has to be repeated in each of them and in the matching Merge block.
            set
            {
                if(this.IncAAcId != value)
                {
                    this.PrePropertySet("IncAAcId",this.IncAAcId,value);
                    try	
                    {
                        this.MyDHO.IncAAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncAAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncADpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncADpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncADpId;
            }
            // Not part of the key; only GrpExpId is. Changing this value never alters which row
            // the Key property or Load() refer to.
            set
            {
                if(this.IncADpId != value)
                {
                    this.PrePropertySet("IncADpId",this.IncADpId,value);
                    try	
                    {
                        this.MyDHO.IncADpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncADpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncBAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncBAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncBAcId;
            }
            // If the DHO assignment throws, the exception propagates after PostPropertySet has run
            // with the attempted value, even though the DHO may not hold it.
            set
            {
                if(this.IncBAcId != value)
                {
                    this.PrePropertySet("IncBAcId",this.IncBAcId,value);
                    try	
                    {
                        this.MyDHO.IncBAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncBAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncBDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncBDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncBDpId;
            }
            // The value is a non-nullable Int32, so there is no null case. Any "unset" meaning has
            // to be carried by a number chosen outside this setter.
            set
            {
                if(this.IncBDpId != value)
                {
                    this.PrePropertySet("IncBDpId",this.IncBDpId,value);
                    try	
                    {
                        this.MyDHO.IncBDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncBDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncCAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncCAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncCAcId;
            }
            // Equal values return before PrePropertySet, so the base class is called only for real
            // changes to this field.
            set
            {
                if(this.IncCAcId != value)
                {
                    this.PrePropertySet("IncCAcId",this.IncCAcId,value);
                    try	
                    {
                        this.MyDHO.IncCAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncCAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncCDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncCDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncCDpId;
            }
            // Reading has no side effects. Only the setter calls into the base class.
            set
            {
                if(this.IncCDpId != value)
                {
                    this.PrePropertySet("IncCDpId",this.IncCDpId,value);
                    try	
                    {
                        this.MyDHO.IncCDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncCDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncDAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncDAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncDAcId;
            }
            // Merge assigns through this setter. A differing disk value therefore passes through
            // PrePropertySet and PostPropertySet just like an edit made by a caller.
            set
            {
                if(this.IncDAcId != value)
                {
                    this.PrePropertySet("IncDAcId",this.IncDAcId,value);
                    try	
                    {
                        this.MyDHO.IncDAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncDAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncDDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncDDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncDDpId;
            }
            // The getter runs twice per real change: once in the comparison and once as
            // PrePropertySet's old-value argument. Both reads hit the same DHO field.
            set
            {
                if(this.IncDDpId != value)
                {
                    this.PrePropertySet("IncDDpId",this.IncDDpId,value);
                    try	
                    {
                        this.MyDHO.IncDDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncDDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncEAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncEAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncEAcId;
            }
            // DebuggerStepThrough is on the getter only, so stepping into an assignment still
            // stops inside this setter.
            set
            {
                if(this.IncEAcId != value)
                {
                    this.PrePropertySet("IncEAcId",this.IncEAcId,value);
                    try	
                    {
                        this.MyDHO.IncEAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncEAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncEDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncEDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncEDpId;
            }
            // The comparison reads the DHO before PrePropertySet, and the write comes after it.
            // Any change PrePropertySet itself makes to this field is overwritten by value.
            set
            {
                if(this.IncEDpId != value)
                {
                    this.PrePropertySet("IncEDpId",this.IncEDpId,value);
                    try	
                    {
                        this.MyDHO.IncEDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncEDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncFAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncFAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncFAcId;
            }
            // No arithmetic is done on the value. Boundary values such as Int32.MinValue and
            // Int32.MaxValue pass through unchanged and cannot overflow here.
            set
            {
                if(this.IncFAcId != value)
                {
                    this.PrePropertySet("IncFAcId",this.IncFAcId,value);
                    try	
                    {
                        this.MyDHO.IncFAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncFAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncFDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncFDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncFDpId;
            }
            // Inside this class only Merge assigns this field, and it does so through this setter
            // rather than through MyDHO.
            set
            {
                if(this.IncFDpId != value)
                {
                    this.PrePropertySet("IncFDpId",this.IncFDpId,value);
                    try	
                    {
                        this.MyDHO.IncFDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncFDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncGAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncGAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncGAcId;
            }
            // This class's overrides of RejectChanges and ResetAsAddedInternal name only GrpExpId.
            // Whatever happens to this field on reject or reset comes from the base class.
            set
            {
                if(this.IncGAcId != value)
                {
                    this.PrePropertySet("IncGAcId",this.IncGAcId,value);
                    try	
                    {
                        this.MyDHO.IncGAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncGAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncGDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncGDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncGDpId;
            }
            // A failed DHO write still reaches PostPropertySet through the finally, so the base
            // class is told about a value that may not have been stored.
            set
            {
                if(this.IncGDpId != value)
                {
                    this.PrePropertySet("IncGDpId",this.IncGDpId,value);
                    try	
                    {
                        this.MyDHO.IncGDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncGDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncHAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncHAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncHAcId;
            }
            // Merge checks this field just before IncHDpId. A conflict thrown for it leaves
            // IncHDpId and every later field unmerged.
            set
            {
                if(this.IncHAcId != value)
                {
                    this.PrePropertySet("IncHAcId",this.IncHAcId,value);
                    try	
                    {
                        this.MyDHO.IncHAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncHAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncHDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncHDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncHDpId;
            }
            // NewBasedOnCurrent does not copy this value. It reloads a new entity from the
            // database by key, so unsaved edits here do not reach that entity.
            set
            {
                if(this.IncHDpId != value)
                {
                    this.PrePropertySet("IncHDpId",this.IncHDpId,value);
                    try	
                    {
                        this.MyDHO.IncHDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncHDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncIAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncIAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncIAcId;
            }
            // No constructor sets this field. A new entity holds whatever its DHO provides until a
            // load, merge or assignment.
            set
            {
                if(this.IncIAcId != value)
                {
                    this.PrePropertySet("IncIAcId",this.IncIAcId,value);
                    try	
                    {
                        this.MyDHO.IncIAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncIAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncIDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncIDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncIDpId;
            }
            // The copy constructor takes this value from the supplied DHO without calling this
            // setter.
            set
            {
                if(this.IncIDpId != value)
                {
                    this.PrePropertySet("IncIDpId",this.IncIDpId,value);
                    try	
                    {
                        this.MyDHO.IncIDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncIDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncJAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncJAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncJAcId;
            }
            // The setter compares with !=, so this property cannot force a notification for an
            // unchanged value.
            set
            {
                if(this.IncJAcId != value)
                {
                    this.PrePropertySet("IncJAcId",this.IncJAcId,value);
                    try	
                    {
                        this.MyDHO.IncJAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncJAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncJDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncJDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncJDpId;
            }
            // The static helpers such as Delete(filter) and DeleteAll never read this property.
            // They act on rows in the database, not on a loaded instance.
            set
            {
                if(this.IncJDpId != value)
                {
                    this.PrePropertySet("IncJDpId",this.IncJDpId,value);
                    try	
                    {
                        this.MyDHO.IncJDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncJDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncKAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncKAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncKAcId;
            }
            // The literal "IncKAcId" appears twice in the setter (Pre and Post) and twice in Merge
            // (GetOriginalFieldValue and the exception). All four must stay the same.
            set
            {
                if(this.IncKAcId != value)
                {
                    this.PrePropertySet("IncKAcId",this.IncKAcId,value);
                    try	
                    {
                        this.MyDHO.IncKAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncKAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncKDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncKDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncKDpId;
            }
            // When Merge throws for this field, the exception carries the value from this getter
            // and the value from the other entity's getter.
            set
            {
                if(this.IncKDpId != value)
                {
                    this.PrePropertySet("IncKDpId",this.IncKDpId,value);
                    try	
                    {
                        this.MyDHO.IncKDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncKDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncLAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncLAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncLAcId;
            }
            // Reads go straight to the DHO. A value written through MyDHO elsewhere, as the
            // constructors do for GrpExpId, is visible through the getter at once.
            set
            {
                if(this.IncLAcId != value)
                {
                    this.PrePropertySet("IncLAcId",this.IncLAcId,value);
                    try	
                    {
                        this.MyDHO.IncLAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncLAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncLDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncLDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncLDpId;
            }
            // This setter fires no event of its own. The static Saved and Deleted events at the
            // end are registered with the base class rather than raised from property code.
            set
            {
                if(this.IncLDpId != value)
                {
                    this.PrePropertySet("IncLDpId",this.IncLDpId,value);
                    try	
                    {
                        this.MyDHO.IncLDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncLDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncMAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncMAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncMAcId;
            }
            // The setter returns nothing that says whether a change happened. Callers that need to
            // know must compare before assigning.
            set
            {
                if(this.IncMAcId != value)
                {
                    this.PrePropertySet("IncMAcId",this.IncMAcId,value);
                    try	
                    {
                        this.MyDHO.IncMAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncMAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncMDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncMDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncMDpId;
            }
            // Setting a value and then setting it back produces two Pre/Post pairs, not zero,
            // because each step differs from the value stored at that moment.
            set
            {
                if(this.IncMDpId != value)
                {
                    this.PrePropertySet("IncMDpId",this.IncMDpId,value);
                    try	
                    {
                        this.MyDHO.IncMDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncMDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncNAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncNAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncNAcId;
            }
            // Merge compares the recorded original of this field, when one exists, against the
            // disk value. That original is not read anywhere else in this class.
            set
            {
                if(this.IncNAcId != value)
                {
                    this.PrePropertySet("IncNAcId",this.IncNAcId,value);
                    try	
                    {
                        this.MyDHO.IncNAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncNAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncNDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncNDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncNDpId;
            }
            // When the stored original is a boxed Int32, object.Equals in Merge compares by value.
            // For example, Equals(5, 5) is true even though the two boxes are distinct objects.
            set
            {
                if(this.IncNDpId != value)
                {
                    this.PrePropertySet("IncNDpId",this.IncNDpId,value);
                    try	
                    {
                        this.MyDHO.IncNDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncNDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncOAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncOAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncOAcId;
            }
            // The comparison calls this.IncOAcId, which is virtual. A subclass that overrides only
            // the getter changes what the setter compares against.
            set
            {
                if(this.IncOAcId != value)
                {
                    this.PrePropertySet("IncOAcId",this.IncOAcId,value);
                    try	
                    {
                        this.MyDHO.IncOAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncOAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncODpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncODpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncODpId;
            }
            // On an entity built with the int constructor, GrpExpId was set without notifications,
            // while this field still goes through PrePropertySet and PostPropertySet when
            // assigned.
            set
            {
                if(this.IncODpId != value)
                {
                    this.PrePropertySet("IncODpId",this.IncODpId,value);
                    try	
                    {
                        this.MyDHO.IncODpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncODpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncPAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncPAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncPAcId;
            }
            // Nothing in this class derives IncP values from other fields. The value is whatever
            // was loaded, merged or assigned.
            set
            {
                if(this.IncPAcId != value)
                {
                    this.PrePropertySet("IncPAcId",this.IncPAcId,value);
                    try	
                    {
                        this.MyDHO.IncPAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncPAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncPDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncPDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncPDpId;
            }
            // Merge throws for this field only when three things hold: an original is recorded,
            // that original differs from disk, and the current value also differs from disk.
            set
            {
                if(this.IncPDpId != value)
                {
                    this.PrePropertySet("IncPDpId",this.IncPDpId,value);
                    try	
                    {
                        this.MyDHO.IncPDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncPDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncQAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncQAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncQAcId;
            }
            // If PrePropertySet throws, the DHO keeps its old value and PostPropertySet is
            // skipped. Only a failure inside the try still reaches the finally.
            set
            {
                if(this.IncQAcId != value)
                {
                    this.PrePropertySet("IncQAcId",this.IncQAcId,value);
                    try	
                    {
                        this.MyDHO.IncQAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncQAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncQDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncQDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncQDpId;
            }
            // Key reads only the DHO key, so assigning this field never changes the value the Key
            // property returns.
            set
            {
                if(this.IncQDpId != value)
                {
                    this.PrePropertySet("IncQDpId",this.IncQDpId,value);
                    try	
                    {
                        this.MyDHO.IncQDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncQDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncRAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncRAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncRAcId;
            }
            // The getter does only a cast and a DHO read, so Merge can call it several times per
            // field without noticeable cost.
            set
            {
                if(this.IncRAcId != value)
                {
                    this.PrePropertySet("IncRAcId",this.IncRAcId,value);
                    try	
                    {
                        this.MyDHO.IncRAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncRAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncRDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncRDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncRDpId;
            }
            // The same guard applies: assigning the stored value skips both base calls and the DHO
            // write.
            set
            {
                if(this.IncRDpId != value)
                {
                    this.PrePropertySet("IncRDpId",this.IncRDpId,value);
                    try	
                    {
                        this.MyDHO.IncRDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncRDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncSAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncSAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncSAcId;
            }
            // IncS and IncT are the last pairs. Merge's field walk ends with IncTDpId and then
            // hands over to PerformSpecialMerging.
            set
            {
                if(this.IncSAcId != value)
                {
                    this.PrePropertySet("IncSAcId",this.IncSAcId,value);
                    try	
                    {
                        this.MyDHO.IncSAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncSAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncSDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncSDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncSDpId;
            }
            // The change protocol is identical to GrpExpId's: compare, PrePropertySet, write in
            // try, PostPropertySet in finally.
            set
            {
                if(this.IncSDpId != value)
                {
                    this.PrePropertySet("IncSDpId",this.IncSDpId,value);
                    try	
                    {
                        this.MyDHO.IncSDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncSDpId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncTAcId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncTAcId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncTAcId;
            }
            // The property name literal must match the one Merge uses for this field.
            set
            {
                if(this.IncTAcId != value)
                {
                    this.PrePropertySet("IncTAcId",this.IncTAcId,value);
                    try	
                    {
                        this.MyDHO.IncTAcId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncTAcId",value);
                    }
                }
            }
                  
		}

 		/// <summary>
        /// "IncTDpId" is a part of "Normal Insert"
        /// </summary>
        public virtual Int32 IncTDpId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.IncTDpId;
            }
            // This is the last field property. Any field added after it also needs its own block
            // in Merge, or merging will ignore it.
            set
            {
                if(this.IncTDpId != value)
                {
                    this.PrePropertySet("IncTDpId",this.IncTDpId,value);
                    try	
                    {
                        this.MyDHO.IncTDpId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IncTDpId",value);
                    }
                }
            }
                  
		}

        /// <summary>
        /// Delegates to the DLO with the shared GlobalOperation. There is no DatabaseException
        /// handling here, unlike the static helpers, so failures reach the caller directly.
        /// </summary>
        public override int LockNextPID()
        {
            return GroupExpenseIncomeAcctsDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// The value comes straight from the DLO on each call and is not stored on the entity. This
        /// method has no lock step of its own, unlike LockNextPID.
        /// </summary>
        public override int GetNextPID()
        {
            return GroupExpenseIncomeAcctsDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Answers from the DLO and the global operation, not from this instance's fields, so the
        /// result does not depend on which row this entity holds.
        /// </summary>
        public override bool IsStatusChanged()
        {
            return GroupExpenseIncomeAcctsDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

	    #endregion DHO Exposure

        #region Methods


        /// <summary>
        /// Uses the parameterless constructor, so the result has TableMergeRule.None and no field
        /// values copied from this instance.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new GroupExpenseIncomeAccts();
        }

        /// <summary>
        /// Factory hook for the backing store. MyDHO's cast requires a DHO of this exact type, so
        /// changing the returned type breaks every property.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
        {
            return new GroupExpenseIncomeAcctsDHO();
        }

        /// <summary>
        /// This method will retrieve a GroupExpenseIncomeAccts for the specified
        /// primary key from the database if existing.
		///  
        /// Known usages:
        /// tweaked in GroupExpenseIncomeAccts_BS.cs
        /// </summary>
        /// <returns>true if entity was loaded - false otherwise</returns>
        /// <exception cref="PrimaryKeyNotSetException">Thrown if the primary key was not set</exception>
        public override bool Load()
        {
            // Uses whatever GrpExpId the DHO holds right now. For example, an entity built with
            // the int constructor and 42 looks up key 42, while an entity whose key is still 0
            // looks up key 0.
            bool loaded = Load(MyDHO.GrpExpId);

            // On success PostPropertySet is called with an empty name and a null value, which
            // names no single property. A failed load skips it.
            if(loaded)
            {
                PostPropertySet("", null);
            }
            return loaded;
        }
		
		/// <summary>
        /// This method will load the given GroupExpenseIncomeAccts instance and any MultiComponents contained
        /// in it, assuming that all supplied information is the same or newer than what is
        /// already in memory.
        /// </summary>
        /// <param name="grpExpId">grp_exp_id</param>
        /// <exception cref="RecordNotFoundException">Thrown if the given GroupExpenseIncomeAccts record was not found.</exception>
        public bool LoadWithChildren(int grpExpId)
        {
            // Wraps the id in a KeyInfo<Int32> and leaves loading and any child handling to the
            // base class. Unlike Load(int), it calls no PostPropertySet here.
            return base.LoadWithChildren( new KeyInfo<Int32>( grpExpId ) );
        }

        /// <summary>
        /// Reject changes for this instance.
        /// 
        /// Known usages:
        /// tweaked in GroupExpenseIncomeAccts_BS.cs
        /// </summary>
        public override void RejectChanges()
		{
			// Adds nothing to the base behaviour. The fields, including the key, are restored only
			// as far as the base class does.
			base.RejectChanges();
        }
		
        /// <summary>
        /// Reset the Entity as if it were just added. AutoGen Fields and Primary Keys
        /// are reset so that the Entity can be reused in an 'insert' operation
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            // The base reset runs first and the key is cleared afterwards, so anything the base
            // does with the old key happens while it is still set. The key write below goes
            // straight to the DHO, so no PrePropertySet/PostPropertySet pair is raised for it.
            base.ResetAsAddedInternal();
           
			// the Primary is either AutoGen or we never want to save "after delete"
			MyDHO.GrpExpId = 0;
        }
        /// <summary>
        /// Reconciles this entity with another copy, field by field. For each field it compares a
        /// baseline (the recorded original, or the current value if none is recorded) with the
        /// other copy's value. It keeps local edits when the other copy did not change, takes the
        /// other copy's value when there is no local edit, and throws MergePropertyException when
        /// both sides changed to different values.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // The as cast yields null both for a null argument and for any object that is not a
            // GroupExpenseIncomeAccts. Both cases end in the exception below.
            GroupExpenseIncomeAccts entFromDisk = fromDisk as GroupExpenseIncomeAccts;

        
            if(entFromDisk == null)
            {
                // The property name "none", with this entity as the current value, marks a type
                // mismatch rather than a field conflict.
                throw new MergePropertyException("GroupExpenseIncomeAccts", "none", this, null);
            }

            // diskPropertyValue is reused for every field. Despite its name, it holds the
            // baseline: the recorded original when one exists, otherwise the current value.
            object diskPropertyValue;
            bool propertySet;
            // GetOriginalFieldValue reports whether an original was recorded for the field and
            // returns that original through the out parameter.
            propertySet = GetOriginalFieldValue("GrpExpId", out diskPropertyValue);
            if(!propertySet)
            {
                // With no recorded original, the current value becomes the baseline. The next test
                // then reduces to "current differs from the other copy".
                diskPropertyValue = GrpExpId;
            }

            // If the baseline equals the other copy's value, nothing happens. For example,
            // original 5, current 7, other 5 keeps the local 7.
            if(!object.Equals(diskPropertyValue, entFromDisk.GrpExpId))
            {
                // A conflict needs both a recorded original and a current value that differs from
                // the other copy. Original 5, current 7, other 9 throws. Original 5, current 9,
                // other 9 does not.
                if(propertySet && !object.Equals(GrpExpId, entFromDisk.GrpExpId))
                {
                    // GrpExpId is checked first, so when this throws no field has been assigned
                    // yet.
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "GrpExpId", GrpExpId, entFromDisk.GrpExpId);
                }

                // Assigning goes through the setter. Original 5, current 9, other 9 is therefore a
                // no-op. No original, current 5, other 9 stores 9 and raises the normal Pre/Post
                // pair.
                GrpExpId = entFromDisk.GrpExpId;
            }
            // The same three-way test repeats for each remaining field in declaration order. The
            // key field above is treated exactly like the data fields.
            propertySet = GetOriginalFieldValue("HolAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = HolAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.HolAcId))
            {
                if(propertySet && !object.Equals(HolAcId, entFromDisk.HolAcId))
                {
                    // Throwing here leaves GrpExpId already merged. Nothing in this method undoes
                    // earlier assignments, so a conflict leaves the entity partly merged.
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "HolAcId", HolAcId, entFromDisk.HolAcId);
                }

                HolAcId = entFromDisk.HolAcId;
            }
            propertySet = GetOriginalFieldValue("HolDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = HolDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.HolDpId))
            {
                if(propertySet && !object.Equals(HolDpId, entFromDisk.HolDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "HolDpId", HolDpId, entFromDisk.HolDpId);
                }

                // Example: no original recorded, current 0, other 7. The baseline 0 differs from 7
                // and propertySet is false, so HolDpId becomes 7.
                HolDpId = entFromDisk.HolDpId;
            }
            propertySet = GetOriginalFieldValue("RegAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = RegAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.RegAcId))
            {
                if(propertySet && !object.Equals(RegAcId, entFromDisk.RegAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "RegAcId", RegAcId, entFromDisk.RegAcId);
                }

                // Example: original 4, current 4, other 6. A recorded original means propertySet
                // is true, but the current 4 differs from 6, so this block throws rather than
                // taking 6.
                RegAcId = entFromDisk.RegAcId;
            }
            propertySet = GetOriginalFieldValue("RegDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = RegDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.RegDpId))
            {
                if(propertySet && !object.Equals(RegDpId, entFromDisk.RegDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "RegDpId", RegDpId, entFromDisk.RegDpId);
                }

                RegDpId = entFromDisk.RegDpId;
            }
            // OvtAcId and OvtDpId are tested independently, as are all AcId/DpId pairs. One half
            // of a pair can be taken from the other copy while its partner keeps the local value.
            propertySet = GetOriginalFieldValue("OvtAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = OvtAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.OvtAcId))
            {
                if(propertySet && !object.Equals(OvtAcId, entFromDisk.OvtAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "OvtAcId", OvtAcId, entFromDisk.OvtAcId);
                }

                OvtAcId = entFromDisk.OvtAcId;
            }
            propertySet = GetOriginalFieldValue("OvtDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = OvtDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.OvtDpId))
            {
                if(propertySet && !object.Equals(OvtDpId, entFromDisk.OvtDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "OvtDpId", OvtDpId, entFromDisk.OvtDpId);
                }

                OvtDpId = entFromDisk.OvtDpId;
            }
            // The Ovt2 pair is merged after the Ovt pair, so a conflict in Ovt2AcId leaves the Ovt
            // values already updated.
            propertySet = GetOriginalFieldValue("Ovt2AcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = Ovt2AcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.Ovt2AcId))
            {
                if(propertySet && !object.Equals(Ovt2AcId, entFromDisk.Ovt2AcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "Ovt2AcId", Ovt2AcId, entFromDisk.Ovt2AcId);
                }

                Ovt2AcId = entFromDisk.Ovt2AcId;
            }
            propertySet = GetOriginalFieldValue("Ovt2DpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = Ovt2DpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.Ovt2DpId))
            {
                if(propertySet && !object.Equals(Ovt2DpId, entFromDisk.Ovt2DpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "Ovt2DpId", Ovt2DpId, entFromDisk.Ovt2DpId);
                }

                Ovt2DpId = entFromDisk.Ovt2DpId;
            }
            // The twenty IncA through IncT pairs follow in letter order, each AcId before its
            // DpId, matching the property declarations.
            propertySet = GetOriginalFieldValue("IncAAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncAAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncAAcId))
            {
                if(propertySet && !object.Equals(IncAAcId, entFromDisk.IncAAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncAAcId", IncAAcId, entFromDisk.IncAAcId);
                }

                // Example: no original recorded, current 0, other 14. The baseline 0 differs from
                // 14 and propertySet is false, so IncAAcId becomes 14 through its setter.
                IncAAcId = entFromDisk.IncAAcId;
            }
            propertySet = GetOriginalFieldValue("IncADpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncADpId;
            }

            // Example: original 3, current 8, other 3. The baseline equals the other value, so the
            // whole block is skipped and the local 8 is kept.
            if(!object.Equals(diskPropertyValue, entFromDisk.IncADpId))
            {
                if(propertySet && !object.Equals(IncADpId, entFromDisk.IncADpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncADpId", IncADpId, entFromDisk.IncADpId);
                }

                IncADpId = entFromDisk.IncADpId;
            }
            propertySet = GetOriginalFieldValue("IncBAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncBAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncBAcId))
            {
                if(propertySet && !object.Equals(IncBAcId, entFromDisk.IncBAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncBAcId", IncBAcId, entFromDisk.IncBAcId);
                }

                IncBAcId = entFromDisk.IncBAcId;
            }
            propertySet = GetOriginalFieldValue("IncBDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncBDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncBDpId))
            {
                // The exception names the field and carries the current and other values, so the
                // failing field can be told from the message.
                if(propertySet && !object.Equals(IncBDpId, entFromDisk.IncBDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncBDpId", IncBDpId, entFromDisk.IncBDpId);
                }

                IncBDpId = entFromDisk.IncBDpId;
            }
            propertySet = GetOriginalFieldValue("IncCAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncCAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncCAcId))
            {
                if(propertySet && !object.Equals(IncCAcId, entFromDisk.IncCAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncCAcId", IncCAcId, entFromDisk.IncCAcId);
                }

                IncCAcId = entFromDisk.IncCAcId;
            }
            propertySet = GetOriginalFieldValue("IncCDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncCDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncCDpId))
            {
                if(propertySet && !object.Equals(IncCDpId, entFromDisk.IncCDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncCDpId", IncCDpId, entFromDisk.IncCDpId);
                }

                IncCDpId = entFromDisk.IncCDpId;
            }
            // A thrown conflict here means every field from GrpExpId through IncCDpId has already
            // been processed and may have been changed.
            propertySet = GetOriginalFieldValue("IncDAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncDAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncDAcId))
            {
                if(propertySet && !object.Equals(IncDAcId, entFromDisk.IncDAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncDAcId", IncDAcId, entFromDisk.IncDAcId);
                }

                IncDAcId = entFromDisk.IncDAcId;
            }
            propertySet = GetOriginalFieldValue("IncDDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncDDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncDDpId))
            {
                if(propertySet && !object.Equals(IncDDpId, entFromDisk.IncDDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncDDpId", IncDDpId, entFromDisk.IncDDpId);
                }

                IncDDpId = entFromDisk.IncDDpId;
            }
            propertySet = GetOriginalFieldValue("IncEAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncEAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncEAcId))
            {
                if(propertySet && !object.Equals(IncEAcId, entFromDisk.IncEAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncEAcId", IncEAcId, entFromDisk.IncEAcId);
                }

                // Example: original 10, current 12, other 12. The baseline 10 differs from 12,
                // propertySet is true, but the current value already equals the other value, so
                // the setter call is a no-op.
                IncEAcId = entFromDisk.IncEAcId;
            }
            propertySet = GetOriginalFieldValue("IncEDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncEDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncEDpId))
            {
                if(propertySet && !object.Equals(IncEDpId, entFromDisk.IncEDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncEDpId", IncEDpId, entFromDisk.IncEDpId);
                }

                IncEDpId = entFromDisk.IncEDpId;
            }
            propertySet = GetOriginalFieldValue("IncFAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncFAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncFAcId))
            {
                if(propertySet && !object.Equals(IncFAcId, entFromDisk.IncFAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncFAcId", IncFAcId, entFromDisk.IncFAcId);
                }

                IncFAcId = entFromDisk.IncFAcId;
            }
            propertySet = GetOriginalFieldValue("IncFDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncFDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncFDpId))
            {
                if(propertySet && !object.Equals(IncFDpId, entFromDisk.IncFDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncFDpId", IncFDpId, entFromDisk.IncFDpId);
                }

                IncFDpId = entFromDisk.IncFDpId;
            }
            // Baselines are read before any assignment in each block, so earlier assignments in
            // this method do not change this field's baseline.
            propertySet = GetOriginalFieldValue("IncGAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncGAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncGAcId))
            {
                if(propertySet && !object.Equals(IncGAcId, entFromDisk.IncGAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncGAcId", IncGAcId, entFromDisk.IncGAcId);
                }

                IncGAcId = entFromDisk.IncGAcId;
            }
            propertySet = GetOriginalFieldValue("IncGDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncGDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncGDpId))
            {
                if(propertySet && !object.Equals(IncGDpId, entFromDisk.IncGDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncGDpId", IncGDpId, entFromDisk.IncGDpId);
                }

                IncGDpId = entFromDisk.IncGDpId;
            }
            propertySet = GetOriginalFieldValue("IncHAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncHAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncHAcId))
            {
                if(propertySet && !object.Equals(IncHAcId, entFromDisk.IncHAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncHAcId", IncHAcId, entFromDisk.IncHAcId);
                }

                IncHAcId = entFromDisk.IncHAcId;
            }
            propertySet = GetOriginalFieldValue("IncHDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncHDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncHDpId))
            {
                if(propertySet && !object.Equals(IncHDpId, entFromDisk.IncHDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncHDpId", IncHDpId, entFromDisk.IncHDpId);
                }

                IncHDpId = entFromDisk.IncHDpId;
            }
            propertySet = GetOriginalFieldValue("IncIAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncIAcId;
            }

            // object.Equals is used rather than ==, because the baseline is an object that may
            // come from GetOriginalFieldValue.
            if(!object.Equals(diskPropertyValue, entFromDisk.IncIAcId))
            {
                if(propertySet && !object.Equals(IncIAcId, entFromDisk.IncIAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncIAcId", IncIAcId, entFromDisk.IncIAcId);
                }

                IncIAcId = entFromDisk.IncIAcId;
            }
            propertySet = GetOriginalFieldValue("IncIDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncIDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncIDpId))
            {
                if(propertySet && !object.Equals(IncIDpId, entFromDisk.IncIDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncIDpId", IncIDpId, entFromDisk.IncIDpId);
                }

                IncIDpId = entFromDisk.IncIDpId;
            }
            propertySet = GetOriginalFieldValue("IncJAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncJAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncJAcId))
            {
                if(propertySet && !object.Equals(IncJAcId, entFromDisk.IncJAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncJAcId", IncJAcId, entFromDisk.IncJAcId);
                }

                IncJAcId = entFromDisk.IncJAcId;
            }
            propertySet = GetOriginalFieldValue("IncJDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncJDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncJDpId))
            {
                if(propertySet && !object.Equals(IncJDpId, entFromDisk.IncJDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncJDpId", IncJDpId, entFromDisk.IncJDpId);
                }

                IncJDpId = entFromDisk.IncJDpId;
            }
            propertySet = GetOriginalFieldValue("IncKAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncKAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncKAcId))
            {
                // If GetOriginalFieldValue returns true with a value whose boxed type differs from
                // Int32, object.Equals is false even for the same number, and the block behaves as
                // if the value changed.
                if(propertySet && !object.Equals(IncKAcId, entFromDisk.IncKAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncKAcId", IncKAcId, entFromDisk.IncKAcId);
                }

                IncKAcId = entFromDisk.IncKAcId;
            }
            propertySet = GetOriginalFieldValue("IncKDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncKDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncKDpId))
            {
                if(propertySet && !object.Equals(IncKDpId, entFromDisk.IncKDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncKDpId", IncKDpId, entFromDisk.IncKDpId);
                }

                IncKDpId = entFromDisk.IncKDpId;
            }
            propertySet = GetOriginalFieldValue("IncLAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncLAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncLAcId))
            {
                if(propertySet && !object.Equals(IncLAcId, entFromDisk.IncLAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncLAcId", IncLAcId, entFromDisk.IncLAcId);
                }

                IncLAcId = entFromDisk.IncLAcId;
            }
            propertySet = GetOriginalFieldValue("IncLDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncLDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncLDpId))
            {
                if(propertySet && !object.Equals(IncLDpId, entFromDisk.IncLDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncLDpId", IncLDpId, entFromDisk.IncLDpId);
                }

                IncLDpId = entFromDisk.IncLDpId;
            }
            propertySet = GetOriginalFieldValue("IncMAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncMAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncMAcId))
            {
                if(propertySet && !object.Equals(IncMAcId, entFromDisk.IncMAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncMAcId", IncMAcId, entFromDisk.IncMAcId);
                }

                IncMAcId = entFromDisk.IncMAcId;
            }
            propertySet = GetOriginalFieldValue("IncMDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncMDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncMDpId))
            {
                if(propertySet && !object.Equals(IncMDpId, entFromDisk.IncMDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncMDpId", IncMDpId, entFromDisk.IncMDpId);
                }

                IncMDpId = entFromDisk.IncMDpId;
            }
            propertySet = GetOriginalFieldValue("IncNAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncNAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncNAcId))
            {
                if(propertySet && !object.Equals(IncNAcId, entFromDisk.IncNAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncNAcId", IncNAcId, entFromDisk.IncNAcId);
                }

                IncNAcId = entFromDisk.IncNAcId;
            }
            propertySet = GetOriginalFieldValue("IncNDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncNDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncNDpId))
            {
                // Example: no original recorded, current 20, other 20. The baseline equals the
                // other value and nothing happens.
                if(propertySet && !object.Equals(IncNDpId, entFromDisk.IncNDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncNDpId", IncNDpId, entFromDisk.IncNDpId);
                }

                IncNDpId = entFromDisk.IncNDpId;
            }
            propertySet = GetOriginalFieldValue("IncOAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncOAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncOAcId))
            {
                if(propertySet && !object.Equals(IncOAcId, entFromDisk.IncOAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncOAcId", IncOAcId, entFromDisk.IncOAcId);
                }

                IncOAcId = entFromDisk.IncOAcId;
            }
            propertySet = GetOriginalFieldValue("IncODpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncODpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncODpId))
            {
                if(propertySet && !object.Equals(IncODpId, entFromDisk.IncODpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncODpId", IncODpId, entFromDisk.IncODpId);
                }

                IncODpId = entFromDisk.IncODpId;
            }
            propertySet = GetOriginalFieldValue("IncPAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncPAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncPAcId))
            {
                if(propertySet && !object.Equals(IncPAcId, entFromDisk.IncPAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncPAcId", IncPAcId, entFromDisk.IncPAcId);
                }

                IncPAcId = entFromDisk.IncPAcId;
            }
            propertySet = GetOriginalFieldValue("IncPDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncPDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncPDpId))
            {
                if(propertySet && !object.Equals(IncPDpId, entFromDisk.IncPDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncPDpId", IncPDpId, entFromDisk.IncPDpId);
                }

                IncPDpId = entFromDisk.IncPDpId;
            }
            propertySet = GetOriginalFieldValue("IncQAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncQAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncQAcId))
            {
                // The same rule holds for every block: throw only if both sides moved away from
                // the recorded original to different values, otherwise adopt the other copy's
                // value when it differs.
                if(propertySet && !object.Equals(IncQAcId, entFromDisk.IncQAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncQAcId", IncQAcId, entFromDisk.IncQAcId);
                }

                IncQAcId = entFromDisk.IncQAcId;
            }
            propertySet = GetOriginalFieldValue("IncQDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncQDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncQDpId))
            {
                if(propertySet && !object.Equals(IncQDpId, entFromDisk.IncQDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncQDpId", IncQDpId, entFromDisk.IncQDpId);
                }

                IncQDpId = entFromDisk.IncQDpId;
            }
            propertySet = GetOriginalFieldValue("IncRAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncRAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncRAcId))
            {
                if(propertySet && !object.Equals(IncRAcId, entFromDisk.IncRAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncRAcId", IncRAcId, entFromDisk.IncRAcId);
                }

                IncRAcId = entFromDisk.IncRAcId;
            }
            propertySet = GetOriginalFieldValue("IncRDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncRDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncRDpId))
            {
                if(propertySet && !object.Equals(IncRDpId, entFromDisk.IncRDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncRDpId", IncRDpId, entFromDisk.IncRDpId);
                }

                IncRDpId = entFromDisk.IncRDpId;
            }
            propertySet = GetOriginalFieldValue("IncSAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncSAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncSAcId))
            {
                if(propertySet && !object.Equals(IncSAcId, entFromDisk.IncSAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncSAcId", IncSAcId, entFromDisk.IncSAcId);
                }

                IncSAcId = entFromDisk.IncSAcId;
            }
            propertySet = GetOriginalFieldValue("IncSDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncSDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncSDpId))
            {
                if(propertySet && !object.Equals(IncSDpId, entFromDisk.IncSDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncSDpId", IncSDpId, entFromDisk.IncSDpId);
                }

                IncSDpId = entFromDisk.IncSDpId;
            }
            // IncT is the final pair. After its DpId, the per-field walk is complete.
            propertySet = GetOriginalFieldValue("IncTAcId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncTAcId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncTAcId))
            {
                if(propertySet && !object.Equals(IncTAcId, entFromDisk.IncTAcId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncTAcId", IncTAcId, entFromDisk.IncTAcId);
                }

                IncTAcId = entFromDisk.IncTAcId;
            }
            propertySet = GetOriginalFieldValue("IncTDpId", out diskPropertyValue);
            if(!propertySet)
            {
                diskPropertyValue = IncTDpId;
            }

            if(!object.Equals(diskPropertyValue, entFromDisk.IncTDpId))
            {
                if(propertySet && !object.Equals(IncTDpId, entFromDisk.IncTDpId))
                {
                    throw new MergePropertyException("GroupExpenseIncomeAccts", "IncTDpId", IncTDpId, entFromDisk.IncTDpId);
                }

                // This is the last per-field assignment, so every field has either been merged or
                // caused a throw before the special step runs.
                IncTDpId = entFromDisk.IncTDpId;
            }
        
            // The per-field conflicts above throw whatever throwIfMergeRequired says. The flag is
            // used only here, passed on to PerformSpecialMerging, which runs after all fields are
            // handled.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

		/// <summary>
		/// Builds a separate entity and loads it from the database by this entity's key. Unsaved
		/// edits on this instance are not carried over to it.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			GroupExpenseIncomeAccts newEntity = new GroupExpenseIncomeAccts();
			// The key object itself is passed, not rebuilt from GrpExpId. Whatever the base Load
			// does when the row is missing decides the outcome, and nothing here checks a result.
			newEntity.LoadByKey(this.DHO.Key);
			return newEntity;
		}

        /// <summary>
        /// Calls the base Load with any key type, bypassing this class's Load() and Load(int), so
        /// no PostPropertySet("", null) follows.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }

        /// <summary>
        /// This method will delete all rows from this tableName.
        /// </summary>
        public static int DeleteAll()
        {
			// Starts at 0, so a handled failure returns 0.
			int rows = 0;
			try
            {
                // The DLO's return value is passed through as the number of rows deleted.
                rows = GroupExpenseIncomeAcctsDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
			catch(DatabaseException de)
            {
                // Inside a transaction, throw; rethrows with the original stack and the exception
                // leaves this method. Outside a transaction the exception goes to
                // DomainExceptionHandler.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                // If HandleException returns, rows keeps its initial 0, so a failed delete and an
                // empty table both give 0.
                DomainExceptionHandler.HandleException(de);
			}
			return rows;
		}
        /// <summary>
        /// This method is returns a count of records in table.
        /// </summary>
        public static long CountAll()
        {
			// Outside a transaction, a handled failure returns 0, the same value an empty table
			// gives.
			long count = 0;
			try
            {
                count = GroupExpenseIncomeAcctsDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
			catch(DatabaseException de)
            {
                // The same transaction rule as DeleteAll: rethrow inside a transaction, hand to
                // the shared handler outside one.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(de);
			}
			return count;
		}

		/// <summary>
        /// This method will whether a row in this tableName.
        /// </summary>
        public static bool DoesAnyExist()
        {
			// Defaults to false, so a handled failure reads the same as "no rows".
			bool rows = false;
			try
            {
                // The DLO answers directly; no entity is loaded or counted here.
                rows = GroupExpenseIncomeAcctsDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
			catch(DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(de);
			}
			return rows;
		}
	
			/// <summary>
        /// This method will delete the instance from the database based on primary key field.
		/// In addition to Known Usage tweaks. 
		///  
        /// Known usages:
        /// tweaked in GroupExpenseIncomeAccts_BS.cs
        /// </summary>
        public static void Delete(int grpExpId)
        {
            // Wraps the single id into a one-element key array for DeleteKeys. No entity is
            // loaded, and no instance state is touched.
            try
            {
                GroupExpenseIncomeAcctsDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<Int32>(grpExpId)},ConnectionManager.Instance.GlobalOperation);
            }
			catch(DatabaseException de)
            {
                // Inside a transaction the DatabaseException is rethrown. Otherwise it is handled,
                // and the method returns normally if the handler returns.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(de);
			}
        }
	
			/// <summary>
        /// This method will load an instance of GroupExpenseIncomeAccts from the database, based 
        /// on the given primary key values.
		/// In addition to Known Usage tweaks. 
		///  
        /// Known usages:
        /// tweaked in GroupExpenseIncomeAccts_BS.cs
        /// </summary>
        public bool Load(int grpExpId)
        {
            // TryLoad's bool result decides success. PostPropertySet runs only when a row was
            // loaded, so a miss returns false with no notification.
            bool loaded = TryLoad(new KeyInfo<Int32>(grpExpId));

            if(loaded)
            {
                PostPropertySet("", null);
            }
			return loaded;
		}
		
		/// <summary>
		/// Uses the base Load rather than TryLoad, ignores any result, and then always calls
		/// PostPropertySet. What happens on a missing row comes from the base Load.
		/// </summary>
		public void LoadExists(int grpExpId)
        {
            Load(new KeyInfo<Int32>(grpExpId));

            PostPropertySet("", null);
        }
		
		/// <summary>
        /// This method will check the existence of the given primary key in the database.
        /// </summary>
        public static bool DoesExist(int grpExpId)
        {
			// Defaults to false, so a handled failure outside a transaction reads as "does not
			// exist".
			bool exists = false;
			try
            {
                // Existence is checked through the shared base helper with this type's DLO and the
                // global operation; nothing is loaded into an entity.
                exists = DoesEntityExist(new KeyInfo<Int32>(grpExpId), GroupExpenseIncomeAcctsDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
			catch(DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(de);
			}
			return exists;
		}
		
        /// <summary>
        /// This method will delete all instances from the database based on the given criteria
        /// </summary>
		public static void Delete(EntityFilter filter)
        {
            // Deletes the rows the filter selects in one DLO call. The method returns nothing, so
            // callers cannot learn how many rows were removed.
            try
            {
                GroupExpenseIncomeAcctsDLO.Instance.Delete(filter,ConnectionManager.Instance.GlobalOperation);
            }
			catch(DatabaseException de)
            {
                // The same transaction rule as the other static helpers: rethrow inside a
                // transaction, otherwise hand the exception to DomainExceptionHandler.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(de);
			}
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Custom accessors hand the handler to the base class keyed by
        /// typeof(GroupExpenseIncomeAccts). Subscription is therefore per entity type, not per
        /// instance, and it is static.
        /// </summary>
        public static event SavedEventHandler GroupExpenseIncomeAcctsSaved
        {
			add
			{
                AddStaticSavedEventHandler(value, typeof(GroupExpenseIncomeAccts));
			}
			remove
			{
                // Removal goes to the base class with the same type key used when adding.
                RemoveStaticSavedEventHandler(value, typeof(GroupExpenseIncomeAccts));
			}
        }

        /// <summary>
        /// Works like the Saved event, but through the base class's deleted-handler registry for
        /// this type.
        /// </summary>
        public static event DeletedEventHandler GroupExpenseIncomeAcctsDeleted
        {
			add
			{
                AddStaticDeletedEventHandler(value, typeof(GroupExpenseIncomeAccts));
			}
			remove
			{
                // Removal goes to the base class with the same type key used when adding.
                RemoveStaticDeletedEventHandler(value, typeof(GroupExpenseIncomeAccts));
			}
        }				
        #endregion Events
    }
}
