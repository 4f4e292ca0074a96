using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Simply.Domain.Utility;


namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Represents a single row in the RCEntryGJ table.
	/// </summary>
	public class RcEntryGJ : RcEntryHeader
	{

		#region Constants
		public const int LENGTH_RC_ENTRY_NAME = 40;                      // The length of the "RC Entry Name"/RCENTRYNAME field for general journal entry.
		public const int LENGTH_COMMENT = 75;                            // The length of the "Comment"/COMMENT field for general journal entry.
		public const int LENGTH_SOURCE = 20;                              // The length of the "Source"/SOURCE field for general journal entry.		
		#endregion

		#region Fields
		private RcEntryGJAccountList m_accountLines;
		private RcEntryGJTaxList m_taxLines;
		#endregion
		
		#region Constructors
		/// <summary>
        /// Initializes a new instance of the <see cref="RcEntryGJ"/> class.
		/// </summary>
		public RcEntryGJ() 
		{
            // Need to set so that we will force the header to be loaded when they want/access the children.
            base.MergeRule = TableMergeRule.DoNotPropagateChange;
		}
		
		/// <summary>
        /// Initializes a new instance of the <see cref="RcEntryGJ"/> class.
        /// <param name="parent">Reference to the entity that contains this entity.</param>
        /// <param name="parentPropertyName">The name of this entity as a property on the parent entity.</param>
		/// </summary>
		public RcEntryGJ(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			// Need to set so that we will force the header to be loaded when they want/access the children.
			base.MergeRule = TableMergeRule.DoNotPropagateChange;
		}

		/// <summary>
        /// Initializes a new instance of the <see cref="RcEntryGJ"/> class.
        /// <param name="parent">Reference to the entity that contains this entity.</param>
        /// <param name="parentPropertyName">The name of this entity as a property on the parent entity.</param>
		/// <param name="dho">A populated DHO (either via load or constructor populate)</param>
		/// </summary>
		public RcEntryGJ(ITracksChanges parent, string parentPropertyName, RcEntryGJDHO dho) : base(parent, parentPropertyName)
		{
            // The supplied DHO is attached before the merge rule is set, so the lists are built
            // over that DHO.
            this.SetDHO(dho);

			// Need to set so that we will force the header to be loaded when they want/access the children.
			base.MergeRule = TableMergeRule.DoNotPropagateChange;
		}


		/// <summary>
		/// Initializes a new instance of the RCEntryGJ class with the specified id.
		/// </summary>
		/// <param name="id">The id of the entity.</param>
        public RcEntryGJ(int id) 
        {
            // This relies on the DHO already existing when the base class is constructed. Only the
            // key is set here, and nothing is loaded until Load is called.
            MyDHO.ID = id;

			// Need to set so that we will force the header to be loaded when they want/access the children.
			base.MergeRule = TableMergeRule.DoNotPropagateChange;
        }

        #endregion

        #region Properties


        /// <summary>Gets a strong typed DHO for this business object</summary>
        protected RcEntryGJDHO MyDHO
        {
            [DebuggerStepThrough]
            get
            {
                return (RcEntryGJDHO)DHO;
            }
        }


		/// <summary>
		/// Gets the <see cref="KeyInfo"/> for this business object.
		/// </summary>
		/// <value>Property from DHO</value>
		/// <remarks>Use this property instead of the DHO key because it provides strongly typed access to the
		/// underlying DHO elements.</remarks>
		public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int> Key { [DebuggerStepThrough]get { return (KeyInfo<int>)MyDHO.Key; } }


		/// <summary>Indicate whether or not there is child data for this entity</summary>
		/// <value>true if there is supposed to be child data; false otherwise</value>
		protected override bool HasAChild
		{
			get
			{
				// Always true, which tells the base class this entity has child data to load.
				return true;
			}
		}

		/// <summary>
		/// Provides access to this type of entity's DLO.
		/// </summary>
		protected override EntityDLO DLO
		{
			get {return RcEntryGJDLO.Instance;}
		}

		/// <summary>
		/// [DALRONO.STORM] RC Entry Name
		///  Gets or sets the RC Entry Name 
		/// </summary>
		/// <value>See property DHO comments</value>
		[ValidateStringLength(MaxLength=RcEntryGJ.LENGTH_RC_ENTRY_NAME)]
        public override string RcEntryName
        {
            get
            {
                return base.RcEntryName;
            }
            set
            {
                base.RcEntryName = value;
            }
        }

        /// <summary>
        /// [DALRONO.STORM] COMMENT
        /// Gets or sets the comment of the entry, i.e., RCENTRYGJ.COMMENT.  
        /// </summary>
        /// <value>See property DHO comments</value>
        [ValidateStringLength(MaxLength=RcEntryGJ.LENGTH_COMMENT)]
		public virtual string Comment
		{
			[DebuggerStepThrough]
				get
				{
					return MyDHO.Comment;
				}
			set
			{
				if (Comment != value)
				{
					this.PrePropertySet("Comment", Comment, value);
					try
					{
						MyDHO.Comment = value;
					}
					finally
					{
						this.PostPropertySet("Comment", value);
					}
				}
			}
		}

        /// <summary>
        /// [DALRONO.STORM] SOURCE
        /// Gets or sets the source of the entry, i.e., RCENTRYGJ.SOURCE.  
        /// </summary>
        /// <value>See property DHO comments</value>
        [ValidateStringLength(MaxLength=RcEntryGJ.LENGTH_SOURCE)]
		public virtual string Source
		{
			[DebuggerStepThrough]
				get
				{
					return MyDHO.Source;
				}
			set
			{
				if (Source != value)
				{
					this.PrePropertySet("Source", Source, value);
					try
					{
						MyDHO.Source = value;
					}
					finally
					{
						this.PostPropertySet("Source", value);
					}
				}
			}
		}


        /// <summary>
        /// [DALRONO.STORM] FOREIGNCURRENCY
        /// Gets or sets whether the entry uses a foreign currency, i.e., RCENTRYGJ.FOREIGNCURRENCY.  
        /// </summary>
        /// <value>See property DHO comments</value>
        public virtual bool ForeignCurrency
		{
			[DebuggerStepThrough]
				get
				{
					return MyDHO.ForeignCurrency;
				}
			set
			{
				if (ForeignCurrency != value)
				{
					this.PrePropertySet("ForeignCurrency", ForeignCurrency, value);
					try
					{
						MyDHO.ForeignCurrency = value;
					}
					finally
					{
						this.PostPropertySet("ForeignCurrency", value);
					}
				}
			}
		}

		/// <summary>
		/// [D25475] [STORM] CURRENCYUSED
		/// Gets or sets RCENTRYGJ.CURRENCYUSED (CURRENCYID).  
		/// </summary>
		/// <value>See DLO comments</value>
		public virtual CurrencyInfo CurrencyUsed
		{
			get
			{
				// Only the currency ID is stored. The CurrencyInfo object is looked up again on
				// every read.
				return Currencies.Instance.GetCurrency(MyDHO.CurrencyUsed);
			}
			set
			{
				// The change check compares currency IDs, so assigning a different CurrencyInfo
				// with the same ID does not raise a change. A null value throws.
				if (CurrencyUsed.ID != value.ID )
				{
					this.PrePropertySet("CurrencyUsed", CurrencyUsed.ID, value.ID);
					try
					{
						MyDHO.CurrencyUsed = value.ID;
					}
					finally
					{
						this.PostPropertySet("CurrencyUsed", value.ID );
					}
				}
			}
		}
		
        /// <summary>
        /// [DALRONO.STORM] EXCHRATE
        /// Gets or sets the exchange rate of the entry, i.e., RCENTRYGJ.EXCHRATE.  
        /// </summary>
        /// <value>See property DHO comments</value>
        public virtual double ExchRate
		{
			[DebuggerStepThrough]
				get
				{
					return MyDHO.ExchRate;
				}
			set
			{
				if (ExchRate != value)
				{
					this.PrePropertySet("ExchRate", ExchRate, value);
					try
					{
						MyDHO.ExchRate = value;
					}
					finally
					{
						this.PostPropertySet("ExchRate", value);
					}
				}
			}
		}

		/// <summary>
		/// [DALRONO.STORM] ALOCTOALL
		/// Gets or sets RCENTRYGJ.ALOCTOALL.
		/// </summary>
		public virtual bool AlocToAll
		{
			[DebuggerStepThrough]
				get
				{
					return MyDHO.AlocToAll;
				}
			set
			{
				if (AlocToAll != value)
				{
					this.PrePropertySet("AlocToAll", AlocToAll, value);
					try
					{
						MyDHO.AlocToAll = value;
					}
					finally
					{
						this.PostPropertySet("AlocToAll", value);
					}
				}
			}
		}

		/// <summary>[DALRONO.STORM]Entity List representing the collection of child business entities associated with the current business
		/// object.
		/// </summary>
		/// <value>List containing Child Entities</value>
		public virtual RcEntryGJAccountList AccountLines
		{
			get
			{
				// The wrapper is created lazily over the DHO's list and cached until
				// DetachFromWrappers clears it.
				if(m_accountLines == null)
				{			
					// Create a collection from the DHO 
					m_accountLines = new RcEntryGJAccountList(MyDHO.AccountLines);
					m_accountLines.SetParentInfo(this, "AccountLines");
					
					// Only auto load if there was not already a call to LoadChildren in the parent and the list has not already
					// been touched otherwise.
					// A new parent will already have this empty list so loading would throw an invalid operation.
					if (!IsAdded && !MyDHO.AccountLines.HasAnyDataBeenLoaded)
					{
						m_accountLines.LoadAll();
					}
				}

				return m_accountLines;
			}
		}

		/// <summary>[DALRONO.STORM]Entity List representing the collection of child business entities associated with the current business
		/// object.
		/// </summary>
		/// <value>List containing Child Entities</value>
		public virtual RcEntryGJTaxList TaxLines
		{
			get
			{
				// Works the same way as AccountLines: the wrapper is created once, and rows load
				// only for an existing entity whose list is still untouched.
				if(m_taxLines == null)
				{			
					// Create a collection from the DHO 
					m_taxLines = new RcEntryGJTaxList(MyDHO.TaxLines);
					m_taxLines.SetParentInfo(this, "TaxLines");
					
					// Only auto load if there was not already a call to LoadChildren in the parent and the list has not already
					// been touched otherwise.
					// A new parent will already have this empty list so loading would throw an invalid operation.
					if (!IsAdded && !MyDHO.TaxLines.HasAnyDataBeenLoaded)
					{
						m_taxLines.LoadAll();
					}
				}

				return m_taxLines;
			}
		}
		#endregion

        #region Methods
		/// <summary>
		/// Locks and gets the next ID in the sequence. If there is an error and the transaction was aborted an 
		/// exception will be thrown, otherwise it will return 0.
		/// </summary>
		/// <returns>The ID if successful, otherwise 0.</returns>
		/// <exception cref="DatabaseException">Thrown when a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		public override int LockNextPID()
		{
			// This always uses the global operation, so the ID lock joins the current global
			// transaction.
			return RcEntryGJDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Gets the next ID in the sequence. If there is an error and the transaction was aborted an 
		/// exception will be thrown, otherwise it will return 0.
		/// </summary>
		/// <returns>The ID if successful, otherwise 0.</returns>
		/// <exception cref="DatabaseException">Thrown when a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		public override int GetNextPID()
		{
			return RcEntryGJDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		
		/// <summary>
		/// Determines whether the status of the RCEntry has changed.
		/// </summary>	
		/// <returns><c>true</c> if the status has changed; otherwise, <c>false</c>.</returns>
		/// <exception cref="DatabaseException">Thrown when a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		public override bool IsStatusChanged()
		{
			return RcEntryGJDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Creates a new instance of the class.
		/// </summary>
		/// <returns>A new instance of the class.</returns>
		public override SimplyEntity CreateInstance()
		{
			return new RcEntryGJ();
		}
		
		/// <summary>
		/// Constructs a new DHO.
		/// </summary>
		/// <returns>A new instance of a DHO used by this entity.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new RcEntryGJDHO();
		}

		/// <summary>
		/// Loads the entity using the key properties currently in this entity.
		/// </summary>
		/// <returns>true if the entity/row was found; false if it does not exist (tryload); otherwise throws exception </returns>
		/// <exception cref="DatabaseException">Thrown when a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		public override bool Load()
		{
			// Load(int) already fires the property-set notification, so a successful load fires it
			// twice.
			bool loadSuccessful =  Load(MyDHO.ID);  
			if (loadSuccessful)
			{
				// Fire PropertySet events for all the properties being populated
				// in case you don't set all the UI properties
				PostPropertySet("", null);

			}

			return loadSuccessful;
		}
		
		/// <summary>
		/// Loads the entity and all related children that are necessary using the TryLoad the key well be set by the 
		/// specified key for the entity.
		/// </summary>
        /// <param name="id">The key of the entity</param>
		/// <returns>Normally true.</returns>
		/// <exception cref="DatabaseException">Thrown when a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		/// <exception cref="LoadException">Thrown if the record does not exist.</exception>
        public bool LoadWithChildren(int id) {return LoadWithChildren(new KeyInfo<int>(id));}

		/// <summary>
		/// Loads all the children in this entity.
		/// </summary>
		/// <returns>true if all the children loaded; false otherwise.</returns>
		/// <exception cref="DatabaseException">Thrown when a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		public override bool LoadChildren()
		{
			// Reading AccountLines and TaxLines here triggers their lazy load. The method stops at
			// the first child that fails to load.
			foreach (RcEntryGJAccount child in AccountLines)
			{
				if(!child.LoadChildren()) 
					return false;
			}
			foreach (RcEntryGJTax child in TaxLines)
			{
				if(!child.LoadChildren()) 
					return false;
			}
			
			return true;
		}


		/// <summary>
		/// Resets the entity to its "NotModified" Status and restores back to its initial values.
		/// </summary>
		/// <exception cref="ArgumentException">Thrown when the argument is invalid for the method
		/// Reject.</exception>
		public override void RejectChanges()
		{
			// Reading AccountLines or TaxLines when nothing has been loaded would throw, so each
			// list is first checked with its HasBeenLoaded flag.
			base.RejectChanges();
			
			// These will now throw an exception since the DHO is not fully populated
            // we check to see if there is anything loaded to reject before we try to reject.
            if (MyDHO.HasAccountLinesBeenLoaded)
            {
                AccountLines.RejectChanges();
            }
            if (MyDHO.HasTaxLinesBeenLoaded)
            {
                TaxLines.RejectChanges();
            }
		}

		
		
		/// <summary>
		/// Saves the entity to the database using the specified merge rule and database operation.
		/// </summary>
		/// <exception cref="DatabaseException">Thrown when a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		/// <exception cref="SaveException">Thrown when the save fails, not related to a database or validation problem.</exception>
		/// <exception cref="InvalidOperationException">Thrown when an entity is in an inconsistent state to perform the operation.</exception>
		/// <exception cref="DatabaseException">Thrown when a database error is encountered while saving.
		/// Can also occur if a database connection cannot be established.</exception>
		/// <param name="mergeRule">The rule to use when saving records into this table.</param>
		/// <param name="dbOperation">The database connection and transaction context to use when saving to the database.</param>
		protected override void SaveInternal(TableMergeRule mergeRule, DbOperationContext dbOperation)
		{
			// The header is saved before the child lists, and only lists that have been loaded are
			// saved. A list that was never touched is left alone in the database.
			base.SaveInternal(mergeRule, dbOperation);
			if (MyDHO.HasAccountLinesBeenLoaded)
				AccountLines.SaveForParent(dbOperation);
			if (MyDHO.HasTaxLinesBeenLoaded)
				TaxLines.SaveForParent(dbOperation);
		}



		/// <summary>
		/// Accept the changes made to this entity.  This effectively copies the current values
		/// into the default values.
		/// </summary>
		/// <exception cref="InvalidOperationException">Thrown when an entity is in an inconsistent state to perform the operation.</exception>
		public override void AcceptChanges()
		{
			// Child lists accept their changes before the base class does, so the header's state
			// is reset last.
			PrepareToAcceptChanges();

			// Shortcut if nothing loaded.
			if (MyDHO.HasAccountLinesBeenLoaded)
				AccountLines.AcceptChanges();
			if (MyDHO.HasTaxLinesBeenLoaded)
				TaxLines.AcceptChanges();
	
			base.AcceptChanges();
		}


		/// <summary>
		/// Performs the actual delete of the entity against the database, using the specified database
		/// connection and transaction.
		/// </summary>
		/// <param name="dbOperation">The DbOperationContext context to use when performing the delete.</param>
		/// <exception cref="DatabaseException">Can occur if a database connection cannot be made,
		/// or if a database error occurs.  Always occurs when Exception.IsTransactionAborted is true.</exception>
		/// <exception cref="DeleteException">Not related to database access, but an inconsistent state of the entity.</exception>
		protected override void DeleteInternal(DbOperationContext dbOperation)
		{
			// Child rows are deleted by parent before the header row is deleted. This covers every
			// child in the database, including children that were never loaded into this instance.
			RcEntryGJAccountDLO.Instance.DeleteForParent(MyDHO, dbOperation);
			RcEntryGJTaxDLO.Instance.DeleteForParent(MyDHO, dbOperation);
			base.DeleteInternal(dbOperation);
		}
				
		/// <summary>
		/// Marks the entity as deleted, so that when its save methods it is removed from the database.
		/// </summary> 
		public override void MarkAsDeleted()
		{
			// Only lists that have been loaded are marked. Rows that were never loaded are removed
			// later by DeleteInternal through DeleteForParent.
			if (MyDHO.HasAccountLinesBeenLoaded)
				AccountLines.MarkAsDeleted();
			if (MyDHO.HasTaxLinesBeenLoaded)
				TaxLines.MarkAsDeleted();
			
			base.MarkAsDeleted();
		}
			
		/// <summary>Runs validation checks on the object.</summary>
		/// <param name="problemList">List to that any validation problems should be added to.</param>
		/// <remarks>Do not directly call this method unless you are calling it as the first part
		/// of an overriden to add your custom code.  All code to validate an object should
		/// be called through Validate or isValid([out][out])</remarks>
		public override bool Validate(ValidationProblemList problemList)
		{
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Validation))
			{
				this.Log.Debug(LogCategory.Validation, "Validating entire RcEntryGJ");
			}
			
			// First validate the collected objects.
			if (MyDHO.HasAccountLinesBeenLoaded)
				AccountLines.Validate(problemList);
			if (MyDHO.HasTaxLinesBeenLoaded)
				TaxLines.Validate(problemList);

			// Then validate the entity.  This allows things like uniquness
			// checking to work in the collections first before saving the
			// self.  This is a little different behavior than is typical
			// in the objects.  This will allow the overridden validation
			// to be a little different than typical in that it can use
			// the children.
			return base.Validate(problemList);
		}
		
		/// <summary>
		/// Unhooks the object from its data source.
		/// </summary>
		private void DetachFromWrappers()
		{
			m_accountLines = null;
			m_taxLines = null;
		}

		/// <summary>
		/// Makes this object part of a parent also being part of another entity.
		/// </summary>
		/// <param name="dho">A DHO that provide the data source for this entity.</param>
		protected override void AttachToDataSource(EntityDHO dho)
		{
			// The cached list wrappers point at the old DHO's lists, so they are dropped and
			// AccountLines and TaxLines rebuild them over the new source.
			DetachFromWrappers();
			
			base.AttachToDataSource(dho);
		}

		/// <summary>
		/// Detaches this entity from its data source.
		/// </summary>
		protected override void DetachFromDataSource()
		{
			DetachFromWrappers();
			
			base.DetachFromDataSource();	
		}
		
		/// <summary>
		/// Reinitializes the entity as an added entity.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			
			// The ID is cleared so that the next save gets a fresh ID instead of overwriting the
			// old row. The children are then reset to added as well.
			MyDHO.ID = 0;
			if (DHO != null && MyDHO.HasAccountLinesBeenLoaded)
				AccountLines.ResetAsAdded();
			if (DHO != null && MyDHO.HasTaxLinesBeenLoaded)
				TaxLines.ResetAsAdded();
		}
		

		/// <summary>Copies all properties for this entity and its chidren that are not stored in the entity.</summary>
		/// <param name="target">The target object to which all properties should be copied.</param>
		protected override void CopyNonDHOFieldsInChildrenTo(Object target)
		{
			// Because of the `as` cast, a non-null target of the wrong type also raises this
			// exception, even though the message says the target is null.
			RcEntryGJ targetSubclass = target as RcEntryGJ;
			if (targetSubclass == null)
			{
				throw new ArgumentException("Parameter Target is null", "target");
			}

			
			base.CopyNonDHOFieldsInChildrenTo(target);
			// Children are matched by position, so the target must hold at least as many lines in
			// the same order, or the index will run out of range.
			if (DHO != null && MyDHO.HasAccountLinesBeenLoaded)
				for (int i=0; i < AccountLines.Count; i++)
					AccountLines[i].CopyNonDHOFieldsTo(targetSubclass.AccountLines[i]);
			if (DHO != null && MyDHO.HasTaxLinesBeenLoaded)
				for (int i=0; i < TaxLines.Count; i++)
					TaxLines[i].CopyNonDHOFieldsTo(targetSubclass.TaxLines[i]);

			return;
		}

		/// <summary>
		/// Merges the entity from disk into the a temp copy of the entity.
		/// </summary>
		/// <param name="fromDisk">Entity from disk.</param>
		/// <param name="throwIfMergeRequired">if set to <c>true</c> throw a merge exception if this entity cannot be merged.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			
			RcEntryGJ fromDiskEntity = fromDisk as RcEntryGJ;
			if (fromDiskEntity == null)
			{
				throw new MergePropertyException("RcEntryGJ", "none", this, null);
			}
			
			object exProperty;

    		bool hadOriginal;
			// If an original value was recorded, it is compared with the value on disk. If there
			// is none, the current value is used. A difference from disk throws only when both
			// sides changed the field to different values. Otherwise the value from disk is taken.
			hadOriginal = this.GetOriginalFieldValue("ID", out exProperty);
			if (!hadOriginal) {exProperty = this.ID;}
			if (!object.Equals(exProperty, fromDiskEntity.ID) )
			{
				if (hadOriginal && !object.Equals(this.ID, fromDiskEntity.ID))
				{
					throw new MergePropertyException("RcEntryGJ", "ID", this.ID, fromDiskEntity.ID);
				}
				else
				{
					this.ID = fromDiskEntity.ID;
				}
			}
    		hadOriginal = this.GetOriginalFieldValue("NextDue", out exProperty);
			if (!hadOriginal) {exProperty = this.NextDue;}
			if (!object.Equals(exProperty, fromDiskEntity.NextDue) )
			{
				if (hadOriginal && !object.Equals(this.NextDue, fromDiskEntity.NextDue))
				{
					throw new MergePropertyException("RcEntryGJ", "NextDue", this.NextDue, fromDiskEntity.NextDue);
				}
				else
				{
					this.NextDue = fromDiskEntity.NextDue;
				}
			}
    		hadOriginal = this.GetOriginalFieldValue("RcEntryName", out exProperty);
			if (!hadOriginal) {exProperty = this.RcEntryName;}
			if (!object.Equals(exProperty, fromDiskEntity.RcEntryName) )
			{
				if (hadOriginal && !object.Equals(this.RcEntryName, fromDiskEntity.RcEntryName))
				{
					throw new MergePropertyException("RcEntryGJ", "RcEntryName", this.RcEntryName, fromDiskEntity.RcEntryName);
				}
				else
				{
					this.RcEntryName = fromDiskEntity.RcEntryName;
				}
			}
    		hadOriginal = this.GetOriginalFieldValue("LastPosted", out exProperty);
			if (!hadOriginal) {exProperty = this.LastPosted;}
			if (!object.Equals(exProperty, fromDiskEntity.LastPosted) )
			{
				if (hadOriginal && !object.Equals(this.LastPosted, fromDiskEntity.LastPosted))
				{
					throw new MergePropertyException("RcEntryGJ", "LastPosted", this.LastPosted, fromDiskEntity.LastPosted);
				}
				else
				{
					this.LastPosted = fromDiskEntity.LastPosted;
				}
			}
    		hadOriginal = this.GetOriginalFieldValue("EndOfMonth", out exProperty);
			if (!hadOriginal) {exProperty = this.EndOfMonth;}
			if (!object.Equals(exProperty, fromDiskEntity.EndOfMonth) )
			{
				if (hadOriginal && !object.Equals(this.EndOfMonth, fromDiskEntity.EndOfMonth))
				{
					throw new MergePropertyException("RcEntryGJ", "EndOfMonth", this.EndOfMonth, fromDiskEntity.EndOfMonth);
				}
				else
				{
					this.EndOfMonth = fromDiskEntity.EndOfMonth;
				}
			}
    		hadOriginal = this.GetOriginalFieldValue("Frequency", out exProperty);
			if (!hadOriginal) {exProperty = this.Frequency;}
			if (!object.Equals(exProperty, fromDiskEntity.Frequency) )
			{
				if (hadOriginal && !object.Equals(this.Frequency, fromDiskEntity.Frequency))
				{
					throw new MergePropertyException("RcEntryGJ", "Frequency", this.Frequency, fromDiskEntity.Frequency);
				}
				else
				{
					this.Frequency = fromDiskEntity.Frequency;
				}
			}
    		hadOriginal = this.GetOriginalFieldValue("Comment", out exProperty);
			if (!hadOriginal) {exProperty = this.Comment;}
			if (!object.Equals(exProperty, fromDiskEntity.Comment) )
			{
				if (hadOriginal && !object.Equals(this.Comment, fromDiskEntity.Comment))
				{
					throw new MergePropertyException("RcEntryGJ", "Comment", this.Comment, fromDiskEntity.Comment);
				}
				else
				{
					this.Comment = fromDiskEntity.Comment;
				}
			}
    		hadOriginal = this.GetOriginalFieldValue("Source", out exProperty);
			if (!hadOriginal) {exProperty = this.Source;}
			if (!object.Equals(exProperty, fromDiskEntity.Source) )
			{
				if (hadOriginal && !object.Equals(this.Source, fromDiskEntity.Source))
				{
					throw new MergePropertyException("RcEntryGJ", "Source", this.Source, fromDiskEntity.Source);
				}
				else
				{
					this.Source = fromDiskEntity.Source;
				}
			}
    		hadOriginal = this.GetOriginalFieldValue("ForeignCurrency", out exProperty);
			if (!hadOriginal) {exProperty = this.ForeignCurrency;}
			if (!object.Equals(exProperty, fromDiskEntity.ForeignCurrency) )
			{
				if (hadOriginal && !object.Equals(this.ForeignCurrency, fromDiskEntity.ForeignCurrency))
				{
					throw new MergePropertyException("RcEntryGJ", "ForeignCurrency", this.ForeignCurrency, fromDiskEntity.ForeignCurrency);
				}
				else
				{
					this.ForeignCurrency = fromDiskEntity.ForeignCurrency;
				}
			}
    		hadOriginal = this.GetOriginalFieldValue("CurrencyUsed", out exProperty);
			// CurrencyUsed is compared by ID, since the original value is tracked as an ID.
			if (!hadOriginal) {exProperty = this.CurrencyUsed.ID;}
			if (!object.Equals(exProperty, fromDiskEntity.CurrencyUsed.ID) )
			{
				if (hadOriginal && !object.Equals(this.CurrencyUsed.ID, fromDiskEntity.CurrencyUsed.ID))
				{
					throw new MergePropertyException("RcEntryGJ", "CurrencyUsed", this.CurrencyUsed, fromDiskEntity.CurrencyUsed);
				}
				else
				{
					this.CurrencyUsed = fromDiskEntity.CurrencyUsed;
				}
			}
			hadOriginal = this.GetOriginalFieldValue("ExchRate", out exProperty);
			if (!hadOriginal) {exProperty = this.ExchRate;}
			if (!object.Equals(exProperty, fromDiskEntity.ExchRate) )
			{
				if (hadOriginal && !object.Equals(this.ExchRate, fromDiskEntity.ExchRate))
				{
					throw new MergePropertyException("RcEntryGJ", "ExchRate", this.ExchRate, fromDiskEntity.ExchRate);
				}
				else
				{
					this.ExchRate = fromDiskEntity.ExchRate;
				}
			}
    		hadOriginal = this.GetOriginalFieldValue("AlocToAll", out exProperty);
			if (!hadOriginal) {exProperty = this.AlocToAll;}
			if (!object.Equals(exProperty, fromDiskEntity.AlocToAll) )
			{
				if (hadOriginal && !object.Equals(this.AlocToAll, fromDiskEntity.AlocToAll))
				{
					throw new MergePropertyException("RcEntryGJ", "AlocToAll", this.AlocToAll, fromDiskEntity.AlocToAll);
				}
				else
				{
					this.AlocToAll = fromDiskEntity.AlocToAll;
				}
			}
			// Entity-specific merging runs after all the scalar fields have been reconciled.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Creates a new entity that contains this entity.
		/// </summary>
		/// <returns>A new instance of BusinessEntity that is separate from the current instance.</returns>
		protected override Entity NewBasedOnCurrent()
		{
			RcEntryGJ newCurrent = new RcEntryGJ();
			
			// Load based on the key in the dho. (don't go to the entity, we don't want to be constrained
			// by the visible implementation there).
			newCurrent.LoadByKey(this.DHO.Key);
			return newCurrent;
		}

		/// <summary>
		/// Loads the properties from the dho based on the specified key.
		/// </summary>
		/// <param name="keyInfo">The keyInfo to use in the load.</param>
		/// <exception cref="DatabaseException">Thrown when a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		/// <exception cref="LoadException">Thrown when the load required a merge when protectChangesFromMerge was specified
		/// or when the key did not find the record.</exception>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			Load(keyInfo);
		}

		// Static MainFrame delete and count methods
		/// <summary>
		/// Delete all data in the RCEntryGJ table. 
		/// </summary>
		/// <returns>Number of records deleted</returns>
		/// <exception cref="DatabaseException">Thrown if a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		public static int DeleteAll()
		{
			int deleteResult = 0;
			try 
			{
				deleteResult = RcEntryGJDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException db)
			{
				// Allow DatabaseExceptions which were preceeded by a transaction problem to pass through.
				// Handle others that occur outside of a transaction.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				// Not in a transaction we do some more processing.
				DomainExceptionHandler.HandleException(db);
			}

			return deleteResult;
		}

		/// <summary>
		/// Count all data in the RCEntryGJ table. 
		/// </summary>
		/// <returns>Total count of records</returns>
		/// <exception cref="DatabaseException">Thrown if a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		public static long CountAll()
		{
			// Despite its name, this variable holds the row count.
			long deleteResult = 0;
			try 
			{
				deleteResult = RcEntryGJDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException db)
			{
				// Allow DatabaseExceptions which were preceeded by a transaction problem to pass through.
				// Handle others that occur outside of a transaction.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				// Not in a transaction we do some more processing.
				DomainExceptionHandler.HandleException(db);
			}

			return deleteResult;
		}
		/// <summary>
		/// Determines whether the one or more RCEntryGJ exist.
		/// </summary>
		/// <exception cref="DatabaseException">Thrown if a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		/// <returns><c>true</c> if one ore more entries exist; otherwise, <c>false</c>.</returns>
		public static bool DoesAnyExist()
		{
			bool doesExist = false;
			try
			{
				doesExist = RcEntryGJDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException db)
			{
				// Allow DatabaseExceptions which were preceeded by a transaction problem to pass through.
				// Handle others that occur outside of a transaction.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				// Not in a transaction we do some more processing.
				DomainExceptionHandler.HandleException(db);
			}	
			
			return doesExist;
		}
		/// <summary>Deletes a single RCEntryGJRow</summary>
		/// <param name="id">To be used in key</param>
		/// <exception cref="DatabaseException">Thrown when a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		/// <exception cref="NotFoundException">Thrown when the record identified by the key did not exist in the data
		/// source.</exception>
		public static void Delete(int id)
		{
			try 
			{
				RcEntryGJDLO.Instance.DeleteKeys(new KeyInfoBase[] { 
					new KeyInfo<int>(id)},
					ConnectionManager.Instance.GlobalOperation);
				
			}
			catch (DatabaseException db)
			{
				// Allow DatabaseExceptions which were preceeded by a transaction problem to pass through.
				// Handle others that occur outside of a transaction.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				// Not in a transaction we do some more processing.
				DomainExceptionHandler.HandleException(db);
			}
		}

		/// <summary>
		/// Loads the entity using the specified key, and only tries to load (return
		/// false if the row does not exist.
		/// The key will be set by the specified key.
		/// </summary>
		/// <param name="id">The id of the entity</param>
		/// <returns><c>true</c> if the row exists; otherwise, <c>false</c>.</returns>
		/// <exception cref="DatabaseException">Thrown when a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		public bool Load(int id) 
		{
			// TryLoad returns false for a missing row instead of throwing.
			bool exists = TryLoad(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id));
			if (exists)
			{
				// Fire PropertySet events for all the properties being populated
				// in case you don't set all the UI properties
				PostPropertySet("", null);
			}
			return exists;
		}


		/// <summary>
		/// Loads the entity using the specified key, and requires that it exist.
		/// The key will be set by the specified key.
		/// </summary>
		/// <param name="id">The id of the entity</param>
		/// <exception cref="DatabaseException">Thrown when a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		/// <exception cref="LoadException">Thrown when the load could not be performed.</exception>
		public void LoadExists(int id) 
		{
			// This throws when the row is missing, so the notification only runs after a
			// successful load.
			Load(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id));
			
			// Fire PropertySet events for all the properties being populated
			// in case you don't set all the UI properties
			PostPropertySet("", null);
		}

		/// <summary>
		/// Determines whether entity exists in the database.
		/// </summary>
		/// <param name="id">The id of the entity</param>
		/// <returns><c>true</c> if the row exists; otherwise, <c>false</c>.</returns>
		/// <exception cref="DatabaseException">Thrown when a database connection cannot be made and/or the operation
		/// is aborted.  Alway occurs when Exception.IsTransactionAborted is true.</exception>
		public static bool DoesExist(int id)
		{
			bool exists = false;
			try 
			{
				exists = Entity.DoesEntityExist(new KeyInfo<int>(id), RcEntryGJDLO.Instance, 
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException db)
			{
				// Allow DatabaseExceptions which were preceeded by a transaction problem to pass through.
				// Handle others that occur outside of a transaction.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				// Not in a transaction we do some more processing.
				DomainExceptionHandler.HandleException(db);
			}

			return exists;	
		}
	
		/// <summary>
		/// Delete all RCEntryGJ rows that meet the filter criteria.
		/// </summary>
		/// <param name="filter">The filter.</param>
		/// <exception cref="DatabaseException">Can occur if a database connection cannot be made,
		/// or if a database error occurs.  Always occurs when Exception.IsTransactionAborted is true.</exception>
		public static void Delete(EntityFilter filter)
		{
			try 
			{
				RcEntryGJDLO.Instance.Delete(filter, 
					ConnectionManager.Instance.GlobalOperation);
				
			}
			catch (DatabaseException db)
			{
				// Allow DatabaseExceptions which were preceeded by a transaction problem to pass through.
				// Handle others that occur outside of a transaction.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				// Not in a transaction we do some more processing.
				DomainExceptionHandler.HandleException(db);
			}
		}
		#endregion

	    #region Events
		/// <summary>
		/// Allow clients to handle the RcEntryGJSaved event.  This event is fired anywhere
		/// RcEntryGJ is [Added/Modified/Deleted] (That is created, modified or deleted via an instance or using a static method).
		/// It is not fired for saves to child business objects that can also be independently saved.
		/// </summary>
        public static event SavedEventHandler RcEntryGJSaved
		{
			add
			{
				// Handlers are registered per type, so they fire for saves made through any
				// instance and through the static methods.
				Entity.AddStaticSavedEventHandler(value, typeof(RcEntryGJ));
			}
			remove
			{
				Entity.RemoveStaticSavedEventHandler(value, typeof(RcEntryGJ));
			}
		}
		
		/// <summary>
		/// Allow clients to handle the RcEntryGJDeleted event.  This event is fired anywhere
		/// RcEntryGJ is deleted (That is created, modified or deleted via an instance or using a static method).
		/// It is not fired for deletes to child business objects that can also be independently deleted.
		/// </summary>
		public static event DeletedEventHandler RcEntryGJDeleted
		{
			add
			{
				Entity.AddStaticDeletedEventHandler(value, typeof(RcEntryGJ));
			}
			remove
		    {
		        Entity.RemoveStaticDeletedEventHandler(value, typeof(RcEntryGJ));
		    }
		}
		#endregion

		/// <summary>
		/// Delete a RCEntry or MatchingTRX
		/// </summary>
		public override void DeleteRcEntry()
		{
			// A missing entry is treated as already deleted and returns quietly, so calling this
			// twice does nothing the second time.
			if (!DoesExist(ID))
			{
				// The entry may already be gone, since DeleteRcEntry can be called
				// a second time when the raw data is refreshed.
				return;
			}

			// As the RCGenId is need to delete the project, so delete the project first and than the account
			RcEntryGJAccountList accounts = new RcEntryGJAccountList();
			// Account lines are loaded fresh from the database by header ID, not taken from
			// AccountLines, so lines that were never loaded into this instance are still removed.
			accounts.Load(new RcEntryGJAccountByGJIDFilter(ID));
			// Project lines are deleted first because their filter needs each account's RCGenId
			// and LineNum, and those values are gone once the account rows are deleted.
			foreach (RcEntryGJAccount account in accounts)
			{
				RcEntryGJProject.Delete(new RcEntryGJProjectByGJIDFilter(account.RCGenId, account.LineNum));
			}
			// Marking and then saving the list is what removes the account rows from the database.
			accounts.MarkAsDeleted();
			accounts.Save();

			// Tax lines are deleted last, using the same header ID filter as the account lines.
			RcEntryGJTax.Delete(new RcEntryGJAccountByGJIDFilter(ID));
		} 

		/// <summary>
		/// Save this RCEntry or MatchingTRX
		/// </summary>
		public override void SaveRcEntry()
		{
			// Ensure correct line numbers
			short glineNum = 0;
			// Line numbers are rewritten from scratch on every save, so account lines are numbered
			// 1, 2, 3 in current list order no matter what numbers they held before. Three account
			// lines that previously held 4, 7 and 9 are saved as 1, 2 and 3.
			for (int i = 0; i < AccountLines.Count; i++)
			{
				RcEntryGJAccount account = AccountLines[i];
				// The counter is a short, so more than 32767 account lines would wrap to a
				// negative number.
				account.LineNum = ++glineNum;

				// Project line numbers restart at 1 under each account line. Account 1 with two
				// projects and account 2 with one give project numbers 1, 2 and then 1 again.
				short plineNum = 0;
				for (int j = 0; j < account.ProjectLines.Count; j++)
				{
					RcEntryGJProject project = account.ProjectLines[j];
					project.LineNumAc = ++plineNum;
				}
			}


			// Renumbering happens before Save so the saved rows and their children carry the new
			// numbers.
			Save();
		}

    }
}
