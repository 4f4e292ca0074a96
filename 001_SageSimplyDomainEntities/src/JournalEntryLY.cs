namespace Sage.Simply.Domain.Entities
{
	using global::System;
	using Sage.Simply.DataTypes;
	using Sage.Simply.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	
	using Sage.Simply.DataAccess.KeyInfoWrapper;
	
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.Simply.Domain.Entities;
	using Sage.Simply.Domain.Entities.Collections;
	using global::Simply.Domain.Utility;
	
	/// <summary>
	/// A journal entry for the previous fiscal year; it owns its account lines and tax lines, which
	/// are loaded, saved, validated, accepted and deleted together with it.
	/// </summary>
	public class JournalEntryLY : JourEntryNonCash
	{
		/// <summary>
		/// These lengths match the ValidateStringLength limits on Source, Comment and Comment2; if
		/// one changes, the matching attribute must change too.
		/// </summary>
		public const int LENGTH_SOURCE = 20;
		public const int LENGTH_COMMENT = 75;
		public const int LENGTH_COMMENT2 = 75;

		#region Constructors
	
		public JournalEntryLY() : base()
		{
			this.MergeRule = TableMergeRule.Full;
		}
		
		public JournalEntryLY(
			global::Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent,
			string parentPropertyName
		)
			: base(parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.Full;
		}
		
		public JournalEntryLY(
			global::Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent,
			string parentPropertyName,
			global::Sage.Simply.DataAccess.JournalEntryLYDHO dho
		)
			: base(parent, parentPropertyName)
		{
			this.SetDHO(dho);
			this.MergeRule = TableMergeRule.Full;
		}
		
		/// <summary>
		/// Sets only the key; no data is read until Load is called.
		/// </summary>
		public JournalEntryLY(
			int id,
			int compId
		)
		{
			this.MyDHO.ID = id;
			this.MyDHO.CompId = compId;
			this.MergeRule = TableMergeRule.Full;
		}		
		#endregion

		#region Data Access

		/// <summary>
		/// Gets the data access object that holds property values
		/// </summary>
		protected Sage.Simply.DataAccess.JournalEntryLYDHO MyDHO
		{			
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return (Sage.Simply.DataAccess.JournalEntryLYDHO)this.DHO; }
		}

		/// <summary>
		/// Gets the KeyInfo for this Entity's DHO
		/// </summary>
		public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYKey> Key
		{
			[global::System.Diagnostics.DebuggerStepThrough]
			get { return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYKey>)MyDHO.Key; }
		}


		#endregion


		#region Entity overrides
		/// <summary>
		/// Gets a value indicating if the Entity has any contained entities
		/// </summary>
		protected override bool HasAChild
		{
			get { return true; }
		}
		
		/// <summary>
		/// Gets the data layer object that matches this type of entity
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return JournalEntryLYDLO.Instance; }		
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Source property
		/// </summary>
		[ValidateStringLength(MaxLength = 20)]
		public override string Source
		{
			get { return base.Source; }
			set { base.Source = value; }
		}
		
		/// <summary>
		/// Gets or sets the Comment property
		/// </summary>
		[ValidateStringLength(MaxLength = 75)]
		public override string Comment
		{
			get { return base.Comment; }
			set { base.Comment = value; }
		}

		/// <summary>
		/// Gets or sets the Comment2 property
		/// </summary>
		[ValidateStringLength(MaxLength = 75)]
		public override string Comment2
		{
			get { return base.Comment2; }
			set { base.Comment2 = value; }
		}

		/// <summary>
		/// Gets AcctLinesLY wrapper collection
		/// </summary>
		public virtual JEntAcctLineLYList AcctLinesLY
		{
			// Created on first access; for an entry that already exists and has no line data yet,
			// all account lines are read at once, while a newly added entry starts empty without a
			// query.
			get
			{
				if (m_acctLinesLY == null)
				{
					m_acctLinesLY = new JEntAcctLineLYList(MyDHO.AcctLinesLY);
					m_acctLinesLY.SetParentInfo(this, "AcctLinesLY");
					if (!IsAdded && !MyDHO.AcctLinesLY.HasAnyDataBeenLoaded)
					{
						m_acctLinesLY.LoadAll();
					}
				}
				return m_acctLinesLY;
			}
		}
		private JEntAcctLineLYList m_acctLinesLY;

		/// <summary>
		/// Gets JournalTaxesLY wrapper collection
		/// </summary>
		public virtual JEntTaxLYList JournalTaxesLY
		{
			// Same lazy rule as AcctLinesLY: an existing entry loads every tax line on first
			// access, a newly added one does not.
			get
			{
				if (m_journalTaxesLY == null)
				{
					m_journalTaxesLY = new JEntTaxLYList(MyDHO.JournalTaxesLY);
					m_journalTaxesLY.SetParentInfo(this, "JournalTaxesLY");
					if (!IsAdded && !MyDHO.JournalTaxesLY.HasAnyDataBeenLoaded)
					{
						m_journalTaxesLY.LoadAll();
					}
				}
				return m_journalTaxesLY;
			}
		}
		private JEntTaxLYList m_journalTaxesLY;

		#endregion
	
		#region Other methods
		public override int LockNextPID()
		{
			return JournalEntryLYDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		public override int GetNextPID()
		{
			return JournalEntryLYDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		public override bool IsStatusChanged()
		{
			return JournalEntryLYDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		/// <summary>
		/// Creates a new blank "instance" of JournalEntryLY to be used by the CreateEntity method in the Entity
		/// </summary>
		///<returns>A new blank entity</returns>
		public override SimplyEntity CreateInstance()
		{
			return new Sage.Simply.Domain.Entities.JournalEntryLY();
		}

		/// <summary>
		/// Creates a DataHolderObject for this Entity
		/// </summary>
		/// <returns>Newly created DHO</returns>
		protected override EntityDHO CreateDHO()
		{
			return new Sage.Simply.DataAccess.JournalEntryLYDHO();
		}
		
		
		/// <summary>
		/// Loads all of the objects contained within the rows for this DHO
		/// </summary>
		/// <returns>True if the objects can be found otherwise false</returns>
		public override bool Load()
		{
			// Loads by the key already in the data holder; the property-set notice is raised only
			// when the row was found.
			bool retVal = Load
			(
				MyDHO.ID,
				MyDHO.CompId
			);
			if (retVal)
			{
				PostPropertySet(string.Empty, null);
			}
			return retVal;
		}
		
		public bool LoadWithChildren(
			int id,
			int compId
		)
		{
			return LoadWithChildren(
				new KeyInfo<JEntLYKey>(new JEntLYKey(id,compId))
			);
		}

		/// <summary>
		/// Rejects all changes to this Entity, since the last Load/Save/AcceptChanges, recursively including validation rules
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
			if (MyDHO.HasAcctLinesLYBeenLoaded)
			{
				AcctLinesLY.RejectChanges();
			}
			if (MyDHO.HasJournalTaxesLYBeenLoaded)
			{
				JournalTaxesLY.RejectChanges();
			}
		}
		
		/// <summary>
		/// The parent row is saved first so the children can be saved against it; a child
		/// collection that was never loaded is skipped because it holds no changes.
		/// </summary>
		protected override void SaveInternal(TableMergeRule mergeRule, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation)
		{
			base.SaveInternal(mergeRule, dbOperation);

			if (MyDHO.HasAcctLinesLYBeenLoaded)
			{
				AcctLinesLY.SaveForParent(dbOperation);
			}
			if (MyDHO.HasJournalTaxesLYBeenLoaded)
			{
				JournalTaxesLY.SaveForParent(dbOperation);
			}

		}
		
		/// <summary>
		/// Children accept their changes before the base call clears the parent's tracked state;
		/// only collections already loaded are touched, so accepting never triggers a database
		/// read.
		/// </summary>
		public override void AcceptChanges()
		{
			PrepareToAcceptChanges();
			if (MyDHO.HasAcctLinesLYBeenLoaded)
			{
				AcctLinesLY.AcceptChanges();
			}
			if (MyDHO.HasJournalTaxesLYBeenLoaded)
			{
				JournalTaxesLY.AcceptChanges();
			}
			base.AcceptChanges();
		}
		
		/// <summary>
		/// Child rows are deleted before the parent row, so no account line or tax line is left
		/// pointing at a removed entry; this runs whether or not the child collections were ever
		/// loaded.
		/// </summary>
		protected override void DeleteInternal(Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation)
		{
			JEntAcctLineLYDLO.Instance.DeleteForParent(MyDHO, dbOperation);
			JEntTaxLYDLO.Instance.DeleteForParent(MyDHO, dbOperation);
			base.DeleteInternal(dbOperation);
		}
		
		/// <summary>
		/// Marks the entity as being deleted causing any changes to be ignored the next time Save() is called
		/// </summary>
		/// <remarks>
		/// If executing within a TransactionScope, the delete will be rolled back if the transaction fails, and the 
		/// changes will be accepted if it succeeds.  If not within a TransactionScope, then MarkAsDeleted will behave
		/// the same as Delete.
		/// </remarks>
		public override void MarkAsDeleted()
		{
			if (MyDHO.HasAcctLinesLYBeenLoaded)
			{
				AcctLinesLY.MarkAsDeleted();
			}
			if (MyDHO.HasJournalTaxesLYBeenLoaded)
			{
				JournalTaxesLY.MarkAsDeleted();
			}
			base.MarkAsDeleted();
		}
		
		/// <summary>
		/// Loads all contained children of this entity.  For use if you want to loop through your
		/// code and do child only processing with children.
		/// </summary>
		/// <returns>False if some data was not found</returns>
		public override bool LoadChildren()
		{
			foreach(JEntAcctLineLY obj in AcctLinesLY)
			{
				if (!obj.LoadChildren())
				{
					return false;
				}
			}
			foreach(JEntTaxLY obj in JournalTaxesLY)
			{
				if (!obj.LoadChildren())
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Child problems are added to problemList before the entry's own rules run, and the result
		/// comes from the base validation alone.
		/// </summary>
		public override bool Validate(ValidationProblemList problemList)
		{
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.BusinessLogicLayer))
			{
				Log.Debug(LogCategory.BusinessLogicLayer, "Validating entire JournalEntryLY");
			}
		
			if (MyDHO.HasAcctLinesLYBeenLoaded)
			{
				AcctLinesLY.Validate(problemList);
			}
			if (MyDHO.HasJournalTaxesLYBeenLoaded)
			{
				JournalTaxesLY.Validate(problemList);
			}

			return base.Validate(problemList);
		}

		/// <summary>
		/// Dropping the cached wrappers makes the next access build them again over the new data
		/// holder, so they never keep pointing at the old one.
		/// </summary>
		private void DetachFromWrappers()
		{
			m_acctLinesLY = null;
			m_journalTaxesLY = null;
		}
		protected override void AttachToDataSource(EntityDHO dho)
		{
			DetachFromWrappers();
			base.AttachToDataSource (dho);
		}
		protected override void DetachFromDataSource()
		{
			DetachFromWrappers();
			base.DetachFromDataSource();
		}
		
		/// <summary>
		/// The key is reset to 0 so a later save inserts a new row; loaded children are reset too,
		/// so they are saved as new lines under the new entry.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			MyDHO.ID = 0;
			MyDHO.CompId = 0;
			if (DHO != null && MyDHO.HasAcctLinesLYBeenLoaded)
			{
				AcctLinesLY.ResetAsAdded();
			}
			if (DHO != null && MyDHO.HasJournalTaxesLYBeenLoaded)
			{
				JournalTaxesLY.ResetAsAdded();
			}
		}

		/// <summary>
		/// The target must be a JournalEntryLY whose loaded collections hold at least as many items
		/// as this one, in the same order, because items are paired by index.
		/// </summary>
		protected override void CopyNonDHOFieldsInChildrenTo(Object target)
		{
			JournalEntryLY targetEntity = target as JournalEntryLY;
			if (targetEntity == null)
			{
				throw new ArgumentException("Parameter Target is null", "target");
			}
			base.CopyNonDHOFieldsInChildrenTo(target);
			if (DHO != null && MyDHO.HasAcctLinesLYBeenLoaded)
			{
				for (int i=0; i< AcctLinesLY.Count; i++)
				{
					AcctLinesLY[i].CopyNonDHOFieldsTo(targetEntity.AcctLinesLY[i]);
				}
			}
			if (DHO != null && MyDHO.HasJournalTaxesLYBeenLoaded)
			{
				for (int i=0; i< JournalTaxesLY.Count; i++)
				{
					JournalTaxesLY[i].CopyNonDHOFieldsTo(targetEntity.JournalTaxesLY[i]);
				}
			}
		}

		/// <summary>
		/// Merges properties changed in this from another JournalEntryLY 
		/// </summary>
		/// <param name="fromDisk">The JournalEntryLY from disk to merge into this</param>
		/// <param name="throwIfMergeRequired">If true, then a MergePropertyException is thrown if both
		/// this and fromDisk had the property changed since the last change.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			JournalEntryLY fromDiskTyped = fromDisk as JournalEntryLY;
			if (fromDiskTyped == null)
			{
				throw new MergePropertyException("JournalEntryLY", "none", this, null);
			}
			object originalVal = null;
			bool fieldChangedByUser;
			fieldChangedByUser = base.GetOriginalFieldValue ("ID", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.ID;
			}
			if (!object.Equals(originalVal, fromDiskTyped.ID))
			{
				if (fieldChangedByUser && !object.Equals(this.ID, fromDiskTyped.ID))
				{
					throw new MergePropertyException("JournalEntryLY", "ID", this.ID, fromDiskTyped.ID);
				}
				this.ID = fromDiskTyped.ID;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("JourDate", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.JourDate;
			}
			if (!object.Equals(originalVal, fromDiskTyped.JourDate))
			{
				if (fieldChangedByUser && !object.Equals(this.JourDate, fromDiskTyped.JourDate))
				{
					throw new MergePropertyException("JournalEntryLY", "JourDate", this.JourDate, fromDiskTyped.JourDate);
				}
				this.JourDate = fromDiskTyped.JourDate;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("Module", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.Module;
			}
			if (!object.Equals(originalVal, fromDiskTyped.Module))
			{
				if (fieldChangedByUser && !object.Equals(this.Module, fromDiskTyped.Module))
				{
					throw new MergePropertyException("JournalEntryLY", "Module", this.Module, fromDiskTyped.Module);
				}
				this.Module = fromDiskTyped.Module;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("Type", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.Type;
			}
			if (!object.Equals(originalVal, fromDiskTyped.Type))
			{
				if (fieldChangedByUser && !object.Equals(this.Type, fromDiskTyped.Type))
				{
					throw new MergePropertyException("JournalEntryLY", "Type", this.Type, fromDiskTyped.Type);
				}
				this.Type = fromDiskTyped.Type;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("Source", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.Source;
			}
			if (!object.Equals(originalVal, fromDiskTyped.Source))
			{
				if (fieldChangedByUser && !object.Equals(this.Source, fromDiskTyped.Source))
				{
					throw new MergePropertyException("JournalEntryLY", "Source", this.Source, fromDiskTyped.Source);
				}
				this.Source = fromDiskTyped.Source;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("Comment", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.Comment;
			}
			if (!object.Equals(originalVal, fromDiskTyped.Comment))
			{
				if (fieldChangedByUser && !object.Equals(this.Comment, fromDiskTyped.Comment))
				{
					throw new MergePropertyException("JournalEntryLY", "Comment", this.Comment, fromDiskTyped.Comment);
				}
				this.Comment = fromDiskTyped.Comment;
			}

			// Currency is compared by ID, since the original value is tracked as an ID.
			fieldChangedByUser = base.GetOriginalFieldValue ("Currency", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.Currency.ID;
			}
			if (!object.Equals(originalVal, fromDiskTyped.Currency.ID))
			{
				if (fieldChangedByUser && !object.Equals(this.Currency.ID, fromDiskTyped.Currency.ID))
				{
					throw new MergePropertyException("JournalEntryLY", "Currency", this.Currency, fromDiskTyped.Currency);
				}
				this.Currency = fromDiskTyped.Currency;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("ExchRate", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.ExchRate;
			}
			if (!object.Equals(originalVal, fromDiskTyped.ExchRate))
			{
				if (fieldChangedByUser && !object.Equals(this.ExchRate, fromDiskTyped.ExchRate))
				{
					throw new MergePropertyException("JournalEntryLY", "ExchRate", this.ExchRate, fromDiskTyped.ExchRate);
				}
				this.ExchRate = fromDiskTyped.ExchRate;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("RecId", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.RecId;
			}
			if (!object.Equals(originalVal, fromDiskTyped.RecId))
			{
				if (fieldChangedByUser && !object.Equals(this.RecId, fromDiskTyped.RecId))
				{
					throw new MergePropertyException("JournalEntryLY", "RecId", this.RecId, fromDiskTyped.RecId);
				}
				this.RecId = fromDiskTyped.RecId;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("PymtClass", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.PymtClass;
			}
			if (!object.Equals(originalVal, fromDiskTyped.PymtClass))
			{
				if (fieldChangedByUser && !object.Equals(this.PymtClass, fromDiskTyped.PymtClass))
				{
					throw new MergePropertyException("JournalEntryLY", "PymtClass", this.PymtClass, fromDiskTyped.PymtClass);
				}
				this.PymtClass = fromDiskTyped.PymtClass;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("Comment2", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.Comment2;
			}
			if (!object.Equals(originalVal, fromDiskTyped.Comment2))
			{
				if (fieldChangedByUser && !object.Equals(this.Comment2, fromDiskTyped.Comment2))
				{
					throw new MergePropertyException("JournalEntryLY", "Comment2", this.Comment2, fromDiskTyped.Comment2);
				}
				this.Comment2 = fromDiskTyped.Comment2;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("Cmt2Date", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.Cmt2Date;
			}
			if (!object.Equals(originalVal, fromDiskTyped.Cmt2Date))
			{
				if (fieldChangedByUser && !object.Equals(this.Cmt2Date, fromDiskTyped.Cmt2Date))
				{
					throw new MergePropertyException("JournalEntryLY", "Cmt2Date", this.Cmt2Date, fromDiskTyped.Cmt2Date);
				}
				this.Cmt2Date = fromDiskTyped.Cmt2Date;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("Exported", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.Exported;
			}
			if (!object.Equals(originalVal, fromDiskTyped.Exported))
			{
				if (fieldChangedByUser && !object.Equals(this.Exported, fromDiskTyped.Exported))
				{
					throw new MergePropertyException("JournalEntryLY", "Exported", this.Exported, fromDiskTyped.Exported);
				}
				this.Exported = fromDiskTyped.Exported;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("CompId", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.CompId;
			}
			if (!object.Equals(originalVal, fromDiskTyped.CompId))
			{
				if (fieldChangedByUser && !object.Equals(this.CompId, fromDiskTyped.CompId))
				{
					throw new MergePropertyException("JournalEntryLY", "CompId", this.CompId, fromDiskTyped.CompId);
				}
				this.CompId = fromDiskTyped.CompId;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("IsAccountantEntry", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.IsAccountantEntry;
			}
			if (!object.Equals(originalVal, fromDiskTyped.IsAccountantEntry))
			{
				if (fieldChangedByUser && !object.Equals(this.IsAccountantEntry, fromDiskTyped.IsAccountantEntry))
				{
					throw new MergePropertyException("JournalEntryLY", "IsAccountantEntry", this.IsAccountantEntry, fromDiskTyped.IsAccountantEntry);
				}
				this.IsAccountantEntry = fromDiskTyped.IsAccountantEntry;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("EImport", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.EImport;
			}
			if (!object.Equals(originalVal, fromDiskTyped.EImport))
			{
				if (fieldChangedByUser && !object.Equals(this.EImport, fromDiskTyped.EImport))
				{
					throw new MergePropertyException("JournalEntryLY", "EImport", this.EImport, fromDiskTyped.EImport);
				}
				this.EImport = fromDiskTyped.EImport;
			}

			fieldChangedByUser = base.GetOriginalFieldValue ("IsPostedAfterYrEnd", out originalVal);
			if (!fieldChangedByUser)
			{
				originalVal = this.IsPostedAfterYrEnd;
			}
			if (!object.Equals(originalVal, fromDiskTyped.IsPostedAfterYrEnd))
			{
				if (fieldChangedByUser && !object.Equals(this.IsPostedAfterYrEnd, fromDiskTyped.IsPostedAfterYrEnd))
				{
					throw new MergePropertyException("JournalEntryLY", "IsPostedAfterYrEnd", this.IsPostedAfterYrEnd, fromDiskTyped.IsPostedAfterYrEnd);
				}
				this.IsPostedAfterYrEnd = fromDiskTyped.IsPostedAfterYrEnd;
			}

			// Runs after all field merges, so it sees the merged values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		
		/// <summary>
		/// Builds a fresh entity from the stored row with the same key, giving a copy of what is on
		/// disk.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			JournalEntryLY current = new JournalEntryLY();
			current.LoadByKey(this.DHO.Key);
			return current;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		#endregion
		
		#region Statics

		/// <summary>
		/// Deletes all JournalEntryLY objects
		/// </summary>
		/// <remarks>
		/// This method is for debugging only, and should never be used in a production application
		/// </remarks>
		/// <returns>The number of rows affected</returns>
		public static int DeleteAll()
		{
			int rowsAffected = 0;
			
			// Inside a transaction the error is rethrown so the caller can roll back; outside one
			// it is handled here and 0 is returned.
			try
			{
				rowsAffected = JournalEntryLYDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (global::Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
			
			return rowsAffected;
		}

		/// <summary>
		/// Returns the count of all JournalEntryLY objects
		/// </summary>
		/// <returns>The count if successful, or 0 if an exception was thrown and no transaction</returns>
		public static long CountAll()
		{
			long returnVal = 0;
			
			try
			{
				returnVal = JournalEntryLYDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (global::Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
			
			return returnVal;
		}
		
		/// <summary>
		/// Determines if any JournalEntryLY objects exist in the database
		/// </summary>
		/// <remarks>Can be used to warn users if production data does or does not exist</remarks>
		/// <returns>True if any JournalEntryLY objects exist in the database</returns>
		public static bool DoesAnyExist()
		{
			bool returnVal = false;
			
			try
			{
				returnVal = JournalEntryLYDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (global::Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
			
			return returnVal;
		}
		
		/// <summary>
		/// Deletes the JournalEntryLY matching the key
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="compId">CompId</param>
		public static void Delete(
			int id,
			int compId
		)
		{
			try
			{
				JournalEntryLYDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<JEntLYKey>(new JEntLYKey(id,compId))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (global::Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
		}

				
		/// <summary>
		/// Loads the JournalEntryLY objects
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="compId">CompId</param>
		/// <returns>True if found, false if not found</returns>
		public bool Load(
			int id,
			int compId
		)
		{
			bool retVal = TryLoad(new KeyInfo<JEntLYKey>(new JEntLYKey(id,compId)));
			if (retVal)
			{
				PostPropertySet(string.Empty, null);
			}
			return retVal;
		}

		/// <summary>
		/// Unlike Load(id, compId), this uses the base Load, which expects the row to exist, and
		/// raises the property-set notice whether or not it was found.
		/// </summary>
		public void LoadExists(
			int id,
			int compId
		)
		{
			Load(new KeyInfo<JEntLYKey>(new JEntLYKey(id,compId)));
			PostPropertySet(string.Empty, null);
		}
		
		/// <summary>
		/// Determines whether the JournalEntryLY matching the key exists
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="compId">CompId</param>
		/// <returns>Returns true if the key exists</returns>
		public static bool DoesExist(
			int id,
			int compId
		)
		{
			bool returnVal = false;
			try
			{
				// Outside a transaction a database error gives false, the same result as a missing
				// key.
				returnVal = Entity.DoesEntityExist(new KeyInfo<JEntLYKey>(new JEntLYKey(id,compId)), JournalEntryLYDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (global::Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
			return returnVal;
		}
		
		/// <summary>
		/// Deletes all objects matching the filter
		/// </summary>
		/// <param name="filter">The filter to apply to the delete</param>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				JournalEntryLYDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (global::Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
		}

		/// <summary>
		/// Occurs when the JournalEntryLY objects is saved
		/// </summary>
		public static event SavedEventHandler JournalEntryLYSaved
		{
			add { AddStaticSavedEventHandler(value, typeof(JournalEntryLY)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(JournalEntryLY)); }
		}
		
		/// <summary>
		/// Occurs when the JournalEntryLY objects is deleted
		/// </summary>
		///<seealso cref="Sage.DALRONO.ACS.Framework.BusinessLogic.Entity.MarkAsDeleted"/>
		public static event DeletedEventHandler JournalEntryLYDeleted
		{
			add { AddStaticDeletedEventHandler(value, typeof(JournalEntryLY)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(JournalEntryLY)); }
		}
		#endregion
		/// <summary>
		/// The base class reaches the account lines through this property, so reading it can load
		/// them as AcctLinesLY does.
		/// </summary>
		public override global::Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList JournalAccounts
		{
			get
			{
				return this.AcctLinesLY;
			}
		}
		public override global::Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList JournalTaxes
		{
			get
			{
				return this.JournalTaxesLY;
			}
		}
		/// <summary>
		/// Only the first posting to the prior year sets FirstJNumLY; once PstedToLY is true, later
		/// entries leave the stored number unchanged.
		/// </summary>
		protected override void UpdateFirstJNum()
		{
			if (!CompShared.Instance.PstedToLY)
			{
				CompShared.Instance.FirstJNumLY = this.ID;
				CompShared.Instance.PstedToLY = true;
			}
		}
		protected override JEntAcctLine CreateJEntAcctLine()
		{
			return new JEntAcctLineLY();
		}
		/// <summary>
		/// This returns a JEntTaxLY, matching the JEntTaxLYList tax collection of this entity,
		/// so the tax line made here is of the LY type used by JournalTaxesLY.
		/// </summary>
		protected override global::Sage.Simply.Domain.Entities.JEntTax CreateJEntTax()
		{
			return new global::Sage.Simply.Domain.Entities.JEntTaxLY();
		}
	}
}
