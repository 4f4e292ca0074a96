/*
 * Abstract entity holding three fields, AllocToAll, JEntID and CompId, all stored in a
 * GenJourMiscBaseDHO data holder and reached through MyDHO. Each setter skips equal values and
 * wraps the holder write in PrePropertySet and PostPropertySet, so change tracking sees the old
 * and new value. Merge reconciles this in-memory copy with one read from disk, one field at a
 * time. For each field it takes disk changes, keeps local edits that disk left alone, and throws
 * MergePropertyException when both sides changed a field to different values. Every constructor
 * sets MergeRule to TableMergeRule.None.
 */
using System;
using System.Data.Common;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities
{
    public abstract class GenJourMiscBase : SimplyEntity
    {
        #region Constructors

        public GenJourMiscBase()
            : base()
        {
            // MergeRule is set after base construction, so every constructor path ends with the
            // None rule.
            MergeRule = TableMergeRule.None;
        }

        public GenJourMiscBase(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.None;
        }

        public GenJourMiscBase(ITracksChanges parent, string parentPropertyName, GenJourMiscBaseDHO dho) 
            : base(parent, parentPropertyName)
        {
            // The supplied holder is attached before MergeRule is set, and all later property
            // access casts this holder through MyDHO.
            this.SetDHO(dho);
            MergeRule = TableMergeRule.None;
        }

        #endregion // Constructors

        #region Related Tables



        #endregion // Related Tables

        #region Internal Properties

        /// <summary>
        /// Casts the base DHO to GenJourMiscBaseDHO. If a holder of another type is attached, the
        /// first property access throws InvalidCastException.
        /// </summary>
        protected GenJourMiscBaseDHO MyDHO
        {
            get
            {
                return (GenJourMiscBaseDHO)DHO;
            }
        }
        #endregion // Internal Properties

        #region Methods

        #endregion // Methods

        #region Publicly Accessible Properties

        public virtual bool AllocToAll
        {
            get
            {
                return MyDHO.AllocToAll;
            }
            set
            {
                // Assigning the current value does nothing: no notifications fire and nothing is
                // recorded. For example, setting AllocToAll to true when it is already true skips
                // the whole block.
                if (AllocToAll != value)
                {
                    PrePropertySet("AllocToAll", AllocToAll, value);
                    try
                    {
                        MyDHO.AllocToAll = value;
                    }
                    finally
                    {
                        // This call sits in finally, so it runs even if the holder write throws,
                        // and every PrePropertySet call is paired with a PostPropertySet call.
                        PostPropertySet("AllocToAll", value);
                    }
                }
            }
        }

        public virtual int JEntID
        {
            get
            {
                return MyDHO.JEntID;
            }
            set
            {
                if (JEntID != value)
                {
                    PrePropertySet("JEntID", JEntID, value);
                    try
                    {
                        MyDHO.JEntID = value;
                    }
                    finally
                    {
                        PostPropertySet("JEntID", value);
                    }
                }
            }
        }

        public virtual int CompId
        {
            get
            {
                return MyDHO.CompId;
            }
            set
            {
                if (CompId != value)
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
        #endregion // Publicly Accessible Properties

        #region Public Methods


        #region Reverting

        public override void RejectChanges()
        {
            // Adds nothing to the base behaviour.
            base.RejectChanges();
        }

        #endregion // Reverting

        #region ResetAsAdded

        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
        }

        #endregion // ResetAsAdded

        #region Merging

        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // fromDisk must be a GenJourMiscBase. Null or any other type throws
            // MergePropertyException with property "none" before any field is touched.
            GenJourMiscBase fromDiskGenJourMiscBase = fromDisk as GenJourMiscBase;

            if (fromDiskGenJourMiscBase == null)
            {
                throw new MergePropertyException("GenJourMiscBase", "none", this, null);
            }

            // AllocToAll
            bool propHasChanged = false;
            object originalToCompare = null;
            // When this returns true, originalToCompare holds the field's original value, and that
            // value becomes the baseline. Otherwise the current value serves as the baseline.
            propHasChanged = GetOriginalFieldValue("AllocToAll", ref originalToCompare);

            if (!propHasChanged)
            {
                originalToCompare = this.AllocToAll;
            }

            // Trace for AllocToAll loaded as false and set locally to true. If disk is false, it
            // equals the baseline, so the local true is kept. If disk is true, it differs from the
            // baseline but equals the local value, so no conflict arises. If the field was never
            // edited locally and disk is true, the disk value is taken.
            if (!object.Equals(originalToCompare, fromDiskGenJourMiscBase.AllocToAll))
            {
                // A conflict needs a local edit and a disk value that differs from both the
                // baseline and the local value. For example, JEntID loaded as 5, set to 7, and 9
                // on disk throws.
                if (propHasChanged && !object.Equals(this.AllocToAll, fromDiskGenJourMiscBase.AllocToAll))
                {
                    throw new MergePropertyException("GenJourMiscBase", "AllocToAll", this.AllocToAll, fromDiskGenJourMiscBase.AllocToAll);
                }

                // The assignment goes through the setter, so a value pulled from disk is tracked
                // like any other property change.
                this.AllocToAll = fromDiskGenJourMiscBase.AllocToAll;
            }

            // JEntID
            propHasChanged = false;
            originalToCompare = null;
            propHasChanged = GetOriginalFieldValue("JEntID", ref originalToCompare);

            if (!propHasChanged)
            {
                originalToCompare = this.JEntID;
            }

            if (!object.Equals(originalToCompare, fromDiskGenJourMiscBase.JEntID))
            {
                if (propHasChanged && !object.Equals(this.JEntID, fromDiskGenJourMiscBase.JEntID))
                {
                    throw new MergePropertyException("GenJourMiscBase", "JEntID", this.JEntID, fromDiskGenJourMiscBase.JEntID);
                }

                this.JEntID = fromDiskGenJourMiscBase.JEntID;
            }

            // CompId
            propHasChanged = false;
            originalToCompare = null;
            propHasChanged = GetOriginalFieldValue("CompId", ref originalToCompare);

            if (!propHasChanged)
            {
                originalToCompare = this.CompId;
            }

            if (!object.Equals(originalToCompare, fromDiskGenJourMiscBase.CompId))
            {
                if (propHasChanged && !object.Equals(this.CompId, fromDiskGenJourMiscBase.CompId))
                {
                    throw new MergePropertyException("GenJourMiscBase", "CompId", this.CompId, fromDiskGenJourMiscBase.CompId);
                }

                this.CompId = fromDiskGenJourMiscBase.CompId;
            }


            // Runs only after all three fields are reconciled. throwIfMergeRequired is passed only
            // here; the conflict checks above throw regardless of it.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        #endregion //Merging

        #endregion // Public Methods
    }
}
