/*
 * Wraps a project record held in a ProjectDHO, exposing its fields as change-tracked properties
 * and owning a lazily built list of budget-amount children. Every setter skips equal values and
 * otherwise calls PrePropertySet, writes into MyDHO, then calls PostPropertySet in a finally
 * block. OnPropertyChanged copies Start and End into two date helper fields kept outside MyDHO, so
 * copying, cloning and equality handle those fields separately. Save, accept, reject,
 * mark-deleted, validate, reset and child copying forward to the child list only when MyDHO
 * reports it loaded, while delete always removes child rows in the database before the project
 * row. Merge reconciles in-memory values with a copy read from the database one field at a time,
 * and the static helpers call ProjectDLO on the global operation, rethrowing database errors only
 * inside a transaction.
 */
namespace Sage.Simply.Domain.Entities {
    using System;
    using System.Text;
    using System.Data.SqlClient;

    using Sage.Simply.Domain.Entities.Support;
    using Sage.Simply.Domain.Entities.Collections;

    using Sage.Simply.DataAccess;

    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.Common;

    using global::Simply.Domain.Utility;

    /// <summary>
    /// Handles the business logic for a Project type.
    /// </summary>
    public class Project : Ledger {

		#region Length Declarations

        // Field length constants
          
        public const int LENGTH_NAME = 52;
        /// <summary>
        /// Limit read by the ValidateStringLength attribute on NameF; LENGTH_NAME above plays the
        /// same role for the Name override.
        /// </summary>
        public const int LENGTH_NAME_F = 52;

        #endregion

        #region Fields

        /// <summary>
        /// Date helpers mirrored from Start and End by OnPropertyChanged. They are not stored in
        /// MyDHO, which is why CopyNonDHOFieldsTo clones them and Equals compares them on top of
        /// the base comparison. Both start from the same base-date bounds.
        /// </summary>
        private SimplyDate          m_startDate = new SimplyDate(SimplyBaseDate.BDATE, SimplyBaseDate.EDATE);
        private SimplyDate          m_endDate = new SimplyDate(SimplyBaseDate.BDATE, SimplyBaseDate.EDATE);


        #endregion

        #region Declarations

        /// <summary>
        /// Cached child wrapper list, created on the first read of ProjectBudgetAmts.
        /// DetachFromWrappers sets it back to null whenever a data object is attached or detached,
        /// so the next read rebuilds it over the current MyDHO.
        /// </summary>
        private ProjectBudgetAmtList m_projectBudgetAmts;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs an empty Project wrapper.
        /// </summary>
        public Project() {
            // Every constructor repeats this assignment, so a constructor added later should set
            // MergeRule the same way.
            MergeRule = TableMergeRule.IncrementVersion;
        }

        /// <summary>
        /// Constructs an empty Project wrapper with the specified parent
        /// reference and parent property name.
        /// </summary>
        /// <param name="parent"> An object that contains the tracking of changes </param>
        /// <param name="parentPropertyName"> The name of this object in the parent </param>
        public Project( ITracksChanges parent, string parentPropertyName ) : base( parent, parentPropertyName ) {
            MergeRule = TableMergeRule.IncrementVersion;
        }



        /// <summary>
        /// Constructs Project wrapper a Project data object.
        /// </summary>
        /// <param name="parent"> An object that contains the tracking of changes </param>
        /// <param name="parentPropertyName"> The name of this object in the parent </param>
        public Project( ITracksChanges parent, string parentPropertyName, ProjectDHO dho ) : base( parent, parentPropertyName ) {
            // Wraps an existing data object instead of the empty one, so MyDHO and every property
            // read from it afterwards.
            SetDHO( dho );
            MergeRule = TableMergeRule.IncrementVersion;
        }

        /// <summary>
        /// Constructs a Project wrapper initialized with the specified data.
        /// <param name="id"> The Project identifier </param>
        /// </summary>
        public Project( int id ) {
            // Only the ID is set; the other fields keep their defaults until Load() reads the row
            // keyed by this ID.
            MyDHO.ID = id;
            MergeRule = TableMergeRule.IncrementVersion;
        }

        #endregion

        #region Data Object Helper properties

        /// <summary>
        /// Typed view of the base DHO; the cast throws InvalidCastException if a data object of
        /// another type has been attached.
        /// </summary>
        protected new ProjectDHO MyDHO {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (ProjectDHO) DHO; }
        }

        /// <summary>
        /// Hides the base Key with the integer key taken from MyDHO, for callers that need the
        /// typed value.
        /// </summary>
        public new KeyInfo<int> Key {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (KeyInfo<int>) MyDHO.Key; }
        }

        #endregion

        /// <summary>
        /// Tells the base class this entity has children; the budget-amount list is the only child
        /// collection this class manages.
        /// </summary>
        protected override bool HasAChild { get { return true; } }

        #region Domain Object properties

        /// <summary>
        /// Supplies ProjectDLO to the base class; the PID and static helpers below call the same
        /// singleton directly.
        /// </summary>
        protected override EntityDLO DLO {
	        get { return ProjectDLO.Instance; }
	    }

        protected override ListRecMgr ListRecManager {
            get { return ProjectListRecMgr.Instance; }
        }

        /// <summary>
        /// The override exists only to attach the length limit; storage and change tracking stay in
        /// the base Name property.
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_NAME)]
        public override string Name {
	        get { return base.Name; }
	        set {
                base.Name = value;
	        }
	    }

        [ValidateStringLength(MaxLength = LENGTH_NAME_F)]
        public virtual string NameF {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.NameF; }

            // Assigning an equal value does nothing. Otherwise PrePropertySet sees the old and new
            // values before the write, and PostPropertySet sits in finally so it runs even if the
            // write throws. The setters below all follow this pattern.
            set {
                if (this.NameF != value) {
                    PrePropertySet("NameF", this.NameF, value);
                    try {
                        MyDHO.NameF = value;
                    }
                    finally {
                        PostPropertySet("NameF", value);
                    }
                }
            }
        }

        public virtual DateTime? Start {            
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Start; }
            // Nullable comparison: null to null is equal and skipped, while null to a date counts
            // as a change. When OnPropertyChanged is called with "Start", it copies this value
            // into m_startDate.
            set {
                if (Start != value) {
                    PrePropertySet("Start", Start, value);                    
                    try {
                        MyDHO.Start = value;
                    }
                    finally {

                        PostPropertySet("Start", value);
                    }                    
                }
            }
        }

        /// <summary>
        /// The getter builds a new Money from the raw amount on every read. The setter compares
        /// with the != operator of Money and stores only value.Amount, so the new value given to
        /// the tracking calls is the raw amount.
        /// </summary>
        public virtual Money StartRevBal {
            get {
                return new Money(MyDHO.StartRevBal);
            }
            set {
                if (StartRevBal != value) {
                    PrePropertySet ("StartRevBal", StartRevBal, value.Amount);
                    try {
                        MyDHO.StartRevBal = value.Amount;
                    }
                    finally {
                        PostPropertySet("StartRevBal", value.Amount);
                    }                    
                }
            }
        }

        /// <summary>
        /// Same shape as StartRevBal: a new Money on each read, and only the Amount stored and
        /// passed as the new value.
        /// </summary>
        public virtual Money StartExpBal {
            get {
                return new Money(MyDHO.StartExpBal);
            }
            set {
                if (StartExpBal != value) {
                    PrePropertySet("StartExpBal", StartExpBal, value.Amount);
                    try {
                        MyDHO.StartExpBal = value.Amount;
                    }
                    finally {
                        PostPropertySet("StartExpBal", value.Amount);
                    }                    
                }
            }
        }

        /// <summary>
        /// Budget figures are plain doubles compared with exact equality, so any difference,
        /// however small, counts as a change and is tracked.
        /// </summary>
        public virtual double RevenueBudget {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.RevenueBudget; }

            set {
                if (RevenueBudget != value) {
                    PrePropertySet("RevenueBudget", RevenueBudget, value);
                    try {
                        MyDHO.RevenueBudget = value;
                    }
                    finally {
                        PostPropertySet("RevenueBudget", value);
                    }
                }
            }
        }

        public virtual double ExpenseBudget {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ExpenseBudget; }

            set {
                if (ExpenseBudget != value) {
                    PrePropertySet("ExpenseBudget", ExpenseBudget, value);
                    try {
                        MyDHO.ExpenseBudget = value;
                    }
                    finally {
                        PostPropertySet("ExpenseBudget", value);
                    }
                }
            }
        }

        /// <summary>
        /// Stored and tracked like the budget figures; no rounding happens before the equality
        /// check.
        /// </summary>
        public virtual double StartRevenueBalanceLY {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.StartRevenueBalanceLY; }

            set {
                if (StartRevenueBalanceLY != value) {
                    PrePropertySet("StartRevenueBalanceLY", StartRevenueBalanceLY, value);
                    try {
                        MyDHO.StartRevenueBalanceLY = value;
                    }
                    finally {
                        PostPropertySet("StartRevenueBalanceLY", value);
                    }
                }
            }
        }

        public virtual double StartExpenseBalanceLY {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.StartExpenseBalanceLY; }

            set {
                if (StartExpenseBalanceLY != value) {
                    PrePropertySet("StartExpenseBalanceLY", StartExpenseBalanceLY, value);
                    try {
                        MyDHO.StartExpenseBalanceLY = value;
                    }
                    finally {
                        PostPropertySet("StartExpenseBalanceLY", value);
                    }
                }
            }
        }

        /// <summary>
        /// Flag stored directly in MyDHO; Merge reconciles it like any other field.
        /// </summary>
        public virtual bool Budget {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Budget; }

            set {
                if (Budget != value) {
                    PrePropertySet("Budget", Budget, value);
                    try {
                        MyDHO.Budget = value;
                    }
                    finally {
                        PostPropertySet("Budget", value);
                    }
                }
            }
        }

        public virtual int CompId {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.CompId; }

            set {
                if (CompId != value) {
                    PrePropertySet("CompId", CompId, value);
                    try {
                        MyDHO.CompId = value;
                    }
                    finally {
                        PostPropertySet("CompId", value);
                    }
                }
            }
        }

        /// <summary>
        /// OnPropertyChanged mirrors End into m_endDate the same way Start is mirrored into
        /// m_startDate.
        /// </summary>
        public virtual DateTime? End {            
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.End; }
            set {
                if (End != value) {
                    PrePropertySet("End", End, value);                    
                    try {
                        MyDHO.End = value;
                    }
                    finally {
                        PostPropertySet("End", value);
                    }                    
                }
            }
        }

        /// <summary>
        /// Short status code; GetStatusString turns 0 through 3 into display text and gives an
        /// empty string for other values.
        /// </summary>
        public virtual short Status {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Status; }

            set {
                if (this.Status != value) {
                    PrePropertySet("Status", this.Status, value);
                    try {
                        MyDHO.Status = value;
                    }
                    finally {
                        PostPropertySet("Status", value);
                    }
                }
            }
        }

        public virtual int CustomerId {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.CustomerId; }

            set {
                if (CustomerId != value) {
                    PrePropertySet("CustomerId", CustomerId, value);
                    try {
                        MyDHO.CustomerId = value;
                    }
                    finally {
                        PostPropertySet("CustomerId", value);
                    }
                }
            }
        }

        #region Child Properties

        /// <summary>
        /// Built on first access over MyDHO's child collection, with parent info set so exceptions
        /// can name this project. A project added in memory never triggers a load. An existing one
        /// loads all children only when that collection reports no data loaded. Later reads return
        /// the cached list until DetachFromWrappers clears it.
        /// </summary>
        public virtual ProjectBudgetAmtList ProjectBudgetAmts {
            get {
                if (m_projectBudgetAmts == null) {
                    // Load wrappers from data access layer
                    m_projectBudgetAmts = new ProjectBudgetAmtList( MyDHO.ProjectBudgetAmts );
                    // Identify for exception information
                    m_projectBudgetAmts.SetParentInfo(this, "ProjectBudgetAmts");

                    // Auto-load if not new and not loaded
                    if (!IsAdded && !MyDHO.ProjectBudgetAmts.HasAnyDataBeenLoaded)
                        m_projectBudgetAmts.LoadAll();
                }
                return m_projectBudgetAmts;
            }
        }

        /// <summary>
        /// Both accessors return the helper objects themselves, so callers see the updates
        /// OnPropertyChanged makes later.
        /// </summary>
        public SimplyDate StartSimplyDate { get { return m_startDate; } }

        public SimplyDate EndSimplyDate { get { return m_endDate; } }
        #endregion
                
        #endregion

        #region Data Access

        /// <summary>
        /// The PID calls pass only the global operation to ProjectDLO; no field of this instance
        /// takes part.
        /// </summary>
        public override int LockNextPID()
        {
            return ProjectDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return ProjectDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Asks ProjectDLO with only the global operation; no key or value from this instance is
        /// passed.
        /// </summary>
        public override bool IsStatusChanged()
        {
            return ProjectDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Factory for a blank project, created without parent information.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new Project();
        }

        /// <summary>
        /// Gives the base class a ProjectDHO, which is the type MyDHO casts back to.
        /// </summary>
        protected override EntityDHO CreateDHO() {
            return new ProjectDHO();
        }

        /// <summary>
        /// Reuses Load(int) with the ID already held in MyDHO, so a project built with Project(int)
        /// can be loaded without repeating the ID. The false result comes from TryLoad.
        /// </summary>
        public override bool Load() {
            bool retVal = Load(MyDHO.ID);
            if (retVal)
                PostPropertySet( "", null);
            return retVal;
        }

        /// <summary>
        /// Wraps the integer ID in a key and hands it to the base loader that brings in children as
        /// well.
        /// </summary>
        public bool LoadWithChildren(int id) {
            return base.LoadWithChildren(new KeyInfo<int>(id));
        }

        /// <summary>
        /// Base changes are rolled back first. The guard skips the child list for a project whose
        /// children were never loaded, instead of building it just to reject it.
        /// </summary>
        public override void RejectChanges() {
            base.RejectChanges();

            // Reject changes in the child if data has been loaded
            if (MyDHO.HasProjectBudgetAmtsBeenLoaded) {
                ProjectBudgetAmts.RejectChanges();
            }
        }

        /// <summary>
        /// Saves the Project wrapper using the indicated merge rule
        /// within the given database operation context, then saves
        /// the child data if it has been loaded.
        /// </summary>
        protected override void SaveInternal(TableMergeRule mergeRule, DbOperationContext dbOperation) {
            // The project row is written before its children, and both use the same dbOperation,
            // so the child save runs in the same database context after its parent row.
            base.SaveInternal(mergeRule, dbOperation);

            // Save the child if loaded.
            if (MyDHO.HasProjectBudgetAmtsBeenLoaded) {
                ProjectBudgetAmts.SaveForParent(dbOperation);
            }
        }

        /// <summary>
        /// Allow object's status flags to change from indicating the object
        /// has been added, deleted, or changed into indicating the object 
        /// is unchanged.
        /// </summary>
        public override void AcceptChanges() {
            // Order: PrepareToAcceptChanges, then loaded children accept, then the base clears
            // this object's own flags, so the parent is marked unchanged only after its children.
            PrepareToAcceptChanges();
            // Allow dependent wrapper objects to AcceptChanges
            if (MyDHO.HasProjectBudgetAmtsBeenLoaded) {
                ProjectBudgetAmts.AcceptChanges();
            }

            base.AcceptChanges();
        }

        /// <summary>
        /// Deletes the Project and child's data from database and
        /// deletes it in memory, within the given database operation context.
        /// </summary>
        protected override void DeleteInternal(DbOperationContext dbOperation) {
            // Delete the child stuff
            ProjectBudgetAmtDLO.Instance.DeleteForParent(MyDHO, dbOperation);

            // Child rows were already deleted through ProjectBudgetAmtDLO from MyDHO before this
            // base call, whether or not the child list had been loaded in memory.
            base.DeleteInternal(dbOperation);
        }

        /// <summary>
        /// Marks Project wrapper as deleted in memory but does
        /// not delete from database. To delete the database row,
        /// call Save() after MarkAsDeleted().
        /// </summary>
        public override void MarkAsDeleted() {
            // Mark child as deleted first
            if (MyDHO.HasProjectBudgetAmtsBeenLoaded) {
                // Children are marked before the project itself; children that were never loaded
                // are not marked here.
                ProjectBudgetAmts.MarkAsDeleted();
            }

            base.MarkAsDeleted();
        }

        public override bool LoadChildren() {
            // Reading ProjectBudgetAmts builds the list and may load it. Each child then loads its
            // own children, and the first false result returns at once without visiting the rest.
            // An empty list returns true.
            foreach (ProjectBudgetAmt child in ProjectBudgetAmts) {
                // Stop loading on first failure
                if (child.LoadChildren() == false) return false;
            }
            return true;
        }

        /// <summary>
        /// Validate the data on this Project wrapper and its dependent
        /// child wrappers and reports any problems in the ValidationProblemList
        /// </summary>
        /// <param name="problemList">Problems are added to list.</param>
        /// <returns>True = passes validation, False = failures found.</returns>
        public override bool Validate(ValidationProblemList problemList) {
            // The message is built only when debug logging and the framework category are both
            // enabled.
            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Framework))
                Log.Debug(LogCategory.Framework, "Validating entire Project");

            // Validate the child wrappers
            if (MyDHO.HasProjectBudgetAmtsBeenLoaded) {
                // Child problems are added to problemList; the value returned is the one from
                // base.Validate.
                ProjectBudgetAmts.Validate(problemList);
            }

            // Validate fields of this wrapper
            return base.Validate(problemList);
        }
        #endregion

        #region Local Support Methods

        /// <summary>
        /// Keeps the date helpers in step with the Start and End properties.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName) {
            // A helper set to null is recreated before use. Example: setting Start to a date calls
            // this with "Start", and m_startDate.Date receives that same date. Names other than
            // Start and End go straight to the base handler.
            if (propertyName == "Start") {
                if (m_startDate == null) {
                    m_startDate = new SimplyDate();
                }
                StartSimplyDate.Date = Start;
            }
            else if (propertyName == "End") {
                if (m_endDate == null) {
                    m_endDate = new SimplyDate();
                }
                EndSimplyDate.Date = End;
            }
            // The base handler is called for every property name, after the helpers are updated.
            base.OnPropertyChanged(propertyName);
        }

        public override void CopyNonDHOFieldsTo(object target) {
            // The cast throws for a target of another type. A null target passes the cast and is
            // rejected with the ArgumentException below.
            Project prj = (Project) target;

            if (prj == null) {
                throw new ArgumentException("Parameter Target is null", "target");
            }

            // Base non-DHO fields are copied before the date helpers.
            base.CopyNonDHOFieldsTo(target);

            if (m_startDate != null) {
                // Each helper is cloned rather than shared with the target. A null helper here
                // leaves the target's own helper unchanged.
                prj.m_startDate = (SimplyDate) m_startDate.Clone();
            }
            if (m_endDate != null) {
                prj.m_endDate = (SimplyDate) m_endDate.Clone();
            }
        }

        /// <summary>
        /// Two projects are equal only if the base comparison passes and both date helpers match.
        /// </summary>
        public override bool Equals(object obj) {
            if (!base.Equals(obj)) {
                return false;
            }

            Project prj = (Project) obj;
            if (!m_startDate.Equals(prj.m_startDate) || !m_endDate.Equals(prj.m_endDate)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The hash uses only the base, so projects that are equal here, which already requires
        /// base equality, still get matching hashes.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Removes Project's references to wrapper objects.  This is needed
        /// to make it release memory so the garbage collector
        /// can reclaim it.
        /// </summary>
        private void DetachFromWrappers() {
            // Clear the child's wrapper reference
            m_projectBudgetAmts = null;
        }

        /// <summary>
        /// Connects Project with a Project data object
        /// from database.
        /// </summary>
        protected override void AttachToDataSource(EntityDHO dho) {
            // Clear my wrapper references to wrappers, so they will be loaded on demand
            DetachFromWrappers();

            // Clearing the cached list first makes ProjectBudgetAmts rebuild over the new data
            // object's children on its next read.
            base.AttachToDataSource(dho);
        }

        protected override void DetachFromDataSource() {
            // The cached list is dropped before the base detaches, so no wrapper keeps pointing at
            // the old data.
            DetachFromWrappers();
            base.DetachFromDataSource();
        }

        /// <summary>
        /// Resets the Project wrapper as if it were newly added,
        /// clearing its identifier and name.
        /// </summary>
        protected override void ResetAsAddedInternal() {
            // The zero ID and empty Name are written straight into MyDHO, so the property setters
            // and their tracking calls are bypassed.
            base.ResetAsAddedInternal();
            MyDHO.ID = 0;            
            MyDHO.Name = string.Empty;

            // Loaded children are reset too; DHO is checked for null before MyDHO's loaded flag is
            // read.
            if (DHO != null && MyDHO.HasProjectBudgetAmtsBeenLoaded) {
                ProjectBudgetAmts.ResetAsAdded();
            }
        }

        protected override void CopyNonDHOFieldsInChildrenTo(object target) {
            // The as cast turns a target of another type into null, so it is rejected with the
            // same ArgumentException as a null target.
            Project prj = target as Project;

            if (prj == null) {
                throw new ArgumentException("Parameter Target is null", "target"); 
            }

            base.CopyNonDHOFieldsInChildrenTo(target);

            // Have to copy any child wrappers that were loaded
            if (DHO != null && MyDHO.HasProjectBudgetAmtsBeenLoaded) {
                // Children are paired by position: item i here copies to item i of the target's
                // list. Both lists must therefore be in the same order, and the target needs at
                // least as many items. Reading the target's list may build and load it.
                for (int i = 0; i < ProjectBudgetAmts.Count; i++) {
                    ProjectBudgetAmts[i].CopyNonDHOFieldsTo(prj.ProjectBudgetAmts[i]);
                }
            }
        }
        #endregion

        #region Merging Support

        /// <summary>
        /// Merges the given Project with this Project wrapper.
        /// If fromDisk is a different type than Project,
        /// a MergePropertyException will result. A field changed both in memory
        /// and on disk to different values also results in a MergePropertyException;
        /// otherwise the disk value is taken.
        /// </summary>
        /// <param name="fromDisk">Data object from database.</param>
        /// <param name="throwIfMergeRequired">Indicates if merge conflicts should throw exceptions</param>
        public override void Merge( object fromDisk, bool throwIfMergeRequired ) {
            Project dhoDisk = fromDisk as Project;
            
            // Make sure its the right type
            if ( dhoDisk == null ) {
                // A fromDisk that is null or not a Project is rejected before any field is
                // changed.
                throw new MergePropertyException( "Project", "none", this, null);
            }

            object originalFieldValue;
            bool originalFieldValueExists;

            #region Merge fields

            // Each field uses the same rule. The original is the value recorded by
            // GetOriginalFieldValue, or the current value when none was recorded. If disk equals
            // the original, nothing happens. If an original exists and current differs from disk,
            // MergePropertyException is thrown; otherwise the disk value is assigned. Example:
            // none recorded, current 5, disk 9 takes 9; original 5, current 7, disk 9 throws;
            // original 5, current 9, disk 9 assigns 9.
            originalFieldValueExists = GetOriginalFieldValue("ID", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = ID;
            if (!object.Equals(originalFieldValue, dhoDisk.ID)) {                
                // If field has been changed, throw exception since this field is a key
                if (originalFieldValueExists && !object.Equals(ID, dhoDisk.ID)) {                    
                    // The ID follows the same rule as every other field, with the disk value taken
                    // in the else branch.
                    throw new MergePropertyException("Project", "ID", ID, dhoDisk.ID);
                }
                else {
                    // Not changed in memory so take disk value
                    ID = dhoDisk.ID;
                }
            }            

            originalFieldValueExists = GetOriginalFieldValue("Name", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = Name;
            if (!object.Equals(originalFieldValue, dhoDisk.Name)) {
                if (originalFieldValueExists && !object.Equals(Name, dhoDisk.Name)) {
                    throw new MergePropertyException("Project", "Name", Name, dhoDisk.Name);
                }
                // Disk values are assigned through the property setters, so each one goes through
                // PrePropertySet and PostPropertySet like any other edit.
                Name = dhoDisk.Name;
            }

            originalFieldValueExists = GetOriginalFieldValue("Start", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = Start;
            if (!object.Equals(originalFieldValue, dhoDisk.Start)) {
                if (originalFieldValueExists && !object.Equals(Start, dhoDisk.Start)) {
                    throw new MergePropertyException("Project", "Start", Start, dhoDisk.Start);
                }
                Start = dhoDisk.Start;
            }

            originalFieldValueExists = GetOriginalFieldValue("StartRevBal", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = StartRevBal;
            if (!object.Equals(originalFieldValue, dhoDisk.StartRevBal)) {
                if (originalFieldValueExists && !object.Equals(StartRevBal, dhoDisk.StartRevBal)) {
                    throw new MergePropertyException("Project", "StartRevBal", StartRevBal, dhoDisk.StartRevBal);
                }
                StartRevBal = dhoDisk.StartRevBal;
            }

            originalFieldValueExists = GetOriginalFieldValue("StartExpBal", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = StartExpBal;
            if (!object.Equals(originalFieldValue, dhoDisk.StartExpBal)) {
                if (originalFieldValueExists && !object.Equals(StartExpBal, dhoDisk.StartExpBal)) {
                    throw new MergePropertyException("Project", "StartExpBal", StartExpBal, dhoDisk.StartExpBal);
                }
                StartExpBal = dhoDisk.StartExpBal;
            }

            originalFieldValueExists = GetOriginalFieldValue("RevenueBudget", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = RevenueBudget;
            if (!object.Equals(originalFieldValue, dhoDisk.RevenueBudget)) {
                if (originalFieldValueExists && !object.Equals(RevenueBudget, dhoDisk.RevenueBudget)) {
                    throw new MergePropertyException("Project", "RevenueBudget", RevenueBudget, dhoDisk.RevenueBudget);
                }
                RevenueBudget = dhoDisk.RevenueBudget;
            }

            originalFieldValueExists = GetOriginalFieldValue("ExpenseBudget", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = ExpenseBudget;
            if (!object.Equals(originalFieldValue, dhoDisk.ExpenseBudget)) {
                if (originalFieldValueExists && !object.Equals(ExpenseBudget, dhoDisk.ExpenseBudget)) {
                    throw new MergePropertyException("Project", "ExpenseBudget", ExpenseBudget, dhoDisk.ExpenseBudget);
                }
                ExpenseBudget = dhoDisk.ExpenseBudget;
            }

            originalFieldValueExists = GetOriginalFieldValue("StartRevenueBalanceLY", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = StartRevenueBalanceLY;
            if (!object.Equals(originalFieldValue, dhoDisk.StartRevenueBalanceLY)) {
                if (originalFieldValueExists && !object.Equals(StartRevenueBalanceLY, dhoDisk.StartRevenueBalanceLY)) {
                    throw new MergePropertyException("Project", "StartRevenueBalanceLY", StartRevenueBalanceLY, dhoDisk.StartRevenueBalanceLY);
                }
                StartRevenueBalanceLY = dhoDisk.StartRevenueBalanceLY;
            }

            originalFieldValueExists = GetOriginalFieldValue("StartExpenseBalanceLY", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = StartExpenseBalanceLY;
            if (!object.Equals(originalFieldValue, dhoDisk.StartExpenseBalanceLY)) {
                if (originalFieldValueExists && !object.Equals(StartExpenseBalanceLY, dhoDisk.StartExpenseBalanceLY)) {
                    throw new MergePropertyException("Project", "StartExpenseBalanceLY", StartExpenseBalanceLY, dhoDisk.StartExpenseBalanceLY);
                }
                StartExpenseBalanceLY = dhoDisk.StartExpenseBalanceLY;
            }

            originalFieldValueExists = GetOriginalFieldValue("Budget", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = Budget;
            if (!object.Equals(originalFieldValue, dhoDisk.Budget)) {
                if (originalFieldValueExists && !object.Equals(Budget, dhoDisk.Budget)) {
                    throw new MergePropertyException("Project", "Budget", Budget, dhoDisk.Budget);
                }
                Budget = dhoDisk.Budget;
            }

            // Inactive is not declared in this class, yet it is merged here along with this
            // class's own fields.
            originalFieldValueExists = GetOriginalFieldValue("Inactive", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = Inactive;
            if (!object.Equals(originalFieldValue, dhoDisk.Inactive)) {
                if (originalFieldValueExists && !object.Equals(Inactive, dhoDisk.Inactive)) {
                    throw new MergePropertyException("Project", "Inactive", Inactive, dhoDisk.Inactive);
                }
                Inactive = dhoDisk.Inactive;
            }

            originalFieldValueExists = GetOriginalFieldValue("CompId", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = CompId;
            if (!object.Equals(originalFieldValue, dhoDisk.CompId)) {
                if (originalFieldValueExists && !object.Equals(CompId, dhoDisk.CompId)) {
                    throw new MergePropertyException("Project", "CompId", CompId, dhoDisk.CompId);
                }
                CompId = dhoDisk.CompId;
            }

            originalFieldValueExists = GetOriginalFieldValue("End", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = End;
            if (!object.Equals(originalFieldValue, dhoDisk.End)) {
                if (originalFieldValueExists && !object.Equals(End, dhoDisk.End)) {
                    throw new MergePropertyException("Project", "End", End, dhoDisk.End);
                }
                End = dhoDisk.End;
            }

            originalFieldValueExists = GetOriginalFieldValue("Status", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = this.Status;
            if (!object.Equals(originalFieldValue, dhoDisk.Status)) {
                if (originalFieldValueExists && !object.Equals(this.Status, dhoDisk.Status)) {
                    throw new MergePropertyException("Project", "Status", this.Status, dhoDisk.Status);
                }
                this.Status = dhoDisk.Status;
            }

            originalFieldValueExists = GetOriginalFieldValue("NameF", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = NameF;
            if (!object.Equals(originalFieldValue, dhoDisk.NameF)) {
                if (originalFieldValueExists && !object.Equals(NameF, dhoDisk.NameF)) {
                    throw new MergePropertyException("Project", "NameF", NameF, dhoDisk.NameF);
                }
                NameF = dhoDisk.NameF;
            }
            originalFieldValueExists = GetOriginalFieldValue("CustomerId", out originalFieldValue);
            if (!originalFieldValueExists)
                originalFieldValue = CustomerId;
            if (!object.Equals(originalFieldValue, dhoDisk.CustomerId)) {
                if (originalFieldValueExists && !object.Equals(CustomerId, dhoDisk.CustomerId)) {
                    throw new MergePropertyException("Project", "CustomerId", CustomerId, dhoDisk.CustomerId);
                }
                CustomerId = dhoDisk.CustomerId;
            }
            #endregion       

            // Remaining merge work goes to PerformSpecialMerging together with
            // throwIfMergeRequired; the field checks above do not read that flag.
            PerformSpecialMerging( fromDisk, throwIfMergeRequired );
        }
        #endregion
        
        #region Duplication

        /// <summary>
        /// Creates a new instance, detached from the database, and
        /// pre-populates the new instance based on the 
        /// current instance.
        /// </summary>
        protected override Entity NewBasedOnCurrent() {
            // The new instance takes its values from loading this object's key, not from this
            // object's in-memory fields.
            Project newInst = new Project();
            newInst.LoadByKey(this.DHO.Key);
            return newInst;
        }
        
        
        #endregion


        #region DB Support

        /// <summary>
        /// Calls the base key loader directly, without the PostPropertySet call that the public
        /// loaders make.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo) {
            base.Load( keyInfo );
        }

        #region Static Methods

        /// <summary>
        /// Maps 0 through 3 to localized text from the Ledger string section; for example, 2
        /// returns the PRJ_STATUS_CANCEL text. Any other value returns an empty string.
        /// </summary>
        public static string GetStatusString(short status) {
            switch (status) {
                case 0:
                    return SimplyLanguage.Instance.GetString("Ledger", "PRJ_STATUS_PENDING");
                case 1:
                    return SimplyLanguage.Instance.GetString("Ledger", "PRJ_STATUS_PROGRESS");
                case 2:
                    return SimplyLanguage.Instance.GetString("Ledger", "PRJ_STATUS_CANCEL");
                case 3:
                    return SimplyLanguage.Instance.GetString("Ledger", "PRJ_STATUS_COMPLETE");
                default:
                    return "";
            }
        }

        public static int DeleteAll() 
        {
            // Inside a transaction the DatabaseException is rethrown unchanged. Outside one,
            // DomainExceptionHandler receives it and 0 is returned.
            int retVal = 0;
            try {
                retVal = ProjectDLO.Instance.DeleteAll( ConnectionManager.Instance.GlobalOperation ); 
            } 
            catch ( DatabaseException ex ) {
                if ( SimplySystem.Instance.TransactionManager.InTransaction ) throw;
                DomainExceptionHandler.HandleException( ex );
            }
            return retVal;
        }

        public static long CountAll() 
        {
            // Same error handling as DeleteAll; a handled error returns 0.
            long retVal = 0;
            try {
                retVal = ProjectDLO.Instance.CountAll( ConnectionManager.Instance.GlobalOperation ); 
            } 
            catch ( DatabaseException ex ) {
                if ( SimplySystem.Instance.TransactionManager.InTransaction ) throw;
                DomainExceptionHandler.HandleException( ex );
            }
            return retVal;
        }

        public static bool DoesAnyExist() 
        {
            // Same error handling; a handled error returns false.
            bool retVal = false;
            try {		
                retVal = ProjectDLO.Instance.DoesAnyExist( ConnectionManager.Instance.GlobalOperation );
            } 
            catch ( DatabaseException ex ) {
                if ( SimplySystem.Instance.TransactionManager.InTransaction ) throw;
                DomainExceptionHandler.HandleException( ex );
            }		
            return retVal;
        }
        #endregion

        #region ID methods
        public static void Delete( int id ) {
            try {
                // Deletes by integer key without loading an instance, so DeleteInternal and its
                // child deletion are not called from here.
                ProjectDLO.Instance.DeleteKeys( new KeyInfoBase[] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation );
            }
            catch ( DatabaseException ex ) {
                if ( SimplySystem.Instance.TransactionManager.InTransaction ) throw;
                DomainExceptionHandler.HandleException( ex );
            }
        }

        public bool Load( int id ) {
            // Unlike LoadExists, which calls base.Load, this uses TryLoad and reports the outcome
            // as a bool.
            bool retVal = TryLoad( new KeyInfo<int>(id) );
            if (retVal)
                PostPropertySet( "", null);
            return retVal;
        }

        /// <summary>
        /// Loads the entity - exceptions thrown if entity not found.
        /// </summary>  
        public void LoadExists( int id ) {
            // PostPropertySet runs unconditionally, because reaching it means the load did not
            // throw.
            base.Load( new KeyInfo<int>(id) );
            PostPropertySet( "", null);
        }

        public static bool DoesExist( int id ) {
            bool retVal = false;
            try {
                // Same error handling as the other static helpers; a handled error returns false.
                retVal = DoesEntityExist( new KeyInfo<int>(id), ProjectDLO.Instance, ConnectionManager.Instance.GlobalOperation );
            }
            catch ( DatabaseException ex ) {
                if ( SimplySystem.Instance.TransactionManager.InTransaction ) throw;
                DomainExceptionHandler.HandleException( ex );
            }
            return retVal;
        }
        #endregion
        #region Name methods
        public static void Delete( string name ) {
            try {
                // Same as Delete(int) but keyed by name, again without loading an instance.
                ProjectDLO.Instance.DeleteKeys( new KeyInfoBase[] { new KeyInfo<string>(name) }, ConnectionManager.Instance.GlobalOperation );
            }
            catch ( DatabaseException ex ) {
                if ( SimplySystem.Instance.TransactionManager.InTransaction ) throw;
                DomainExceptionHandler.HandleException( ex );
            }
        }

        public bool Load( string name ) {
            // Name-keyed counterpart of Load(int), using TryLoad and a bool result.
            bool retVal = TryLoad( new KeyInfo<string>(name) );
            if (retVal)
                PostPropertySet( "", null);
            return retVal;
        }

        /// <summary>
        /// Loads the entity - exceptions thrown if entity not found.
        /// </summary>  
        public void LoadExists( string name ) {
            // Name-keyed counterpart of LoadExists(int).
            base.Load( new KeyInfo<string>(name) );
            PostPropertySet( "", null);
        }

        public static bool DoesExist( string name ) {
            bool retVal = false;
            try {
                // Name-keyed existence check; a handled database error returns false.
                retVal = DoesEntityExist( new KeyInfo<string>(name), ProjectDLO.Instance, ConnectionManager.Instance.GlobalOperation );
            }
            catch ( DatabaseException ex ) {
                if ( SimplySystem.Instance.TransactionManager.InTransaction ) throw;
                DomainExceptionHandler.HandleException( ex );
            }
            return retVal;
        }
        #endregion
        #region Filter methods

        public static void Delete( EntityFilter filter ) {
            try {
                // Deletes every row ProjectDLO matches with the filter, without loading instances.
                ProjectDLO.Instance.Delete( filter, ConnectionManager.Instance.GlobalOperation );
            }
            catch ( DatabaseException ex ) {
                if ( SimplySystem.Instance.TransactionManager.InTransaction ) throw;
                DomainExceptionHandler.HandleException( ex );
            }
        }
        #endregion

        #region Events

        public static event SavedEventHandler ProjectSaved {
            // Handlers are registered with the base class under typeof(Project), so a subscription
            // covers saves of every Project instance rather than one object.
            add {AddStaticSavedEventHandler(value, typeof(Project));}
            remove {RemoveStaticSavedEventHandler(value, typeof(Project));}
        }

        public static event DeletedEventHandler ProjectDeleted {
            // Registered under typeof(Project) as well, so it covers deletes of every Project
            // instance.
            add {AddStaticDeletedEventHandler(value, typeof(Project));}
            remove {RemoveStaticDeletedEventHandler(value, typeof(Project));}
        }

        #endregion

        #endregion
    }
}
