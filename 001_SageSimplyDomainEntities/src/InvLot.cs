using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Collections;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// InvLot on the application server.
    /// </summary>
    [Serializable]
    public class InvLot : SimplyEntity
    {
        /// <summary>
        /// Matches the MaxLength of 20 in the ValidateStringLength attribute on Source, so the two
        /// must be changed together.
        /// </summary>
        public const int LENGTH_SOURCE =  20;

        /// <summary>
        /// The fields from here down are in-memory lot state with no backing DHO field, so they are
        /// not persisted and not merged; CopyTo and Init handle them explicitly.
        /// </summary>
        private int m_origLotId;
        private bool m_preFIFO;
        private bool m_isOrigLot;
        private InvSerialNumberList m_serialNumList;

        //# region Generation Information
        //# gen_by_template MySQLEntity_cs.cst
        //# gen_synchronized
        //# gen_has_key 1
        //# gen_has_instanceevents
        //# gen_has_staticevents
        //# gen_adomain Simply
        //# gen_entity_description "InvLot on the application server."
        //# gen_tablename InvLot
        //# gen_has_form_age true
        //# gen_generate_rpc
        //# end

        #region Construction
        /// <summary>
        /// Default constructor.  Returns a persisted, unmodified, <see cref="Entity"/> object.
        /// </summary>
        public InvLot() : base()
        {
            // Every constructor sets the same merge rule, so Merge always finishes with
            // PerformSpecialMerging whichever constructor built the entity.
            MergeRule = TableMergeRule.SpecialCaseOverwrite;
        }

        /// <summary>
        /// Entity constructor.  Wires the entity into an object
        /// graph.
        /// </summary>
        /// <param name="parent">The parent (containing) object in the object graph.</param>
        /// <param name="parentPropertyName">The property name on the parent where this child is stored.</param>
        public InvLot(ITracksChanges parent, string parentPropertyName)
                    : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.SpecialCaseOverwrite;
        }

        /// <summary>
        /// Data object constructor.  Returns a persisted, unmodified, <see cref="Entity"/> object.
        /// </summary>
        /// <param name="dho">An instance of <see cref="Sage.Simply.DataAccess.InvLotDHO"/> to represent.</param>
        public InvLot(ITracksChanges parent, string parentPropertyName, InvLotDHO dho)
                    : base(parent, parentPropertyName)
        {
            // The DHO must be attached before anything reads MyDHO, since every property goes
            // through it.
            this.SetDHO(dho);
            MergeRule = TableMergeRule.SpecialCaseOverwrite;
        }

        /// <summary>
        /// Returns a near empty named <see cref="InvLot"/> suitable for load with criteria.
        /// </summary>
        public InvLot(int id) : base()
        {
            // Only the key is set, leaving the entity ready for Load, which reads MyDHO.Id.
            MyDHO.Id = id;
            MergeRule = TableMergeRule.SpecialCaseOverwrite;
        }
        #endregion


        #region Public members
        /// <summary>
        /// Every property and the key read through this cast; the Debug.Assert catches a wrong DHO
        /// type in debug builds only, and release builds fail at the cast instead.
        /// </summary>
        protected InvLotDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {Debug.Assert(DHO is InvLotDHO);
                return (InvLotDHO) DHO;}
        }

        public KeyInfo<int> Key
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (KeyInfo<int>) MyDHO.Key; }
        }
        #endregion

        #region Abstract implementation
        /// <summary>
        /// Persistent storage is handled by the <see cref="InvLotDLO"/> singleton.
        /// </summary>
        override protected EntityDLO DLO
        {
            get {return Sage.Simply.DataAccess.InvLotDLO.Instance;}
        }
        #endregion

        #region Public Properties

        public virtual int Id
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Id; }
            set
            {
                // Setting a property to its current value does nothing, so no change tracking or
                // notification happens; every property setter follows this pattern.
                if (Id != value)
                {
                    // PrePropertySet and PostPropertySet bracket the write; the finally block runs
                    // PostPropertySet even if the DHO assignment throws, so the pair always stays
                    // matched.
                    PrePropertySet("Id", Id, value);
                    try
                    {
                        MyDHO.Id = value;
                    }
                    finally
                    {
                        PostPropertySet("Id", value);
                    }
                }
            }
        }

        public virtual int InventId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.InventId; }
            set
            {
                if (InventId != value)
                {
                    PrePropertySet("InventId", InventId, value);
                    try
                    {
                        MyDHO.InventId = value;
                    }
                    finally
                    {
                        PostPropertySet("InventId", value);
                    }
                }
            }
        }

        public virtual int InvLocId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.InvLocId; }
            set
            {
                if (InvLocId != value)
                {
                    PrePropertySet("InvLocId", InvLocId, value);
                    try
                    {
                        MyDHO.InvLocId = value;
                    }
                    finally
                    {
                        PostPropertySet("InvLocId", value);
                    }
                }
            }
        }

        public virtual double OrigQty
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.OrigQty; }
            set
            {
                // Doubles are compared exactly, so a value differing only by rounding noise still
                // counts as a change.
                if (OrigQty != value)
                {
                    PrePropertySet("OrigQty", OrigQty, value);
                    try
                    {
                        MyDHO.OrigQty = value;
                    }
                    finally
                    {
                        PostPropertySet("OrigQty", value);
                    }
                }
            }
        }

        public virtual double Qty
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Qty; }
            set
            {
                if (Qty != value)
                {
                    PrePropertySet("Qty", Qty, value);
                    try
                    {
                        MyDHO.Qty = value;
                    }
                    finally
                    {
                        PostPropertySet("Qty", value);
                    }
                }
            }
        }

        public virtual double Value
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Value; }
            set
            {
                if (Value != value)
                {
                    PrePropertySet("Value", Value, value);
                    try
                    {
                        MyDHO.Value = value;
                    }
                    finally
                    {
                        PostPropertySet("Value", value);
                    }
                }
            }
        }

        public virtual double UnitCost
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.UnitCost; }
            set
            {
                if (UnitCost != value)
                {
                    PrePropertySet("UnitCost", UnitCost, value);
                    try
                    {
                        MyDHO.UnitCost = value;
                    }
                    finally
                    {
                        PostPropertySet("UnitCost", value);
                    }
                }
            }
        }

        public virtual DateTime? EntDate
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.EntDate; }
            set
            {
                if (EntDate != value)
                {
                    PrePropertySet("EntDate", EntDate, value);
                    try
                    {
                        MyDHO.EntDate = value;
                    }
                    finally
                    {
                        PostPropertySet("EntDate", value);
                    }
                }
            }
        }

        public virtual short ITJour
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ITJour; }
            set
            {
                if (ITJour != value)
                {
                    PrePropertySet("ITJour", ITJour, value);
                    try
                    {
                        MyDHO.ITJour = value;
                    }
                    finally
                    {
                        PostPropertySet("ITJour", value);
                    }
                }
            }
        }

        public virtual int OrigITId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.OrigITId; }
            set
            {
                if (OrigITId != value)
                {
                    PrePropertySet("OrigITId", OrigITId, value);
                    try
                    {
                        MyDHO.OrigITId = value;
                    }
                    finally
                    {
                        PostPropertySet("OrigITId", value);
                    }
                }
            }
        }

        public virtual int JourNum
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.JourNum; }
            set
            {
                if (JourNum != value)
                {
                    PrePropertySet("JourNum", JourNum, value);
                    try
                    {
                        MyDHO.JourNum = value;
                    }
                    finally
                    {
                        PostPropertySet("JourNum", value);
                    }
                }
            }
        }

        /// <summary>
        /// The limit of 20 here matches LENGTH_SOURCE.
        /// </summary>
        [ValidateStringLength(MaxLength = 20)]
        public virtual string Source
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Source; }

            set
            {
                if (Source != value)
                {
                    PrePropertySet("Source", Source, value);
                    try
                    {
                        MyDHO.Source = value;
                    }
                    finally
                    {
                        PostPropertySet("Source", value);
                    }
                }
            }
        }

        public virtual bool TrfLoc
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.TrfLoc; }
            set
            {
                if (TrfLoc != value)
                {
                    PrePropertySet("TrfLoc", TrfLoc, value);
                    try
                    {
                        MyDHO.TrfLoc = value;
                    }
                    finally
                    {
                        PostPropertySet("TrfLoc", value);
                    }
                }
            }
        }
        #endregion

        #region SFM Implementation
        /// <summary>
        /// Locks the next primary id for this entity.
        /// </summary>
        /// <returns></returns>
        public override int LockNextPID()
        {
            return InvLotDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Gets the next primary id for this entity without locking.
        /// </summary>
        /// <returns></returns>
        public override int GetNextPID()
        {
            return InvLotDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Returns true if the status of this entity has changed.
        /// </summary>
        public override bool IsStatusChanged()
        {
            return InvLotDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
       
        /// <summary>
        /// An override to create the specific instance of the entity.
        /// This method is to be used only by system code and not user code.
        /// </summary>
        /// <returns>A newly constructed and empty instance of a persistable entity</returns>
        public override SimplyEntity CreateInstance()
        {
            return (new InvLot());

        }
        #endregion SFM Implementations

        #region DHO Creation/Pipline
        /// <summary>
        /// Create a new instance of the DHO.  The Entity will take ownership of the DHO instance and its pipeline.
        /// </summary>
        /// <returns></returns>
        override protected EntityDHO CreateDHO()
        {
            return new Sage.Simply.DataAccess.InvLotDHO();
        }
        #endregion

        #region Load/Save
        /// <summary>
        /// Load this instance with the criteria specified on the
        /// <see cref="InvLot"/>
        /// object   This class implements a simple entity instance model.  An entity
        /// instance contains inside of it a data instance (this case an InvLotDHO.
        /// </summary>
        /// <remarks>
        /// <para>
        /// A data instance (DHO) is just a normal C# object (POCO) that contains
        /// data only.   In addition to the data values it has knowledge how
        /// to read and write from the database.  Specifically it exposes a property,
        /// Fields, that is a collection of FieldDef objects.  In addition
        /// to returning simple CLR data type values, it can be asked to return
        /// the FieldDef that backs each data field.   The FieldDef is able
        /// to return key information, comparison information, comparison base
        /// information and comparison details.
        /// </para>
        /// <para>
        /// Entity extends this class by representing a complete entity that
        /// is added to the system.  Entities are added to entity collections
        /// that return entities on queries.
        /// </para>
        /// <para>
        /// Load is considered a normal operation and as such, does not 
        /// throw an exception if load is not found.  It instead returns false.
        /// </para>
        /// </remarks>
        /// <returns>
        /// True if loaded; otherwise false.
        /// </returns>
        public override bool Load()
        {
            // Load uses only the Id already on the DHO; InventId and InvLocId are not part of the
            // key.
            bool loaded = Load(MyDHO.Id);

            //post the load event after the properties are being set
            if (loaded)
            {
                // An empty property name with a null value signals that the whole entity was
                // reloaded, not one field; it is sent only after a successful load.
                PostPropertySet ("", null) ;
            }
            
            return loaded;
        }

        /// <summary>
        /// Overloaded to keep the parent in sync.
        /// </summary>
        /// <param name="id"></param>
        public bool LoadWithChildren(int id)
        {
            return LoadWithChildren(new KeyInfo<int>(id));
        }
        #endregion


        #region Basic Methods
        /// <summary>
        /// Discard all changes and restore the original values.
        /// </summary>
        /// <remarks>
        /// Sets all properties to their persisted values overriding any changes.
        /// </remarks>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        /// <summary>
        /// Reset status of this entity to added.
        /// </summary>
        /// <remarks>
        /// Forces this entity to be an added entity and nulls out its key(s).
        /// </remarks>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();

            // A zero Id marks the entity as new, so the next save inserts it instead of updating
            // the old row.
            MyDHO.Id = 0;
        }
        #endregion

        #region Merge and Conflict Resolution
        /// <summary>
        /// Overridden to determine if the disk version can be merged
        /// with the current version by only examining changes and
        /// determining if there are any real conflicts.  NOTE: this 
        /// mechanism only merges one level deep.  To merge object
        /// graphs such as parents with children, additional work is
        /// required.
        /// </summary> 
        /// <param name="fromDisk">
        /// Any other object.   If the given type is the same Entity subclass
        /// the merge will be attempted.
        /// </param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Merge accepts only another InvLot; any other type, or null, throws instead of being
            // skipped.
            InvLot fromDiskInvLot = fromDisk as InvLot;
            if (fromDiskInvLot == null)
            {
                throw new MergePropertyException(GetType().Name, "none", this, null);
            }

            object origVal;
            bool origValSet;

            // Each field is merged by a three-way rule. When no original value was recorded, the
            // current value acts as the original, so a differing disk value is simply taken. When
            // an original exists and both sides changed it to different values, merging throws.
            // Example: original Qty 5, local 7, disk 9 throws, while original 5, local 5, disk 9
            // takes 9.
            origValSet = GetOriginalFieldValue("Id", out origVal);
            if (!origValSet)
                origVal = Id;
            if (!object.Equals(origVal, fromDiskInvLot.Id))
            {
                // If local and disk already agree, the assignment below does nothing because the
                // setter ignores equal values.
                if (origValSet  && !object.Equals (Id, fromDiskInvLot.Id))
                {
                    throw new MergePropertyException(GetType().Name, "Id", Id, fromDiskInvLot.Id);
                }
                else
                {
                    Id = fromDiskInvLot.Id;
                }
            }

            origValSet = GetOriginalFieldValue("InventId", out origVal);
            if (!origValSet)
                origVal = InventId;
            if (!object.Equals(origVal, fromDiskInvLot.InventId))
            {
                if (origValSet  && !object.Equals (InventId, fromDiskInvLot.InventId))
                {
                    throw new MergePropertyException(GetType().Name, "InventId", InventId, fromDiskInvLot.InventId);
                }
                else
                {
                    InventId = fromDiskInvLot.InventId;
                }
            }

            origValSet = GetOriginalFieldValue("InvLocId", out origVal);
            if (!origValSet)
                origVal = InvLocId;
            if (!object.Equals(origVal, fromDiskInvLot.InvLocId))
            {
                if (origValSet  && !object.Equals (InvLocId, fromDiskInvLot.InvLocId))
                {
                    throw new MergePropertyException(GetType().Name, "InvLocId", InvLocId, fromDiskInvLot.InvLocId);
                }
                else
                {
                    InvLocId = fromDiskInvLot.InvLocId;
                }
            }

            origValSet = GetOriginalFieldValue("OrigQty", out origVal);
            if (!origValSet)
                origVal = OrigQty;
            if (!object.Equals(origVal, fromDiskInvLot.OrigQty))
            {
                if (origValSet  && !object.Equals (OrigQty, fromDiskInvLot.OrigQty))
                {
                    throw new MergePropertyException(GetType().Name, "OrigQty", OrigQty, fromDiskInvLot.OrigQty);
                }
                else
                {
                    OrigQty = fromDiskInvLot.OrigQty;
                }
            }

            origValSet = GetOriginalFieldValue("Qty", out origVal);
            if (!origValSet)
                origVal = Qty;
            if (!object.Equals(origVal, fromDiskInvLot.Qty))
            {
                if (origValSet  && !object.Equals (Qty, fromDiskInvLot.Qty))
                {
                    throw new MergePropertyException(GetType().Name, "Qty", Qty, fromDiskInvLot.Qty);
                }
                else
                {
                    Qty = fromDiskInvLot.Qty;
                }
            }

            origValSet = GetOriginalFieldValue("Value", out origVal);
            if (!origValSet)
                origVal = Value;
            if (!object.Equals(origVal, fromDiskInvLot.Value))
            {
                if (origValSet  && !object.Equals (Value, fromDiskInvLot.Value))
                {
                    throw new MergePropertyException(GetType().Name, "Value", Value, fromDiskInvLot.Value);
                }
                else
                {
                    Value = fromDiskInvLot.Value;
                }
            }

            origValSet = GetOriginalFieldValue("UnitCost", out origVal);
            if (!origValSet)
                origVal = UnitCost;
            if (!object.Equals(origVal, fromDiskInvLot.UnitCost))
            {
                if (origValSet  && !object.Equals (UnitCost, fromDiskInvLot.UnitCost))
                {
                    throw new MergePropertyException(GetType().Name, "UnitCost", UnitCost, fromDiskInvLot.UnitCost);
                }
                else
                {
                    UnitCost = fromDiskInvLot.UnitCost;
                }
            }

            origValSet = GetOriginalFieldValue("EntDate", out origVal);
            if (!origValSet)
                origVal = EntDate;
            if (!object.Equals(origVal, fromDiskInvLot.EntDate))
            {
                if (origValSet  && !object.Equals (EntDate, fromDiskInvLot.EntDate))
                {
                    throw new MergePropertyException(GetType().Name, "EntDate", EntDate, fromDiskInvLot.EntDate);
                }
                else
                {
                    EntDate = fromDiskInvLot.EntDate;
                }
            }

            origValSet = GetOriginalFieldValue("ITJour", out origVal);
            if (!origValSet)
                origVal = ITJour;
            if (!object.Equals(origVal, fromDiskInvLot.ITJour))
            {
                if (origValSet  && !object.Equals (ITJour, fromDiskInvLot.ITJour))
                {
                    throw new MergePropertyException(GetType().Name, "ITJour", ITJour, fromDiskInvLot.ITJour);
                }
                else
                {
                    ITJour = fromDiskInvLot.ITJour;
                }
            }

            origValSet = GetOriginalFieldValue("OrigITId", out origVal);
            if (!origValSet)
                origVal = OrigITId;
            if (!object.Equals(origVal, fromDiskInvLot.OrigITId))
            {
                if (origValSet  && !object.Equals (OrigITId, fromDiskInvLot.OrigITId))
                {
                    throw new MergePropertyException(GetType().Name, "OrigITId", OrigITId, fromDiskInvLot.OrigITId);
                }
                else
                {
                    OrigITId = fromDiskInvLot.OrigITId;
                }
            }

            origValSet = GetOriginalFieldValue("JourNum", out origVal);
            if (!origValSet)
                origVal = JourNum;
            if (!object.Equals(origVal, fromDiskInvLot.JourNum))
            {
                if (origValSet  && !object.Equals (JourNum, fromDiskInvLot.JourNum))
                {
                    throw new MergePropertyException(GetType().Name, "JourNum", JourNum, fromDiskInvLot.JourNum);
                }
                else
                {
                    JourNum = fromDiskInvLot.JourNum;
                }
            }

            origValSet = GetOriginalFieldValue("Source", out origVal);
            if (!origValSet)
                origVal = Source;
            if (!object.Equals(origVal, fromDiskInvLot.Source))
            {
                if (origValSet  && !object.Equals (Source, fromDiskInvLot.Source))
                {
                    throw new MergePropertyException(GetType().Name, "Source", Source, fromDiskInvLot.Source);
                }
                else
                {
                    Source = fromDiskInvLot.Source;
                }
            }

            origValSet = GetOriginalFieldValue("TrfLoc", out origVal);
            if (!origValSet)
                origVal = TrfLoc;
            if (!object.Equals(origVal, fromDiskInvLot.TrfLoc))
            {
                if (origValSet  && !object.Equals (TrfLoc, fromDiskInvLot.TrfLoc))
                {
                    throw new MergePropertyException(GetType().Name, "TrfLoc", TrfLoc, fromDiskInvLot.TrfLoc);
                }
                else
                {
                    TrfLoc = fromDiskInvLot.TrfLoc;
                }
            }


            // Runs after the field-by-field merge because of the SpecialCaseOverwrite rule set in
            // every constructor.
            PerformSpecialMerging (fromDisk, throwIfMergeRequired);
        }

        #endregion

        /// <summary>
        /// Override if your business has a natural key for the entity.
        /// This creates a merge conflict where two users create an entity with
        /// the same natural "name".
        /// </summary>
        /// <returns></returns>
        protected override Entity NewBasedOnCurrent()
        {
            InvLot retVal;

            // Builds a fresh instance and loads it by the current key, so the result reflects the
            // stored row and not this entity's unsaved edits.
            retVal = new InvLot();
            retVal.LoadByKey (DHO.Key);
            
            return retVal;
        }

        /// <summary>
        /// Load this instance using the specified key
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }

        #region Static Methods
        /// <summary>
        /// Deletes all persisted instances of this entity.
        /// </summary>
        /// <returns>The number of deleted rows.</returns>
        public static int DeleteAll()
        {
            int deleted = 0;
            try
            {
                deleted = InvLotDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Inside a transaction the database error is rethrown so the caller can roll back;
                // outside one it is handed to the domain handler and the default of 0 is returned.
                // The other static helpers below follow the same rule.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
            return deleted;
        }

        /// <summary>
        /// Counts all persisted instances of this entity.
        /// </summary>
        public static long CountAll()
        {
            long count = 0L;
            try
            {
                count = InvLotDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
            return count;
        }

        /// <summary>
        /// Returns true if any instance of this entity is persisted.
        /// </summary>
        public static bool DoesAnyExist()
        {
            bool exists = false;
            try
            {
                exists = InvLotDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
            return exists;
        }

        /// <summary>
        /// Deletes the instance with the specified id.
        /// </summary>
        public static void Delete(int id)
        {
            try
            {
                InvLotDLO dlo = InvLotDLO.Instance;
                KeyInfoBase[] keys = new KeyInfoBase[1];
                keys[0] = new KeyInfo<int>(id);
                dlo.DeleteKeys(keys, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Load this instance using the specified id.
        /// </summary>
        /// <returns>True if loaded; otherwise false.</returns>
        public bool Load(int id)
        {
            // Unlike LoadExists, a missing row gives false here instead of an exception.
            bool loaded = TryLoad(new KeyInfo<int>(id));
            if (loaded)
            {
                PostPropertySet("", null);
            }
            return loaded;
        }

        /// <summary>
        /// Load this instance using the specified id, which is expected to exist.
        /// </summary>
        public void LoadExists(int id)
        {
            // base.Load is used because the row is expected to exist, and the change notification
            // is sent without checking the result.
            base.Load(new KeyInfo<int>(id));
            PostPropertySet("", null);
        }

        /// <summary>
        /// Returns true if an instance with the specified id is persisted.
        /// </summary>
        public static bool DoesExist(int id)
        {
            bool exists = false;
            try
            {
                exists = DoesEntityExist(new KeyInfo<int>(id), InvLotDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
            return exists;
        }

        /// <summary>
        /// Deletes the instances matching the specified filter.
        /// </summary>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                InvLotDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
        }
        #endregion

        #region Static Events
        /// <summary>
        /// Raised when any <see cref="InvLot"/> is saved.
        /// </summary>
        public static event SavedEventHandler InvLotSaved
        {
            add { AddStaticSavedEventHandler(value, typeof(InvLot)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(InvLot)); }
        }

        /// <summary>
        /// Raised when any <see cref="InvLot"/> is deleted.
        /// </summary>
        public static event DeletedEventHandler InvLotDeleted
        {
            add { AddStaticDeletedEventHandler(value, typeof(InvLot)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(InvLot)); }
        }
        #endregion

        #region Additional Properties
        public int OrigLotId
        {
            get { return m_origLotId; }
            set { m_origLotId = value; }
        }

        public bool PreFIFO
        {
            get { return m_preFIFO; }
            set { m_preFIFO = value; }
        }

        public bool IsOrigLot
        {
            get { return m_isOrigLot; }
            set { m_isOrigLot = value; }
        }

        public InvSerialNumberList SerialNumList
        {
            get
            {
                // Created on first read, so callers never get null from this property even after
                // it has been set to null.
                if (m_serialNumList == null)
                {
                    m_serialNumList = new InvSerialNumberList();
                }
                return m_serialNumList;
            }
            set { m_serialNumList = value; }
        }
        #endregion

        #region Lot Methods
        /// <summary>
        /// Resets all values to their defaults.
        /// </summary>
        public void Init()
        {
            Id = 0;
            InventId = 0;
            InvLocId = 0;
            OrigQty = 0d;
            Qty = 0d;
            Value = 0d;
            UnitCost = 0d;
            // This gives DateTime.MinValue, not null, even though EntDate is nullable.
            EntDate = new DateTime();
            ITJour = 0;
            OrigITId = 0;
            JourNum = 0;
            Source = string.Empty;
            TrfLoc = false;
            OrigLotId = 0;
            PreFIFO = false;
            IsOrigLot = false;
            SerialNumList = new InvSerialNumberList();
        }

        public void InsertSerialNum(InvSerialNumber serialNum)
        {
            // A clone is stored, so later changes to the caller's object do not affect the lot.
            SerialNumList.Add((InvSerialNumber) serialNum.Clone());
        }

        public void SetSerialNum(InvSerialNumber serialNum)
        {
            SerialNumList.Set(serialNum);
        }

        public void RemoveSerialNum(string serialNum)
        {
            SerialNumList.Remove(serialNum);
        }

        public bool IsSerialNumFound(string serialNum)
        {
            return SerialNumList.IsFound(serialNum);
        }

        public bool IsSerialNumFound(int serialNumId)
        {
            return SerialNumList.IsFound(serialNumId);
        }

        public InvSerialNumber GetSerialNum(string serialNum)
        {
            return SerialNumList.GetSerialNumByString(serialNum);
        }

        public InvSerialNumber GetSerialNumByIndex(int index)
        {
            // An index past the end returns null instead of throwing; a negative index is not
            // checked and goes on to the list indexer.
            if (SerialNumList.Count <= index)
            {
                return null;
            }
            return SerialNumList[index];
        }

        public InvSerialNumber GetSerialNumById(int id)
        {
            return SerialNumList.GetSerialNumById(id);
        }

        /// <summary>
        /// Returns the cost of the lot rounded to the home currency's decimals.
        /// </summary>
        public double GetSpecificCost()
        {
            // The value is truncated to the home currency's decimal places, not rounded. For
            // example, a unit cost of 1.2345 times a quantity of 3 gives 3.7035, which becomes
            // 3.70 with 2 decimals.
            return MiscDll.DiscardDecs(UnitCost * Qty, Currencies.Instance.GetHomeCurrencyDec());
        }

        public bool Load(int lotId, int inventId, int invLocId)
        {
            // The three ids are assigned through the setters, so they count as changes before
            // loading; only Id is used for the lookup.
            Id = lotId;
            InventId = inventId;
            InvLocId = invLocId;
            return Load();
        }

        public override object Clone()
        {
            InvLot copy = new InvLot();
            CopyTo(copy);
            return copy;
        }

        public override void CopyTo(object obj)
        {
            // base.CopyTo runs first, then every persisted field and the in-memory lot fields are
            // copied.
            base.CopyTo(obj);
            InvLot target = (InvLot) obj;
            target.Id = Id;
            target.InventId = InventId;
            target.InvLocId = InvLocId;
            target.OrigQty = OrigQty;
            target.Qty = Qty;
            target.Value = Value;
            target.UnitCost = UnitCost;
            target.EntDate = EntDate;
            target.ITJour = ITJour;
            target.OrigITId = OrigITId;
            target.JourNum = JourNum;
            target.Source = Source;
            target.TrfLoc = TrfLoc;
            target.OrigLotId = OrigLotId;
            target.PreFIFO = PreFIFO;
            target.IsOrigLot = IsOrigLot;
            // The serial list is cloned, so the copy and the source do not share a list.
            target.SerialNumList = (InvSerialNumberList) SerialNumList.Clone();
        }
        #endregion
    }
}
