namespace Sage.Simply.Domain.Entities {
    using System;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.Simply.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using global::Simply.Domain.Utility;
    using Sage.Simply.DataAccess.EntityFilters;
	
    /// <summary>
    /// Recurring inventory adjustment entry header. Its adjustment lines are reached through
    /// AdjAccountLines, and each line carries its own project lines. Every constructor sets
    /// MergeRule to Newest, so Merge below runs only when a caller passes a different rule.
    /// </summary>
    public class RcEntryInvtAdj : RcEntryHeader {

        #region Constants
        /// <summary>
        /// Maximum number of characters allowed for RcEntryName property.
        /// </summary>
        public const int LENGTH_RC_ENTRY_NAME  = 40;
        /// <summary>
        /// Maximum number of characters allowed for Comment property.
        /// </summary>
        public const int LENGTH_COMMENT        = 75;
        /// <summary>
        /// Maximum number of characters allowed for Source property.
        /// </summary>
        public const int LENGTH_SOURCE         = 20;                
        #endregion

        /// <summary>
        /// Lazily built wrapper over the DHO's line list. It is cleared by DetachFromWrappers
        /// whenever the DHO is attached or detached, so it never outlives the data it wraps.
        /// </summary>
        private Collections.RcEntryInvtAdjLineList m_adjAccountLines;

        #region Constructors
        
        /// <summary>
        /// Constructor.  Sets all external default property values.
        /// </summary>
        public RcEntryInvtAdj() {
			MergeRule = TableMergeRule.Newest;
        } // constructor

        /// <summary>
        /// Constructor used by collections.
        /// </summary>
        /// <param name="parent">The entity that contains a collection of these entities</param>
        /// <param name="parentPropertyName">The name of the property in the parent entity that holds the collection</param>
        public RcEntryInvtAdj(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName) {
			MergeRule = TableMergeRule.Newest;
        } // constructor

        /// <summary>
        /// Constructor used by collections.
        /// </summary>
        /// <param name="parent">The entity that contains a collection of these entities</param>
        /// <param name="parentPropertyName">The name of the property in the parent entity that holds the collection</param>
        /// <param name="dho">The data holder for this entity</param>
        public RcEntryInvtAdj(ITracksChanges parent, string parentPropertyName, RcEntryInvtAdjDHO dho) : base(parent, parentPropertyName) {
            // The DHO must be set before MergeRule is assigned, because any later access through
            // MyDHO casts this.DHO.
            SetDHO(dho);
			MergeRule = TableMergeRule.Newest;
		} // constructor


        /// <summary>
        /// Constructor with all key attributes.
        /// </summary>
		public RcEntryInvtAdj(int id) {
            // MyDHO is reached before any load here, so this relies on the base constructor having
            // created a DHO through CreateDHO.
            MyDHO.ID = id;
			MergeRule = TableMergeRule.Newest;
        }
		#endregion

        #region Protected Properties

        /// <summary>
        /// Strongly typed pointer to DHO.
        /// </summary>
        protected RcEntryInvtAdjDHO MyDHO {
            get {
                // A direct cast, so it throws InvalidCastException if a DHO of another type was
                // attached.
                return (RcEntryInvtAdjDHO) this.DHO;
            } // get
        } // property MyDHO

        /// <summary>
        /// Gets a key to this entity
        /// </summary>
        public KeyInfo<int> Key {
            get {
                return (KeyInfo<int>) MyDHO.Key;
            } // get
        } // property Key

        /// <summary>
        /// A RcEntryInvtAdj has child RcEntryInvtAdjLines entities.
        /// </summary>
        protected override bool HasAChild {
            get {
                // Always true, so the base class treats this entity as a parent whose children
                // take part in save and delete.
                return true;
            } // get
        } // property HasAChild

        /// <summary>
        /// Return the DataLoader for this object type.
        /// </summary>
        protected override EntityDLO DLO {
            get {
                return RcEntryInvtAdjDLO.Instance;
            } // get
        } // property DLO
        #endregion

        #region Public Properties


        #region RcEntryName

        /// <summary>
        /// Gets or sets the rcEntryName.
        /// </summary>
        /// <value>
        /// The rcEntryName.
        /// </value>
        [ValidateStringLength(MaxLength = LENGTH_RC_ENTRY_NAME)]
        public override string RcEntryName {
            get {
                return base.RcEntryName;
            } // get
            set {
                base.RcEntryName = value;
            } // set
        } // property RcEntryName
        #endregion



        #region Comment
        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>
        /// The comment.
        /// </value>
        [ValidateStringLength(MaxLength =  LENGTH_COMMENT )]
        public virtual string Comment {
            get {
                return MyDHO.Comment;
            } // get
            set {
                if (Comment != value) {
                    PrePropertySet("Comment", Comment, value);
                    try {
                        MyDHO.Comment = value;                
                    } finally {
                       PostPropertySet("Comment", value);
                    }
                } // if
            } // set
        } // property Comment
        #endregion



        #region Source
        /// <summary>
        /// Gets or sets the source.
        /// </summary>
        /// <value>
        /// The source.
        /// </value>
        [ValidateStringLength(MaxLength =  LENGTH_SOURCE )]
        public virtual string Source {
            get {
                return MyDHO.Source;
            } // get
            set {
                if (Source != value) {
                    PrePropertySet("Source", Source, value);
                    try {
                        MyDHO.Source = value;                
                    } finally {
                       PostPropertySet("Source", value);
                    }
                } // if
            } // set
        } // property Source
        #endregion



        #region AlocToAll
        /// <summary>
        /// Gets or sets the alocToAll.
        /// </summary>
        /// <value>
        /// The alocToAll.
        /// </value>
        public virtual bool AlocToAll {
            get {
                return MyDHO.AlocToAll;
            } // get
            set {
                if (AlocToAll != value) {
                    PrePropertySet("AlocToAll", AlocToAll, value);
                    try {
                        MyDHO.AlocToAll = value;                
                    } finally {
                       PostPropertySet("AlocToAll", value);
                    }
                } // if
            } // set
        } // property AlocToAll
        #endregion



        #region InvAdj
        /// <summary>
        /// Gets or sets the invAdj.
        /// </summary>
        /// <value>
        /// The invAdj.
        /// </value>
        public virtual bool InvAdj {
            get {
                return MyDHO.InvAdj;
            } // get
            set {
                if (InvAdj != value) {
                    PrePropertySet("InvAdj", InvAdj, value);
                    try {
                        MyDHO.InvAdj = value;                
                    } finally {
                       PostPropertySet("InvAdj", value);
                    }
                } // if
            } // set
        } // property InvAdj
        #endregion



        #region InvLocId
        /// <summary>
        /// Gets or sets the invLocId.
        /// </summary>
        /// <value>
        /// The invLocId.
        /// </value>
        public virtual int InvLocId {
            get {
                return MyDHO.InvLocId;
            } // get
            set {
                if (InvLocId != value) {
                    PrePropertySet("InvLocId", InvLocId, value);
                    try {
                        MyDHO.InvLocId = value;                
                    } finally {
                       PostPropertySet("InvLocId", value);
                    }
                } // if
            } // set
        } // property InvLocId
        #endregion



        #region LocIdTO
        /// <summary>
        /// Gets or sets the locIdTO.
        /// </summary>
        /// <value>
        /// The locIdTO.
        /// </value>
        public virtual int LocIdTO {
            get {
                return MyDHO.LocIdTO;
            } // get
            set {
                if (LocIdTO != value) {
                    PrePropertySet("LocIdTO", LocIdTO, value);
                    try {
                        MyDHO.LocIdTO = value;                
                    } finally {
                       PostPropertySet("LocIdTO", value);
                    }
                } // if
            } // set
        } // property LocIdTO
        #endregion

        #endregion

        #region Public Methods


        #region AdjAccountLines

        /// <summary>
        /// Gets a collection of related RcEntryInvtAdjLine entities.
        /// </summary>
        public virtual Collections.RcEntryInvtAdjLineList AdjAccountLines {
            get {
                // The wrapper is created on first access only. Lines are fetched from the database
                // only for an entity that is not newly added and whose DHO has loaded nothing yet,
                // so a new entry starts with an empty list and no query.
                if (m_adjAccountLines == null) {
                    m_adjAccountLines = 
                        new Collections.RcEntryInvtAdjLineList(MyDHO.AdjAccountLines);
                    m_adjAccountLines.SetParentInfo(this, "AdjAccountLines");
                    // For an existing entry, this check is what makes the first access trigger a
                    // database load.
                    if (!IsAdded && !MyDHO.AdjAccountLines.HasAnyDataBeenLoaded) {	
                        m_adjAccountLines.LoadAll();
                    }
                } // if
                return m_adjAccountLines;
            } // get
        } // property  AdjAccountLines

        #endregion

        /// <summary>
        /// Locks the next nextId for this object type and returns 
        /// its new value from the database.
        /// </summary>
        /// <returns>The next available id for an object of this type.</returns>
        public override int LockNextPID() {
            return RcEntryInvtAdjDLO.Instance.LockNextPID((ConnectionManager.Instance.GlobalOperation));
        } // LockNextPID

        /// <summary>
        /// Returns the next available id from the database when
        /// an object of this type is added.
        /// </summary>
        /// <returns>The next available id for an object of this type.</returns>
        public override int GetNextPID() {
            return RcEntryInvtAdjDLO.Instance.GetNextPID((ConnectionManager.Instance.GlobalOperation));
        } // GetNextPID
        
        /// <summary>
        /// This method will query the database to determine if its
        /// status attribute has changed
        /// </summary>
        /// <returns>A boolean value indicating whether or not the entity 
        /// has changed relative to the status.</returns>
        public override bool IsStatusChanged() {
            return RcEntryInvtAdjDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        } // IsStatusChanged

        /// <summary>
        /// Returns a new, non-added, non-modified instance of this entity type.
        /// </summary>
        /// <returns>The new instance.</returns>
        public override SimplyEntity CreateInstance() {
            return new RcEntryInvtAdj();
        }

        /// <summary>
        /// Creates a Data Holder Object for this entity
        /// </summary>
        /// <returns>Data Holder Object</returns>
        protected override EntityDHO CreateDHO() {
            return new RcEntryInvtAdjDHO();
        } // CreateDHO

        /// <summary>
        /// Loads this entity with the default key attribute ID.  If successful, RaisePostPropertySet 
        /// will be called with the empty string property name.  In managed derived classes you should
        /// override Load() method with a version that calls ManagedLoad with 
        /// <see cref="Sage.Simply.DataAccess.RcEntryInvtAdjDHO">MyDHO.ID</see> so that the object stays under management.
        /// </summary>
        /// <tags>None</tags>
        /// <returns>True if the load was successful</returns>
        public override bool Load() {
            // TryLoad returns false when the key is not found. The change notification with an
            // empty property name fires only after a successful load.
            bool result = Load(MyDHO.ID);
			if (result) {
				// An empty property name signals that every property may have changed.
				PostPropertySet("", null);
			}
            return result;
        } // Load
        public bool LoadWithChildren(int id) {
            return LoadWithChildren(new KeyInfo<int>(id));
        } // LoadWithChildren

        public override void RejectChanges() {
            base.RejectChanges();
            // Lines are rejected only when they were loaded. Touching
            // AdjAccountLines when they were never loaded would otherwise start a load.
            if (MyDHO.HasAdjAccountLinesBeenLoaded) {
                AdjAccountLines.RejectChanges();
            }
        }

        /// <summary>
        /// Internal save operation called by Save, not to be called by client directly
        /// </summary>
        /// <param name="mergeRule">The rule used to handle a database change conflict</param>
        /// <param name="dbOperation">Operation that is still open from the Save</param>
        protected override void SaveInternal(TableMergeRule mergeRule, DbOperationContext dbOperation) {
            // The header is saved before its lines, so the lines' parent row exists when they are
            // written.
            base.SaveInternal (mergeRule, dbOperation);
            // Lines that were never loaded cannot have changed, so they are skipped. This also
            // avoids loading them just to save nothing.
            if (MyDHO.HasAdjAccountLinesBeenLoaded) {
                AdjAccountLines.SaveForParent(dbOperation);
            }            
        } // SaveInternal
       
        /// <summary>
        /// Accepts the changes for all of the children in the graph.
        /// Must only be called by the process that is managing the
        /// database transaction.          
        /// </summary>
        public override void AcceptChanges() {
            // The order is prepare, then children, then the base. Children accept their changes
            // while the parent is still in its prepared state.
            base.PrepareToAcceptChanges();
            if (MyDHO.HasAdjAccountLinesBeenLoaded) {
                AdjAccountLines.AcceptChanges();
            }
            base.AcceptChanges();
        } // AcceptChanges
                       
        /// <summary>
        ///  Deletes this object and any children as appropriate
        /// </summary>
        /// <param name="dbOperation">Operation that is still open from the Save or Delete</param>
        protected override void DeleteInternal(DbOperationContext dbOperation) {
            // Line rows are deleted before the header, because a header row still referenced by
            // lines cannot be removed first. Only line rows are removed here; DeleteRcEntry
            // handles the project lines.
            RcEntryInvtAdjLineDLO.Instance.DeleteForParent(MyDHO, dbOperation);
            base.DeleteInternal (dbOperation);
        } // DeleteInternal

        /// <summary>
        /// This method is used to mark an entity and all of its
        /// children or newly added that they should be deleted upon
        /// the next save operation.
        /// </summary>
        public override void MarkAsDeleted() {
            // Children are marked first so that one save deletes the whole graph. Lines that were
            // never loaded are not marked here.
            if (MyDHO.HasAdjAccountLinesBeenLoaded) {
                AdjAccountLines.MarkAsDeleted();
            }
            base.MarkAsDeleted();
        } // MarkAsDeleted      

        /// <summary>
        /// This method forces the object graph to immediately load any children of this object as
        /// well as those of ancestors
        /// </summary>
        /// <returns>True if the LoadChildren was successful</returns>
        public override bool LoadChildren() {
            // Reading AdjAccountLines here loads the lines if they are not loaded yet. The method
            // stops at the first line whose own children fail to load.
            foreach (RcEntryInvtAdjLine rcEntryInvtAdjLine in AdjAccountLines) {
                if (!rcEntryInvtAdjLine.LoadChildren()) return false;
            }
            return true;
        } // LoadChildren

        /// <summary>
        /// This method will validate this entity and all sub-entities against the
        /// new users and or new database.
        /// </summary>
        /// <param name="problemList">List to add problems to.</param>
        /// <returns>True if no problems were found.</returns>
        public override bool Validate(ValidationProblemList problemList) {

            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DataValidation)) {
                Log.Debug(LogCategory.DataValidation, "Validating entire RcEntryInvtAdj");
            } // if

            // Only loaded lines are validated. Problems from the lines and from the header are
            // gathered into the same list.
            if (MyDHO.HasAdjAccountLinesBeenLoaded) {
                AdjAccountLines.Validate(problemList);
            }

            return base.Validate(problemList);
        } // Validate

        #region Wrappers

        private void DetachFromWrappers() {
            // Dropping the wrapper makes the next access to AdjAccountLines rebuild it over the
            // current DHO.
            m_adjAccountLines = null;

        } // DetachFromWrappers

        /// <summary>
        /// Creates wrappers around DHO results for one-to-many relationships.
        /// </summary>
        /// <param name="dho">The data holder to attach to</param>
        protected override void AttachToDataSource(EntityDHO dho) {
            // The old wrapper must go before the new DHO is attached; otherwise it would keep
            // pointing at the previous DHO's lines.
            DetachFromWrappers();
            
            base.AttachToDataSource (dho);
        } // AttachToDataSource

        /// <summary>
        /// Goes in the opposite direction of AttachToDatasource, releasing its wrapped DHOs 
        /// and the corresponding custom collection wrapper objects.
        /// </summary>
        protected override void DetachFromDataSource() {
            DetachFromWrappers();

            base.DetachFromDataSource();
        } // DetachFromDataSource

        /// <summary>
        /// Reset the entity in its default state, restoring the original issue state plus some default properties.
        /// </summary>
        protected override void ResetAsAddedInternal() {
            base.ResetAsAddedInternal();
            // An ID of 0 makes the entry save as a new row, which then takes a fresh ID.
            if (DHO != null) {
                MyDHO.ID = 0;
            }
            // DHO can be null at this point, so it is checked before MyDHO is read.
            if (DHO != null && MyDHO.HasAdjAccountLinesBeenLoaded) {
                AdjAccountLines.ResetAsAdded();
            }
        }  // ResetAsAddedInternal

        protected override void CopyNonDHOFieldsInChildrenTo(object target) {
            RcEntryInvtAdj targetObj = target as RcEntryInvtAdj;
            // `as` turns both a null target and a target of another type into this
            // ArgumentException.
            if (targetObj == null) {
                throw new ArgumentException("Parameter Target is null", "target");
            }
            
            base.CopyNonDHOFieldsInChildrenTo(target);
            
            if (DHO != null && MyDHO.HasAdjAccountLinesBeenLoaded) {
                // Lines are matched by index, so the target must have at least as many lines as
                // this entry, or the indexer fails.
                for(int i = 0; i < AdjAccountLines.Count; i++) {
                    AdjAccountLines[i].CopyNonDHOFieldsTo(targetObj.AdjAccountLines[i]);
                }
            }
        } // CopyNonDHOFieldsInChildrenTo

        #endregion

        /// <summary>
        /// Merges this with fromDisk based on the merge criteria.  Only gets called
        /// for tables that have non-Newest merge rules, such as a count table.
        /// 
        /// Merge() will raise an exception if the needed properties in fromDisk are not loaded.
        /// </summary>
        /// <param name="fromDisk">object as it currently exists on the server</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired) {

            // Every field is handled the same way. When the value on disk differs from the value
            // this entity was loaded with, the disk value is taken, unless this entity has also
            // changed that field to something else; that is a real conflict and throws. For
            // example, original 5, current 5, disk 7 takes 7; original 5, current 6, disk 7
            // throws.
            RcEntryInvtAdj rcEntryInvtAdj = fromDisk as RcEntryInvtAdj;
            if (rcEntryInvtAdj == null) {
                throw new MergePropertyException("RcEntryInvtAdj", "none", this, null);
            } 

            // ID -> ID - RestrictOnDifference
            bool hasOriginalValue;
            Object originalValue;
            hasOriginalValue = base.GetOriginalFieldValue("ID", out originalValue);
            // Without a recorded original, the current value stands in, so any difference from
            // disk is simply taken.
            if (!hasOriginalValue) {
                originalValue = ID;
            }
            if (! Object.Equals(originalValue, rcEntryInvtAdj.ID)) {
                if (hasOriginalValue && ! Object.Equals(ID, rcEntryInvtAdj.ID)) {
                    throw new MergePropertyException("RcEntryInvtAdj", "ID", ID, rcEntryInvtAdj.ID);
                } else {
                    this.ID = rcEntryInvtAdj.ID;
                }
            } // if


            // NextDue -> NextDue - PickNewestRowset
            hasOriginalValue = base.GetOriginalFieldValue("NextDue", out originalValue);
            if (!hasOriginalValue) {
                originalValue = NextDue;
            }
            if (! Object.Equals(originalValue, rcEntryInvtAdj.NextDue)) {
                if (hasOriginalValue && ! Object.Equals(NextDue, rcEntryInvtAdj.NextDue)) {
                    throw new MergePropertyException("RcEntryInvtAdj", "NextDue", NextDue, rcEntryInvtAdj.NextDue);
                } else {
                    this.NextDue = rcEntryInvtAdj.NextDue;
                }
            } // if


            // RcEntryName -> RcEntryName - RestrictOnDifference
            hasOriginalValue = base.GetOriginalFieldValue("RcEntryName", out originalValue);
            if (!hasOriginalValue) {
                originalValue = RcEntryName;
            }
            if (! Object.Equals(originalValue, rcEntryInvtAdj.RcEntryName)) {
                if (hasOriginalValue && ! Object.Equals(RcEntryName, rcEntryInvtAdj.RcEntryName)) {
                    throw new MergePropertyException("RcEntryInvtAdj", "RcEntryName", RcEntryName, rcEntryInvtAdj.RcEntryName);
                } else {
                    this.RcEntryName = rcEntryInvtAdj.RcEntryName;
                }
            } // if


            // LastPosted -> LastPosted - PickNewestRowset
            hasOriginalValue = base.GetOriginalFieldValue("LastPosted", out originalValue);
            if (!hasOriginalValue) {
                originalValue = LastPosted;
            }
            if (! Object.Equals(originalValue, rcEntryInvtAdj.LastPosted)) {
                if (hasOriginalValue && ! Object.Equals(LastPosted, rcEntryInvtAdj.LastPosted)) {
                    throw new MergePropertyException("RcEntryInvtAdj", "LastPosted", LastPosted, rcEntryInvtAdj.LastPosted);
                } else {
                    this.LastPosted = rcEntryInvtAdj.LastPosted;
                }
            } // if


            // EndOfMonth -> EndOfMonth - PickNewestRowset
            hasOriginalValue = base.GetOriginalFieldValue("EndOfMonth", out originalValue);
            if (!hasOriginalValue) {
                originalValue = EndOfMonth;
            }
            if (! Object.Equals(originalValue, rcEntryInvtAdj.EndOfMonth)) {
                if (hasOriginalValue && ! Object.Equals(EndOfMonth, rcEntryInvtAdj.EndOfMonth)) {
                    throw new MergePropertyException("RcEntryInvtAdj", "EndOfMonth", EndOfMonth, rcEntryInvtAdj.EndOfMonth);
                } else {
                    this.EndOfMonth = rcEntryInvtAdj.EndOfMonth;
                }
            } // if


            // Frequency -> Frequency - PickNewestRowset
            hasOriginalValue = base.GetOriginalFieldValue("Frequency", out originalValue);
            if (!hasOriginalValue) {
                originalValue = Frequency;
            }
            if (! Object.Equals(originalValue, rcEntryInvtAdj.Frequency)) {
                if (hasOriginalValue && ! Object.Equals(Frequency, rcEntryInvtAdj.Frequency)) {
                    throw new MergePropertyException("RcEntryInvtAdj", "Frequency", Frequency, rcEntryInvtAdj.Frequency);
                } else {
                    this.Frequency = rcEntryInvtAdj.Frequency;
                }
            } // if


            // Comment -> Comment - PickNewestRowset
            hasOriginalValue = base.GetOriginalFieldValue("Comment", out originalValue);
            if (!hasOriginalValue) {
                originalValue = Comment;
            }
            if (! Object.Equals(originalValue, rcEntryInvtAdj.Comment)) {
                if (hasOriginalValue && ! Object.Equals(Comment, rcEntryInvtAdj.Comment)) {
                    throw new MergePropertyException("RcEntryInvtAdj", "Comment", Comment, rcEntryInvtAdj.Comment);
                } else {
                    this.Comment = rcEntryInvtAdj.Comment;
                }
            } // if


            // Source -> Source - PickNewestRowset
            hasOriginalValue = base.GetOriginalFieldValue("Source", out originalValue);
            if (!hasOriginalValue) {
                originalValue = Source;
            }
            if (! Object.Equals(originalValue, rcEntryInvtAdj.Source)) {
                if (hasOriginalValue && ! Object.Equals(Source, rcEntryInvtAdj.Source)) {
                    throw new MergePropertyException("RcEntryInvtAdj", "Source", Source, rcEntryInvtAdj.Source);
                } else {
                    this.Source = rcEntryInvtAdj.Source;
                }
            } // if


            // AlocToAll -> AlocToAll - PickNewestRowset
            hasOriginalValue = base.GetOriginalFieldValue("AlocToAll", out originalValue);
            if (!hasOriginalValue) {
                originalValue = AlocToAll;
            }
            if (! Object.Equals(originalValue, rcEntryInvtAdj.AlocToAll)) {
                if (hasOriginalValue && ! Object.Equals(AlocToAll, rcEntryInvtAdj.AlocToAll)) {
                    throw new MergePropertyException("RcEntryInvtAdj", "AlocToAll", AlocToAll, rcEntryInvtAdj.AlocToAll);
                } else {
                    this.AlocToAll = rcEntryInvtAdj.AlocToAll;
                }
            } // if


            // InvAdj -> InvAdj - PickNewestRowset
            hasOriginalValue = base.GetOriginalFieldValue("InvAdj", out originalValue);
            if (!hasOriginalValue) {
                originalValue = InvAdj;
            }
            if (! Object.Equals(originalValue, rcEntryInvtAdj.InvAdj)) {
                if (hasOriginalValue && ! Object.Equals(InvAdj, rcEntryInvtAdj.InvAdj)) {
                    throw new MergePropertyException("RcEntryInvtAdj", "InvAdj", InvAdj, rcEntryInvtAdj.InvAdj);
                } else {
                    this.InvAdj = rcEntryInvtAdj.InvAdj;
                }
            } // if


            // InvLocId -> InvLocId - PickNewestRowset
            hasOriginalValue = base.GetOriginalFieldValue("InvLocId", out originalValue);
            if (!hasOriginalValue) {
                originalValue = InvLocId;
            }
            if (! Object.Equals(originalValue, rcEntryInvtAdj.InvLocId)) {
                if (hasOriginalValue && ! Object.Equals(InvLocId, rcEntryInvtAdj.InvLocId)) {
                    throw new MergePropertyException("RcEntryInvtAdj", "InvLocId", InvLocId, rcEntryInvtAdj.InvLocId);
                } else {
                    this.InvLocId = rcEntryInvtAdj.InvLocId;
                }
            } // if


            // LocIdTO -> LocIdTO - PickNewestRowset
            hasOriginalValue = base.GetOriginalFieldValue("LocIdTO", out originalValue);
            if (!hasOriginalValue) {
                originalValue = LocIdTO;
            }
            if (! Object.Equals(originalValue, rcEntryInvtAdj.LocIdTO)) {
                if (hasOriginalValue && ! Object.Equals(LocIdTO, rcEntryInvtAdj.LocIdTO)) {
                    throw new MergePropertyException("RcEntryInvtAdj", "LocIdTO", LocIdTO, rcEntryInvtAdj.LocIdTO);
                } else {
                    this.LocIdTO = rcEntryInvtAdj.LocIdTO;
                }
            } // if

            // Other merge work is left to PerformSpecialMerging. The lines are not merged in this
            // method.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        } // Merge Entity
        
        /// <summary>
        /// Loads a copy of this entity based on its key fields (and none-one
        /// load of other fields)
        /// </summary>
        /// <returns>The newly loaded copy.</returns>
        protected override Entity NewBasedOnCurrent() {
            RcEntryInvtAdj rcEntryInvtAdj = new RcEntryInvtAdj();
            // Load with a key throws when the row is missing, so the copy comes back only if the
            // row still exists.
            rcEntryInvtAdj.LoadByKey(this.DHO.Key);
            return rcEntryInvtAdj;
        } // NewBasedOnCurrent

		/// <summary>
		/// Internal method used to share code between loads
		/// </summary>
		/// <param name="keyInfo">KeyInfo to use for the load</param>
		private void LoadByKey(KeyInfoBase keyInfo) {
			base.Load(keyInfo);
		} // LoadByKey
        #endregion

        #region Static Public Properties

        #endregion

        #region Static Public Methods
        /// <summary>
        /// Deletes all instances of this type in the database returns 
        /// the count of the number of entities that were deleted or 
        /// returns -1 if number is not available.
        /// </summary>
        /// <returns>Count of entities deleted</returns>
        /// <dpError name="Common.DatabaseLocked"></dpError>
        /// <dpError name="Common.MergeRequired"></dpError>
        /// <dpError name="Common.Connection"></dpError>
        /// <dpError name="Common.Timeout"></dpError>
        public static int DeleteAll() {
            int count = 0;
            try {
                // Each static wrapper below works the same way. Inside a transaction, the database
                // error is rethrown so the transaction owner can roll back. Outside one, it goes
                // to DomainExceptionHandler and the default value is returned, here 0.
                count = RcEntryInvtAdjDLO.Instance.DeleteAll (ConnectionManager.Instance.GlobalOperation);
            } catch (DatabaseException dbException) {
                if (SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                } else {
                    DomainExceptionHandler.HandleException(dbException);
                }
            } // try            
            return count;
        } // DeleteAll

        /// <summary>
        /// Count all instances of this type in the database
        /// </summary>
        /// <returns>Count of entities</returns>
        /// <dpError name="Common.DatabaseLocked"></dpError>
        /// <dpError name="Common.Connection"></dpError>
        /// <dpError name="Common.Timeout"></dpError>
        public static long CountAll () {
            long count = 0;
            try {
                count = RcEntryInvtAdjDLO.Instance.CountAll (ConnectionManager.Instance.GlobalOperation);
            } catch (DatabaseException dbException) {
                if (SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                } else {
                    DomainExceptionHandler.HandleException(dbException);
                }
            } // try            
            return count;
        } // CountAll

        /// <summary>
        /// Check if any RcEntryInvtAdj exists in the database
        /// </summary>
        /// <returns>True/False</returns>
        /// <dpError name="Common.DatabaseLocked"></dpError>
        /// <dpError name="Common.Connection"></dpError>
        /// <dpError name="Common.Timeout"></dpError>
        public static bool DoesAnyExist () {
            bool exists = false;
            try {
                exists =  RcEntryInvtAdjDLO.Instance.DoesAnyExist (ConnectionManager.Instance.GlobalOperation);
            } catch (DatabaseException dbException) {
                if (SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                } else {
                    DomainExceptionHandler.HandleException(dbException);
                }
            } // try            
            return exists;
        } // DoesAnyExist

        /// <summary>
        /// Deletes an instance of RcEntryInvtAdj based on the following 1 key field(s):
        /// RCAdjId.
        /// </summary>
        /// <param name="id">Primary Key</param>
        /// <dpError name="Common.DatabaseLocked"></dpError>
        /// <dpError name="Common.Connection"></dpError>
        /// <dpError name="Common.Timeout"></dpError>
        public static void Delete (int id) {
            try {
				RcEntryInvtAdjDLO.Instance.DeleteKeys(new KeyInfoBase[]  {new KeyInfo<int>(id)}, ConnectionManager.Instance.GlobalOperation);
            } catch (DatabaseException dbException) {
                if (SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                } else {
                    DomainExceptionHandler.HandleException(dbException);
                }
            } // try            
        } // Delete based on 1 parameter(s) Int32

        /// <summary>
        /// Loads an instance of RcEntryInvtAdj based on the following 1 key field(s):
        /// RCAdjId.
        /// </summary>
        /// <param name="id">Primary Key</param>
        /// <returns>Whether or not the object was loaded from the database.
        /// <term>True</term>
        /// the object exists
        /// <term>False</term>
        /// the object does not exist 
        /// 
        /// </returns>
        /// <dpError name="Common.DatabaseLocked"></dpError>
        /// <dpError name="Common.Connection"></dpError>
        /// <dpError name="Common.Timeout"></dpError>
        public bool Load(int id) {
			// Load(int) returns false for a missing row, while LoadExists throws for one.
			bool result = TryLoad(new KeyInfo<int>(id));
			if (result) {
				PostPropertySet("", null);
			}
			return result;
        } // Load based on 1 parameter(s) Int32
        
        /// <summary>
        /// Throws an exception if the object isn't found
        /// </summary>
        public void LoadExists(int id) {
            base.Load(new KeyInfo<int>(id));
            PostPropertySet("", null);
        } // LoadExists for 1 parameter(s) Int32

        /// <summary>
        /// Tests the existence of an instance of RcEntryInvtAdj based on the following 1 key field(s):
        /// RCAdjId.
        /// </summary>
        /// <param name="id">Primary Key</param>
        /// <returns>Whether or not the object exists in the database.
        /// <term>True</term>
        /// the object exists
        /// <term>False</term>
        /// the object does not exist 
        /// 
        /// </returns>
        /// <dpError name="Common.DatabaseLocked"></dpError>
        /// <dpError name="Common.Connection"></dpError>
        /// <dpError name="Common.Timeout"></dpError>
        public static bool DoesExist(int id) {
            bool exists = false;
            try {
                exists = DoesEntityExist (new KeyInfo<int>(id), RcEntryInvtAdjDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            } catch (DatabaseException dbException) {
                if (SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                } else {
                    DomainExceptionHandler.HandleException(dbException);
                }
            } // try            
            return exists;
        } // DoesExist based on 1 parameter(s) Int32
        
		/// <summary>
		/// Deletes the instances of RcEntryInvtAdj that match the given filter
		/// </summary>
		/// <param name="filter">The filter selecting the entities to delete</param>
		/// <dpError name="Common.DatabaseLocked"></dpError>
		/// <dpError name="Common.Connection"></dpError>
		/// <dpError name="Common.Timeout"></dpError>
		public static void Delete(EntityFilter filter) {
			try {
				RcEntryInvtAdjDLO.Instance.Delete (filter, ConnectionManager.Instance.GlobalOperation);
			} catch (DatabaseException dbException) {
				if (SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				} else {
					DomainExceptionHandler.HandleException(dbException);
				}
			} // try            
		}

        /// <summary>
        /// Adds an event handler that hooks up to all instances of this type when
        /// they get saved.
        /// </summary>
        public static event SavedEventHandler RcEntryInvtAdjSaved {
            add {
                AddStaticSavedEventHandler (value, typeof(RcEntryInvtAdj));
            } // add
            remove {
                RemoveStaticSavedEventHandler (value, typeof(RcEntryInvtAdj));
            } // remove
        } // RcEntryInvtAdjSaved

        /// <summary>
        /// Adds an event handler that hooks up to all instances of this type when
        /// they get deleted.
        /// </summary>
        public static event DeletedEventHandler RcEntryInvtAdjDeleted {
            add {
                AddStaticDeletedEventHandler (value, typeof(RcEntryInvtAdj));
            } // add
            remove {
                RemoveStaticDeletedEventHandler (value, typeof(RcEntryInvtAdj));
            } // remove
        } // RcEntryInvtAdjDeleted

        #endregion
    
        /// <summary>
        /// Deletes the account lines of this entry and their related project lines,
        /// if the entry exists in the database.
        /// </summary>
        public override void DeleteRcEntry () {

            Collections.RcEntryInvtAdjLineList childAccounts;

            // An entry with no row in the database has nothing to delete.
            if (!DoesExist(this.ID)) { return; }

            // First load collection of children
            childAccounts = new Collections.RcEntryInvtAdjLineList();
            childAccounts.Load(new RcEntryInvtAdjAccountByIDFilter(this.ID));

            // Next load all related Projects and delete them
            foreach (RcEntryInvtAdjLine childAccount in childAccounts) {
                // Project lines are deleted before their adjustment lines, because each one is
                // keyed by the line's RCAdjId and LineNum.
                RcEntryInvtAdjProject.Delete(new RcEntryInvtAdjProjectByIDFilter(childAccount.RCAdjId, childAccount.LineNum));
            } // foreach

            // Delete child accounts (this must be done before deleteing the header because of the database FK rule)
            childAccounts.MarkAsDeleted();
            // The line deletions are saved here. The header itself is not deleted by this method.
            childAccounts.Save();
        } // DeleteRcEntry

        /// <summary>
        /// Renumbers the account lines and their project lines, then saves the entry.
        /// </summary>
        public override void SaveRcEntry() {
            // Account lines are numbered 1, 2, 3 in list order, and each line's project lines
            // restart at 1. For example, two lines with 2 and 1 project lines become LineNum 1
            // with LineNumAc 1 and 2, then LineNum 2 with LineNumAc 1. Numbering is short, so it
            // wraps after 32767.
            short lineCount = 0;

            for(int i=0; i < AdjAccountLines.Count; i++) {
                RcEntryInvtAdjLine rcEntryLine = AdjAccountLines[i];

                // Update the line by Adding +1
                rcEntryLine.LineNum = lineCount = (short) (lineCount + 1);

                short lineCountAP = 0;
                for(int j=0; j < rcEntryLine.AdjProjectLines.Count; j++) {
                    RcEntryInvtAdjProject project = rcEntryLine.AdjProjectLines[j];

                    // Update the line by Adding +1
                    project.LineNumAc = lineCountAP = (short) (lineCountAP + 1);
                }
            }

            // Save the record.
            this.Save();
        }
    } // class RcEntryInvtAdj 

} // namespace Sage.Simply.Domain.Entities
