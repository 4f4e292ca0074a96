using System;
using System.Diagnostics;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Represents a Journal Entry Table
	/// </summary>
  public class JournalEntryTY : JourEntryNonCash
	{

    #region Constants

    /// <summary>
    /// Maximum length of the Source property.
    /// </summary>
    public const Int32 LENGTH_SOURCE = 20;
    /// <summary>
    /// Maximum length of the Comment property.
    /// </summary>
    public const Int32 LENGTH_COMMENT = 75;
    /// <summary>
    /// Maximum length of the Comment2 property.
    /// </summary>
    public const Int32 LENGTH_COMMENT2 = 75;

    #endregion Constants

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="JournalEntryTY"/> class.
    /// </summary>
    public JournalEntryTY() : base() {MergeRule = TableMergeRule.Always;}
    /// <summary>
    /// Initializes a new instance of the <see cref="JournalEntryTY"/> class.
    /// </summary>
    /// <param name="parent">The parent.</param>
    /// <param name="parentPropertyName">Name of the parent property.</param>
    public JournalEntryTY(ITracksChanges parent, string parentPropertyName)
      : base(parent, parentPropertyName) { MergeRule = TableMergeRule.Always; }
    /// <summary>
    /// Initializes a new instance of the <see cref="JournalEntryTY"/> class.
    /// </summary>
    /// <param name="parent">The parent.</param>
    /// <param name="parentPropertyName">Name of the parent property.</param>
    /// <param name="dho">The dho.</param>
    public JournalEntryTY(ITracksChanges parent, string parentPropertyName, JournalEntryTYDHO dho) : base(parent, parentPropertyName)
    {
      // The given data holder is set before the merge rule, so this instance works on rows already
      // loaded elsewhere.
      SetDHO(dho);
      MergeRule = TableMergeRule.Always;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="JournalEntryTY"/> class.
    /// </summary>
    /// <param name="id">The id.</param>
    /// <param name="compId">The comp id.</param>
    public JournalEntryTY(Int32 id, Int32 compId) { MyDHO.ID = id; MyDHO.CompId = compId; MergeRule = TableMergeRule.Always; }

    #endregion Constructors

    #region Properties

    #region Private Members

    private Sage.Simply.Domain.Entities.Collections.JEntAcctLineTYList m_acctLinesTY;
    private Sage.Simply.Domain.Entities.Collections.JEntTaxTYList m_journalTaxesTY;

    #endregion Private Members

    #region Misc

    /// <summary>
    /// Gets my DHO.
    /// </summary>
    /// <value>My DHO.</value>
    protected new JournalEntryTYDHO MyDHO
    {
      [DebuggerStepThrough]
      get { return (JournalEntryTYDHO)DHO; }
    }

    #endregion

    #region Protected Properties

    /// <summary>
    /// Gets the key.
    /// </summary>
    /// <value>The key.</value>
    public new KeyInfo<JourEntKey> Key
    {
      [DebuggerStepThrough]
      get { return (KeyInfo<JourEntKey>)MyDHO.Key; }
    }
    /// <summary>
    /// Gets a value indicating whether this object has a child.
    /// </summary>
    /// <value><c>true</c> if this object has a child; otherwise, <c>false</c>.</value>
    protected override Boolean HasAChild
    {
      // Always true, so the base logic always treats this entity as having child tables.
      get { return true; }
    }
    /// <summary>
    /// Gets the DLO.
    /// </summary>
    /// <value>The DLO.</value>
    protected override EntityDLO DLO
    {
      get { return JournalEntryTYDLO.Instance; }
    }

    #endregion Protected Properties

    #region Public Properties

    /// <summary>
    /// Gets or sets the Reference for this Journal Entry (might be displayed as "Source"). Maximum length of this property is 20.<br />
    /// </summary>
    [ValidateStringLength(MaxLength = LENGTH_SOURCE)]
    public override String Source
    {
      get { return base.Source; }
      set { base.Source = value; }
    }

    /// <summary>
    /// Gets or sets the comment for this Journal Entry. Maximum length of this property is 75.<br />
    /// </summary>
    [ValidateStringLength(MaxLength = LENGTH_COMMENT)]
    public override String Comment
    {
      get { return base.Comment; }
      set { base.Comment = value; }
    }

    /// <summary>
    /// Gets or sets the additional comment for this Journal Entry. Maximum length of this property is 75.<br />
    /// </summary>
    [ValidateStringLength(MaxLength = LENGTH_COMMENT2)]
    public override String Comment2
    {
      get { return base.Comment2; }
      set { base.Comment2 = value; }
    }

    /// <summary>
    /// Gets the list of Journal Entry lines.<br />
    /// </summary>
    public virtual Sage.Simply.Domain.Entities.Collections.JEntAcctLineTYList AcctLinesTY
    {
      get
      {
        if (m_acctLinesTY == null)
        {
          // The wrapper is built over the collection held by the data holder, so both share the
          // same rows; DetachFromWrappers drops this wrapper when the data holder changes.
          m_acctLinesTY = new Sage.Simply.Domain.Entities.Collections.JEntAcctLineTYList(MyDHO.AcctLinesTY);
          m_acctLinesTY.SetParentInfo(this, "AcctLinesTY");
          // A new, unsaved entry has no rows on disk, so loading is skipped. An existing entry
          // loads its lines once, on first access, unless the data holder already holds loaded
          // rows.
          if (!IsAdded && !MyDHO.AcctLinesTY.HasAnyDataBeenLoaded)
            m_acctLinesTY.LoadAll();
        }
        return m_acctLinesTY;
      }
    }
    /// <summary>
    /// Gets the list of Journal Entry Taxes.<br />
    /// </summary>
    public virtual Sage.Simply.Domain.Entities.Collections.JEntTaxTYList JournalTaxesTY
    {
      get
      {
        if (m_journalTaxesTY == null)
        {
          m_journalTaxesTY = new Sage.Simply.Domain.Entities.Collections.JEntTaxTYList(MyDHO.JournalTaxesTY);
          m_journalTaxesTY.SetParentInfo(this, "JournalTaxesTY");
          // Same lazy rule as AcctLinesTY: nothing is loaded for an added entry or when rows are
          // already present.
          if (!IsAdded && !MyDHO.JournalTaxesTY.HasAnyDataBeenLoaded)
            m_journalTaxesTY.LoadAll();
        }
        return m_journalTaxesTY;
      }
    }

    #region RepositorySchemaBase Members

    /// <summary>
    /// Locks the next PID.
    /// </summary>
    /// <returns></returns>
    public override int LockNextPID()
    {
      // Both PID calls go through the DLO on the global operation, so they share its connection
      // and any transaction open on it.
      return JournalEntryTYDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// returns process ID and advances it by one
    /// </summary>
    /// <returns>the process ID</returns>
    public override int GetNextPID()
    {
      // Per its summary, each call hands out the next process ID and moves the counter forward by
      // one.
      return JournalEntryTYDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Checks if the sDLO has been changed, since the load
    /// </summary>
    /// <returns></returns>
    public override Boolean IsStatusChanged()
    {
      return JournalEntryTYDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    }

    #endregion
    #endregion Public Properties

    #endregion Properties

    #region Methods
    /// <summary>
    /// Creates the instance.
    /// </summary>
    /// <returns></returns>
    public override SimplyEntity CreateInstance()
    {
      return new JournalEntryTY();
    }

    /// <summary>
    /// Creates the DHO.
    /// </summary>
    /// <returns></returns>
    protected override EntityDHO CreateDHO()
    {
      return new JournalEntryTYDHO();
    }

    /// <summary>
    /// Loads this instance.
    /// </summary>
    /// <returns></returns>
    /// <seealso cref="Load(KeyInfo&lt;T&gt;)"/>
    public override bool Load()
    {
      // A successful load runs PostPropertySet with an empty name so listeners refresh every
      // property; a failed load raises nothing.
      Boolean result = Load(MyDHO.ID, MyDHO.CompId);
      if (result)
        PostPropertySet("", null);
      return result;
    }

    /// <summary>
    /// Loads the with children.
    /// </summary>
    /// <param name="id">The id.</param>
    /// <param name="compId">The comp id.</param>
    /// <returns></returns>
    public Boolean LoadWithChildren(Int32 id, Int32 compId) 
    {
      return LoadWithChildren(new KeyInfo<JourEntKey>(new JourEntKey(id, compId)));
    }

    /// <summary>
    /// Rejects the changes.
    /// </summary>
    public override void RejectChanges()
    {
      base.RejectChanges();
      // Loaded child lists are rolled back too, for an added entry and a stored one alike.
      if (MyDHO.HasAcctLinesTYBeenLoaded) 
      {
        AcctLinesTY.RejectChanges(); 
      }
      if (MyDHO.HasJournalTaxesTYBeenLoaded) 
      {
        JournalTaxesTY.RejectChanges(); 
      }
    }

    /// <summary>
    /// Saves the specified merge rule.
    /// </summary>
    /// <param name="mergeRule">The merge rule.</param>
    /// <param name="dbOperation">The db operation.</param>
    protected override void SaveInternal(TableMergeRule mergeRule, DbOperationContext dbOperation)
    {
      // Save this entity.
      base.SaveInternal(mergeRule, dbOperation);
      
      // Save all child tables
      if (MyDHO.HasAcctLinesTYBeenLoaded) 
      {
        // Children are saved after the parent row so they are written once the parent exists. Only
        // lists that were loaded are saved; lists never read cannot hold changes.
        AcctLinesTY.SaveForParent(dbOperation);
      }
      if (MyDHO.HasJournalTaxesTYBeenLoaded) 
      {
        JournalTaxesTY.SaveForParent(dbOperation);
      }
    }

    /// <summary>
    /// Accepts the changes.
    /// </summary>
    public override void AcceptChanges()
    {
      
      // Children accept their changes before the base call, which clears this entity's own change
      // state.
      PrepareToAcceptChanges();
      // Accept changes on all the child tables
      if (MyDHO.HasAcctLinesTYBeenLoaded) 
      {
        AcctLinesTY.AcceptChanges();
      }
      if (MyDHO.HasJournalTaxesTYBeenLoaded) 
      {
        JournalTaxesTY.AcceptChanges();
      }
      // Runs last, after both child lists have accepted their changes.
      base.AcceptChanges();

    }

    /// <summary>
    /// Deletes the internal.
    /// </summary>
    /// <param name="dbOperation">The db operation.</param>
    protected override void DeleteInternal(DbOperationContext dbOperation)
    {
      // Delete all child tables.
      JEntAcctLineTYDLO.Instance.DeleteForParent(MyDHO, dbOperation);
      // Child rows are deleted through their DLOs whether or not they were loaded, and before the
      // parent row.
      JEntTaxTYDLO.Instance.DeleteForParent(MyDHO, dbOperation);
      
      // The parent row goes last, after its account and tax lines.
      base.DeleteInternal(dbOperation);
    }
    /// <summary>
    /// Marks as deleted.
    /// </summary>
    public override void MarkAsDeleted()
    {
      // Only lists already in memory are marked; rows never loaded are removed by DeleteInternal
      // through the DLOs.
      if (MyDHO.HasAcctLinesTYBeenLoaded)
      {
        AcctLinesTY.MarkAsDeleted();
      }
      if (MyDHO.HasJournalTaxesTYBeenLoaded)
      {
        JournalTaxesTY.MarkAsDeleted();
      }
      
      base.MarkAsDeleted();
    }

    
    /// <summary>
    /// Loads the children.
    /// </summary>
    /// <returns></returns>
    public override bool LoadChildren()
    {
      
      // Reading AcctLinesTY and JournalTaxesTY here forces a lazy load of both lists. The first
      // child that fails stops the loop, and the method returns false with later children not
      // loaded.
      foreach (JEntAcctLineTY child in AcctLinesTY)
      {
        if (!child.LoadChildren())
          return false;
      }
      foreach (JEntTaxTY child in JournalTaxesTY)
      {
        if (!child.LoadChildren())
          return false;
      }
      
      // Also reached when both lists are empty.
      return true;

    }

    /// <summary>
    /// Validates the specified problem list.
    /// </summary>
    /// <param name="problemList">The problem list.</param>
    /// <returns></returns>
    public override bool Validate(ValidationProblemList problemList)
    {
      if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Validation))
        Log.Debug(LogCategory.Validation, "Validating entire JournalEntryTY");

      // Lists not yet loaded are not validated and so are not forced to load; the base result
      // alone decides the return value.
      if (MyDHO.HasAcctLinesTYBeenLoaded) 
      {
        AcctLinesTY.Validate(problemList); 
      }
      if (MyDHO.HasJournalTaxesTYBeenLoaded) 
      {
        JournalTaxesTY.Validate(problemList); 
      }

    	// Child problems are added to problemList, but only the base result is returned.
    	return base.Validate(problemList);
    }

    #region DetachFromWrappers

    /// <summary>
    /// Clears the cached list wrappers so the next access rebuilds them over the new data holder;
    /// stale wrappers would keep pointing at the old rows.
    /// </summary>
    private void DetachFromWrappers()
    {
      m_acctLinesTY = null;
      m_journalTaxesTY = null;
    }

    /// <summary>
    /// Attaches to data source.
    /// </summary>
    /// <param name="dho">The dho.</param>
    protected override void AttachToDataSource(EntityDHO dho) { DetachFromWrappers(); base.AttachToDataSource(dho); }

    /// <summary>
    /// Detaches from data source.
    /// </summary>
    protected override void DetachFromDataSource() { DetachFromWrappers(); base.DetachFromDataSource(); }

    #endregion DetachFromWrappers

    /// <summary>
    /// Resets as added internal.
    /// </summary>
    protected override void ResetAsAddedInternal()
    {
      // Set base members
      base.ResetAsAddedInternal();

      // Reset members
      MyDHO.ID = 0;
      MyDHO.CompId = 0;

      // Reset child tables
      if (DHO != null && MyDHO.HasAcctLinesTYBeenLoaded) 
      {
        // Child lists are reset too, so a later save inserts them as new rows under the new
        // parent.
        AcctLinesTY.ResetAsAdded(); 
      }
      if (DHO != null && MyDHO.HasJournalTaxesTYBeenLoaded) 
      {
        JournalTaxesTY.ResetAsAdded(); 
      }
    }

    /// <summary>
    /// Copies the non DHO fields.
    /// </summary>
    /// <param name="target">The target.</param>
    protected override void CopyNonDHOFieldsInChildrenTo(Object target)
    {
      JournalEntryTY myTarget = target as JournalEntryTY;
      // A target of any other type throws an ArgumentException even when it is not null.
      if (myTarget == null)
        throw new ArgumentException("Parameter Target is null", "target");

      base.CopyNonDHOFieldsInChildrenTo(target);

      // Copy child items
      if (DHO != null && MyDHO.HasAcctLinesTYBeenLoaded) 
      {
        // Children are paired by index, so the target lists must hold at least as many items in
        // the same order. Reading myTarget's lists may trigger their lazy load.
        for(Int32 i=0; i < AcctLinesTY.Count; i++)
        {
          AcctLinesTY[i].CopyNonDHOFieldsTo(myTarget.AcctLinesTY[i]);
        }
      }

      // Copy child items
      if (DHO != null && MyDHO.HasJournalTaxesTYBeenLoaded) 
      {
        // Same index pairing as for the account lines.
        for(Int32 i=0; i < JournalTaxesTY.Count; i++)
        {
          JournalTaxesTY[i].CopyNonDHOFieldsTo(myTarget.JournalTaxesTY[i]);
        }
      }
    }

    /// <summary>
    /// Merges the specified from disk.
    /// </summary>
    /// <param name="fromDisk">From disk.</param>
    /// <param name="throwIfMergeRequired">if set to <c>true</c> [throw if merge required].</param>
    public override void Merge(Object fromDisk, Boolean throwIfMergeRequired)
    {
      // Merge works only against another JournalEntryTY; any other object or null throws before
      // any field is touched.
      JournalEntryTY diskData = fromDisk as JournalEntryTY;
      if (diskData == null)
        throw new MergePropertyException("JournalEntryTY", "none", this, null);

      // Handle Base type and overrides
      
      // ID
      Boolean gotOriginalFieldValue;
      Object orig;
      // Every field below follows the same rule as ID; a field added to the entity must get its
      // own block here, or disk changes to it are dropped without notice.
      gotOriginalFieldValue = GetOriginalFieldValue("ID", out orig);
      // With no recorded original value the field counts as unchanged here, so a differing disk
      // value is always taken over and never throws.
      if (!gotOriginalFieldValue)
        orig = ID;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.ID))
      {
        // Throws only when this copy changed the field itself (an original value exists and the
        // current value differs from disk). If only the disk side changed, the disk value is
        // taken. Example: original 5, current 5, disk 7 gives 7; original 5, current 6, disk 7
        // throws.
        if (gotOriginalFieldValue && !Object.Equals(ID, diskData.ID))
          throw new MergePropertyException("JournalEntryTY", "ID", ID, diskData.ID);
        else
          ID = diskData.ID;
      }

      // JourDate
      gotOriginalFieldValue = GetOriginalFieldValue("JourDate", out orig);
      if (!gotOriginalFieldValue)
        orig = JourDate;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.JourDate))
      {
        if (gotOriginalFieldValue && !Object.Equals(JourDate, diskData.JourDate))
          throw new MergePropertyException("JournalEntryTY", "JourDate", JourDate, diskData.JourDate);
        else
          JourDate = diskData.JourDate;
      }

      // Module
      gotOriginalFieldValue = GetOriginalFieldValue("Module", out orig);
      if (!gotOriginalFieldValue)
        orig = Module;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.Module))
      {
        if (gotOriginalFieldValue && !Object.Equals(Module, diskData.Module))
          throw new MergePropertyException("JournalEntryTY", "Module", Module, diskData.Module);
        else
          Module = diskData.Module;
      }

      // Type
      gotOriginalFieldValue = GetOriginalFieldValue("Type", out orig);
      if (!gotOriginalFieldValue)
        orig = Type;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.Type))
      {
        if (gotOriginalFieldValue && !Object.Equals(Type, diskData.Type))
          throw new MergePropertyException("JournalEntryTY", "Type", Type, diskData.Type);
        else
          Type = diskData.Type;
      }

      // Source
      gotOriginalFieldValue = GetOriginalFieldValue("Source", out orig);
      if (!gotOriginalFieldValue)
        orig = Source;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.Source))
      {
        if (gotOriginalFieldValue && !Object.Equals(Source, diskData.Source))
          throw new MergePropertyException("JournalEntryTY", "Source", Source, diskData.Source);
        else
          Source = diskData.Source;
      }

      // Comment
      gotOriginalFieldValue = GetOriginalFieldValue("Comment", out orig);
      if (!gotOriginalFieldValue)
        orig = Comment;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.Comment))
      {
        if (gotOriginalFieldValue && !Object.Equals(Comment, diskData.Comment))
          throw new MergePropertyException("JournalEntryTY", "Comment", Comment, diskData.Comment);
        else
          Comment = diskData.Comment;
      }

      // Currency
      gotOriginalFieldValue = GetOriginalFieldValue("Currency", out orig);
      // Currency is compared by ID, since the original value is tracked as an ID.
      if (!gotOriginalFieldValue)
        orig = Currency.ID;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.Currency.ID))
      {
        if (gotOriginalFieldValue && !Object.Equals(Currency.ID, diskData.Currency.ID))
          throw new MergePropertyException("JournalEntryTY", "Currency", Currency, diskData.Currency);
        else
          Currency = diskData.Currency;
      }
      // ExchRate
      gotOriginalFieldValue = GetOriginalFieldValue("ExchRate", out orig);
      if (!gotOriginalFieldValue)
        orig = ExchRate;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.ExchRate))
      {
        if (gotOriginalFieldValue && !Object.Equals(ExchRate, diskData.ExchRate))
          throw new MergePropertyException("JournalEntryTY", "ExchRate", ExchRate, diskData.ExchRate);
        else
          ExchRate = diskData.ExchRate;
      }

      // RecId
      gotOriginalFieldValue = GetOriginalFieldValue("RecId", out orig);
      if (!gotOriginalFieldValue)
        orig = RecId;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.RecId))
      {
        if (gotOriginalFieldValue && !Object.Equals(RecId, diskData.RecId))
          throw new MergePropertyException("JournalEntryTY", "RecId", RecId, diskData.RecId);
        else
          RecId = diskData.RecId;
      }

      // PymtClass
      gotOriginalFieldValue = GetOriginalFieldValue("PymtClass", out orig);
      if (!gotOriginalFieldValue)
        orig = PymtClass;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.PymtClass))
      {
        if (gotOriginalFieldValue && !Object.Equals(PymtClass, diskData.PymtClass))
          throw new MergePropertyException("JournalEntryTY", "PymtClass", PymtClass, diskData.PymtClass);
        else
          PymtClass = diskData.PymtClass;
      }

      // Comment2
      gotOriginalFieldValue = GetOriginalFieldValue("Comment2", out orig);
      if (!gotOriginalFieldValue)
        orig = Comment2;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.Comment2))
      {
        if (gotOriginalFieldValue && !Object.Equals(Comment2, diskData.Comment2))
          throw new MergePropertyException("JournalEntryTY", "Comment2", Comment2, diskData.Comment2);
        else
          Comment2 = diskData.Comment2;
      }

      // Cmt2Date
      gotOriginalFieldValue = GetOriginalFieldValue("Cmt2Date", out orig);
      if (!gotOriginalFieldValue)
        orig = Cmt2Date;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.Cmt2Date))
      {
        if (gotOriginalFieldValue && !Object.Equals(Cmt2Date, diskData.Cmt2Date))
          throw new MergePropertyException("JournalEntryTY", "Cmt2Date", Cmt2Date, diskData.Cmt2Date);
        else
          Cmt2Date = diskData.Cmt2Date;
      }

      // Exported
      gotOriginalFieldValue = GetOriginalFieldValue("Exported", out orig);
      if (!gotOriginalFieldValue)
        orig = Exported;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.Exported))
      {
        if (gotOriginalFieldValue && !Object.Equals(Exported, diskData.Exported))
          throw new MergePropertyException("JournalEntryTY", "Exported", Exported, diskData.Exported);
        else
          Exported = diskData.Exported;
      }

      // CompId
      gotOriginalFieldValue = GetOriginalFieldValue("CompId", out orig);
      if (!gotOriginalFieldValue)
        orig = CompId;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.CompId))
      {
        if (gotOriginalFieldValue && !Object.Equals(CompId, diskData.CompId))
          throw new MergePropertyException("JournalEntryTY", "CompId", CompId, diskData.CompId);
        else
          CompId = diskData.CompId;
      }

      // IsAccountantEntry
      gotOriginalFieldValue = GetOriginalFieldValue("IsAccountantEntry", out orig);
      if (!gotOriginalFieldValue)
        orig = IsAccountantEntry;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.IsAccountantEntry))
      {
        if (gotOriginalFieldValue && !Object.Equals(IsAccountantEntry, diskData.IsAccountantEntry))
          throw new MergePropertyException("JournalEntryTY", "IsAccountantEntry", IsAccountantEntry, diskData.IsAccountantEntry);
        else
          IsAccountantEntry = diskData.IsAccountantEntry;
      }

      // EImport
      gotOriginalFieldValue = GetOriginalFieldValue("EImport", out orig);
      if (!gotOriginalFieldValue)
        orig = EImport;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.EImport))
      {
        if (gotOriginalFieldValue && !Object.Equals(EImport, diskData.EImport))
          throw new MergePropertyException("JournalEntryTY", "EImport", EImport, diskData.EImport);
        else
          EImport = diskData.EImport;
      }

      // IsPostedAfterYrEnd
      gotOriginalFieldValue = GetOriginalFieldValue("IsPostedAfterYrEnd", out orig);
      if (!gotOriginalFieldValue)
        orig = IsPostedAfterYrEnd;
      // Merge property or throw
      if (!Object.Equals(orig, diskData.IsPostedAfterYrEnd))
      {
        if (gotOriginalFieldValue && !Object.Equals(IsPostedAfterYrEnd, diskData.IsPostedAfterYrEnd))
          throw new MergePropertyException("JournalEntryTY", "IsPostedAfterYrEnd", IsPostedAfterYrEnd, diskData.IsPostedAfterYrEnd);
        else
          IsPostedAfterYrEnd = diskData.IsPostedAfterYrEnd;
      }

      // PerformSpecial merge as well.
      PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    }

    /// <summary>
    /// News the based on current.
    /// </summary>
    /// <returns></returns>
    protected override Entity NewBasedOnCurrent()
    {
      var i = new JournalEntryTY();
      // Builds a fresh instance from the stored row with the same key, independent of this
      // object's in-memory changes.
      i.LoadByKey(DHO.Key);
      return i;
    }

    #region Loading & Exists functions

    #region LoadByKey methods

    private void LoadByKey(KeyInfoBase keyInfo) 
    { 
      base.Load(keyInfo); 
    }
    #endregion LoadByKey methods

    #endregion Loading & Exists functions

    #region Database Commands

    #region Delete Methods
    /// <summary>
    /// Delete JournalEntryTY Rows in the Database that meet the 
    /// current filter. 
    /// </summary>
    /// <remarks>Does not clear any generated properties or itself from 
    /// memory. </remarks>
    /// <returns>Number of rows deleted.</returns>
    /// <exception cref="SqlAccessException">A database access error occured.</exception>
    public static Int32 DeleteAll()
    {
      Int32 result = 0;
      // Attempt to execute command on server
      try
      {
        // Inside a transaction the error is rethrown so the enclosing scope can roll back. Outside
        // one, it is handed to the handler and 0 is returned, which looks the same as deleting no
        // rows.
        result = JournalEntryTYDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
      }
      // Custom Error Processing for each exception
      catch(DatabaseException dbe)
      {
        // Rethrow exception so wrapping transaction scope can govern 
        // decision to commit or not
        if(SimplySystem.Instance.TransactionManager.InTransaction) throw;

        // otherwise just handle the exception (should log or re-throw.  Currently logs)       
        DomainExceptionHandler.HandleException(dbe);
      }
      // End Custom Error Processing
      return result;
    }
    /// <summary>
    /// Counts the number of JournalEntryTY Rows in the database that meet the current Filter.
    /// </summary>
    /// <returns>Count of Rows.</returns>
    /// <exception cref="SqlAccessException">A database access error occured.</exception>
    public static Int64 CountAll()
    {
      Int64 result = 0;
      // Attempt to execute command on server
      try
      {
        // Outside a transaction a database error yields 0, the same result as an empty table.
        result = JournalEntryTYDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
      }
      // Custom Error Processing for each exception
      catch(DatabaseException dbe)
      {
        // Rethrow exception so wrapping transaction scope can govern 
        // decision to commit or not
        if(SimplySystem.Instance.TransactionManager.InTransaction) throw;

        // otherwise just handle the exception (should log or re-throw.  Currently logs)       
        DomainExceptionHandler.HandleException(dbe);
      }
      // End Custom Error Processing
      return result;
    }
    /// <summary>
    /// Determines whether any JournalEntryTY Rows in the databaseexist.
    /// </summary>
    /// <returns>True if a row was found, otherwise false.</returns>
    /// <exception cref="SqlAccessException">A database access error occured.</exception>
    public static Boolean DoesAnyExist()
    {
      Boolean result = false;
      try
      {
        // Outside a transaction a database error yields false, the same result as no rows.
        result = JournalEntryTYDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
      }
      // Custom Error Processing for each exception
      catch (DatabaseException dbe)
      {
        // Rethrow exception so wrapping transaction scope can govern 
        // decision to commit or not
        if (SimplySystem.Instance.TransactionManager.InTransaction) throw;

        // otherwise just handle the exception (should log or re-throw.  Currently logs)       
        DomainExceptionHandler.HandleException(dbe);
      }
      // End Custom Error Processing
      return result;
    }
    /// <summary>
    /// Performs a database delete by loading the associated primary key(s) and then marking the row for delete. The immemory version of the 
    /// business object is not altered in anyway if it exists.
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="compId">CompId</param>
    /// <exception cref="SqlAccessException">A database access error occured.</exception>
    public static void Delete(Int32 id, Int32 compId)
    {
      // Attempt to execute command on server
      try
      {
        // Deletes by key without loading this class, so an in-memory copy of that entry is left
        // unchanged.
        JournalEntryTYDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<JourEntKey>(new JourEntKey(id, compId)) }, ConnectionManager.Instance.GlobalOperation);
      }
      // Custom Error Processing for each exception
      catch (DatabaseException dbe)
      {
        // Rethrow exception so wrapping transaction scope can govern 
        // decision to commit or not
        if (SimplySystem.Instance.TransactionManager.InTransaction) throw;

        // otherwise just handle the exception (should log or re-throw.  Currently logs)       
        DomainExceptionHandler.HandleException(dbe);
      }
      // End Custom Error Processing
    }
    #endregion Delete Methods

    #region Concrete Saving SQL

    #region Non-Default Operations (custom and select)

    #region BogusOperationFor_DaoLoadCommand1
    /// <summary>
    /// Load a single row from the database that meets the Key provided.
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="compId">CompId</param>
    /// <returns>True on success, otherwise false.</returns>
    /// <exception cref="SqlAccessException">A database access error occured.</exception>
    public Boolean Load(Int32 id, Int32 compId)
    {
      // TryLoad reports a missing row as false; PostPropertySet runs only on success.
      Boolean result = TryLoad(new KeyInfo<JourEntKey>(new JourEntKey(id, compId)));
      if (result)
        PostPropertySet("", null);
      return result;
    }
    /// <summary>
    /// Load a single row from the database that meets the Key provided.
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="compId">CompId</param>
    /// <exception cref="SqlAccessException">A database access error occured.</exception>
    public void LoadExists(Int32 id, Int32 compId)
    {
      // Unlike Load(id, compId), PostPropertySet runs here even if the load finds nothing.
      Load(new KeyInfo<JourEntKey>(new JourEntKey(id, compId)));
			PostPropertySet("", null);

    }
    #endregion BogusOperationFor_DaoLoadCommand1
    #region BogusOperationFor_DaoExistsCommand1
    /// <summary>
    /// Determines whether a row exists in the database or not 
    /// using the key(s) supplied.
    /// </summary>
    /// <param name="id">ID</param>
    /// <param name="compId">CompId</param>
    /// <returns>True if Row exists, otherwise false.</returns>
    /// <exception cref="SqlAccessException">A database access error occured.</exception>
    public static Boolean DoesExist(Int32 id, Int32 compId)
    {
      Boolean result = false;
      // Attempt to execute command on server
      try
      {
        // Outside a transaction a database error yields false, the same result as a missing row.
        result = DoesEntityExist(new KeyInfo<JourEntKey>(new JourEntKey(id, compId)), JournalEntryTYDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      }
        // Custom Error Processing for each exception
      catch(DatabaseException dbe)
      {
        // Rethrow exception so wrapping transaction scope can govern 
        // decision to commit or not
        if(SimplySystem.Instance.TransactionManager.InTransaction) 
          throw;

        // otherwise just handle the exception (should log or re-throw.  Currently logs)       
        DomainExceptionHandler.HandleException(dbe);
      }
        // End Custom Error Processing
      return result;
    }
    #endregion BogusOperationFor_DaoExistsCommand1

    

    #region DaoDeleteCommand1
    /// <summary>
    /// Performs a database delete by loading the associated primary key(s) and then marking the row for delete. The immemory version of the 
    /// business object is not altered in anyway if it exists.
    /// </summary>
    /// <param name="filter">EntityFilter.</param>
    /// <exception cref="SqlAccessException">A database access error occured.</exception>
    public static void Delete(EntityFilter filter)
    {
      // Attempt to execute command on server
      try
      {
        // Outside a transaction a database error is handled and nothing is returned, so the caller
        // cannot tell a failed delete from a successful one.
        JournalEntryTYDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
      }
      // Custom Error Processing for each exception
      catch (DatabaseException dbe)
      {
        // Rethrow exception so wrapping transaction scope can govern 
        // decision to commit or not
        if (SimplySystem.Instance.TransactionManager.InTransaction) throw;

        // otherwise just handle the exception (should log or re-throw.  Currently logs)       
        DomainExceptionHandler.HandleException(dbe);
      }
      // End Custom Error Processing
    }
    #endregion DaoDeleteCommand1

    #endregion Non-Default Operations (custom and select)

    #endregion Concrete Saving SQL

    #region Saving Rules
    /// <summary>
    /// Callback that is called when any JournalEntryTY greater than given primary key has been saved.
    /// </summary>
    public static event SavedEventHandler JournalEntryTYSaved
    {
      // Handlers are stored per type, so they stay registered on the class until removed, apart
      // from any instance.
      add { AddStaticSavedEventHandler(value, typeof(JournalEntryTY)); }
      remove { RemoveStaticSavedEventHandler(value, typeof(JournalEntryTY)); }
    }
    /// <summary>
    /// Callback that is called when any JournalEntryTY greater than given primary key has been deleted.
    /// </summary>
    public static event DeletedEventHandler JournalEntryTYDeleted
    {
      add { AddStaticDeletedEventHandler(value, typeof(JournalEntryTY)); }
      remove { RemoveStaticDeletedEventHandler(value, typeof(JournalEntryTY)); }
    }
    #endregion Saving Rules

    #endregion Database Commands


    #region Interface Property and Methods implementation
    /// <summary>
    /// JEntAcctLines.
    /// </summary>
    public override IBasicList  JournalAccounts
    {
      get { return AcctLinesTY; }
    }

    /// <summary>
    /// JEntTaxes.
    /// </summary>
    public override IBasicList  JournalTaxes
    {
      get { return JournalTaxesTY; }
    }
    /// <summary>
    /// Override this to only update when needed.
    /// </summary>
    protected override void UpdateFirstJNum()
    {
      // Only the first posting to this year records its journal number; after PstedToTY is true,
      // later entries leave FirstJNum unchanged. Example: entries 41, 42 and 43 posted in turn
      // leave FirstJNum at 41.
      if (!CompShared.Instance.PstedToTY)
      {
        // The two assignments go together; setting the flag without the number would stop any
        // later entry from recording FirstJNum.
        CompShared.Instance.FirstJNum = ID;
        CompShared.Instance.PstedToTY = true;
      }
    }

    /// <summary>
    /// Creates a JEntAcctLine.
    /// </summary>
    /// <returns></returns>
    protected override JEntAcctLine CreateJEntAcctLine()
    {
      // Factory hook so the shared JourEntryNonCash logic creates this-year account lines;
      // returning a base JEntAcctLine here would mix a line of the wrong table into the
      // AcctLinesTY list.
      return new JEntAcctLineTY();
    }

    /// <summary>
    /// Creates a JEntTax.
    /// </summary>
    /// <returns></returns>
    protected override JEntTax CreateJEntTax()
    {
      // Factory hook so the shared logic creates this-year tax lines; the type must match what
      // JournalTaxesTY holds.
      return new JEntTaxTY();
    }
    #endregion

    #endregion Methods
    }
}
