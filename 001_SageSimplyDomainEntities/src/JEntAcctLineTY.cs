namespace Sage.Simply.Domain.Entities
{
	#region Using Directives
	using System;
	using System.Data.SqlTypes;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.Threading;

	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	
	
	using Sage.Simply.DataAccess;
	using Sage.Simply.Domain.Entities;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using global::Simply.Domain.Utility;
	using Sage.Simply.DataAccess.KeyInfoWrapper;
	#endregion //Using Directives

	public class JEntAcctLineTY : JEntAcctLine

	{
		public const int LENGTH_COMMENT = 75;
		
		private Sage.Simply.Domain.Entities.Collections.JEntProjLineTYList m_projectLinesTY = null;
		#region Constructors and initializers
		/// <summary>
		/// Create an empty instance
		/// </summary>
		public JEntAcctLineTY() : base()
		{
			// Every constructor sets the merge rule to Client, so every instance uses the same
			// merge behaviour whichever way it was created.
			MergeRule = TableMergeRule.Client;
		}

		/// <summary>
		/// Create an empty instance whose parent is the supplied <see cref="ITracksChanges"/> instance and whose parent property name is the supplied parentPropertyName. 
		/// This is required for entities whose parent has type ObjectDataSource&lt;DHO&gt;, where there is no one-to-one mapping between the Entity class and the DHO class
		/// </summary>
		/// <param name="parent">Parent entity</param>
		/// <param name="parentPropertyName">Parent property name</param>

		public JEntAcctLineTY(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Client;
		}
		
		/// <summary>
		/// Create an instance stuffed with the contents of the supplied dho. Associates the entity's parent 
		/// with the supplied parent and parentPropertyName. This is required for entities whose parent has type ObjectDataSource&lt;DHO&gt;, 
		/// where there is no one-to-one mapping between the Entity class and the DHO class
		/// </summary>
		/// <param name="parent">Parent entity</param>
		/// <param name="parentPropertyName">Parent property name</param>
		/// <param name="dho">Data holder object keyed for the entity to be created.</param>
		/// <exception cref="ArgumentNullException">Exception thrown if supplied argument is null</exception>
		public JEntAcctLineTY(ITracksChanges parent, string parentPropertyName, JEntAcctLineTYDHO dho) 
				: base(parent, parentPropertyName)
		{
			// The DHO is attached before the merge rule is set, so the entity is fully bound to
			// its data before anything else touches it.
			SetDHO(dho);

			MergeRule = TableMergeRule.Client;
		}

		
		/// <summary>
		/// Create an instance holding the supplied key values.
		/// </summary>
		public JEntAcctLineTY(int 	jEntId, short 	lineNum, int 	compId)
			
		{
			// These three values form the composite key (entry, line, company) that Load and
			// Delete later use to find this row.
			MyDHO.JEntId = 	jEntId;
			MyDHO.LineNum = 	lineNum;
			MyDHO.CompId = 	compId;
			
			MergeRule = TableMergeRule.Client;
		}
		#endregion Constructors and initializers
		#region Protected members
		/// <summary>
		/// Strongly typed data holder object. This should be used internally 
		/// by the entity instead of the exposed "DHO" property.
		/// </summary>
		protected JEntAcctLineTYDHO MyDHO
		{
			[DebuggerStepThrough] 
			get { return (JEntAcctLineTYDHO) DHO; }
		}
		#endregion Protected members

		/// <summary>
		/// Key information that uniquely identifies this entity.
		/// </summary>
		public KeyInfo<JEntActKey> Key
		{
			[DebuggerStepThrough] 
			get { return (KeyInfo<JEntActKey>) MyDHO.Key; }
		}

		/// <summary>
		/// Whether or not this entity has a child entity. This always returns true.
		/// </summary>
		/// <returns>Boolean indicating whether or not this entity has a child entity.</returns>
		protected override bool HasAChild
		{
			get { return true; }
		}

		/// <summary>
		/// Returns DLO needed for data access.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return JEntAcctLineTYDLO.Instance; } 
		}
		#region Public Properties
		#region Comment
	#region Validation source JEntAcctLineTY.Comment		
			[ValidateStringLength(MaxLength = LENGTH_COMMENT)]
		
	#endregion		
		public override string Comment
		{
			get { return base.Comment; }
			set
			{
				base.Comment = value;
			}
		}
		#endregion  Comment

		public virtual Sage.Simply.Domain.Entities.Collections.JEntProjLineTYList ProjectLinesTY
		{
			get
			{
				// The project line wrapper is built lazily and cached; DetachFromWrappers clears
				// the cache so that the next access rebuilds it from the current DHO.
				if (m_projectLinesTY == null)
				{
					m_projectLinesTY = new Sage.Simply.Domain.Entities.Collections.JEntProjLineTYList(MyDHO.ProjectLinesTY);
					// The parent info is set before LoadAll, so loaded project lines already
					// report their changes to this line.
					m_projectLinesTY.SetParentInfo(this, "ProjectLinesTY");
					//if this row is not new, and pre-load all has not been done, then
					//we need to explicitly fetch the items right now
					if (!IsAdded && !MyDHO.ProjectLinesTY.HasAnyDataBeenLoaded)
						m_projectLinesTY.LoadAll();
				}
				return m_projectLinesTY;
			}
		}
		#endregion Public Properties
				
		#region Public methods
		#region Locking methods

		/// <summary>
		/// Lock out other users and determine the next available primary key (analagus to pid for a single column primary key).
		/// No updates to data for this layout or any other related layouts may be attempted while this lock is in effect.
		/// </summary>
		/// <returns>The primary id</returns>
		/// <remarks>The lock is released when SaveNextPID is called</remarks>
		public override int LockNextPID()
		{
			return JEntAcctLineTYDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Retrieve the next available primary key, (an accont ID for example), does not lock out other users.
		/// </summary>
		/// <returns>The primary id</returns>
		public override int GetNextPID()
		{
			return JEntAcctLineTYDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		#endregion Locking Methods

		/// <summary>
		/// Determines if the status associated with the underlying data has changed
		/// since this entity was loaded.
		/// </summary>
		/// <returns>True if the status has changed</returns>
		/// <remarks>Status types include NotFound, Deleted, Locked, and Changed.</remarks>
		public override bool IsStatusChanged()
		{
			return JEntAcctLineTYDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Create a new instance.
		/// </summary>
		/// <returns>A new instance.</returns>
		public override SimplyEntity CreateInstance()
		{
			return new JEntAcctLineTY();
		}

		/// <summary>
		/// Create a new DHO.
		/// </summary>
		/// <returns>A new DHO.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new JEntAcctLineTYDHO();
		}

		/// <summary>
		/// Load the instance with all present prop values using key info.
		/// </summary>
		public override bool Load()
		{
			// The key is taken from the DHO, so the key fields must be set first, for example
			// through the key constructor.
			bool retVal = Load(MyDHO.JEntId, MyDHO.LineNum, MyDHO.CompId);

			if (retVal)
				PostPropertySet("", null);

			return retVal;
		}

		///<summary>
		/// Load the instance with all children and collections
		///</summary>
		public bool LoadWithChildren(int jEntId, short lineNum, int compId )
		{
			return LoadWithChildren(new KeyInfo<JEntActKey>(new JEntActKey(jEntId, lineNum, compId)));
		}
		
		/// <summary>
		/// Reject any changes in this instance and its children, reversing any 
		/// edits made to child collections.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();

			// Project lines are rolled back only if they were loaded.
			if (MyDHO.HasProjectLinesTYBeenLoaded)
			{
				ProjectLinesTY.RejectChanges();
			}
		}

		/// <summary>
		/// Save the current data for this instance
		/// </summary>
		protected override void SaveInternal(TableMergeRule mergeRule, DbOperationContext dbOperation)
		{
			// The account line is saved before its project lines, so the parent row exists before
			// child rows that refer to it are written.
			base.SaveInternal(mergeRule, dbOperation);

			// Project lines that were never loaded cannot have changed, so they are skipped rather
			// than fetched just to save them.
			if (MyDHO.HasProjectLinesTYBeenLoaded)
			{
				ProjectLinesTY.SaveForParent(dbOperation);
			}
		}

		/// <summary>
		/// Accept any changes in this instance and its children, committing any 
		/// edits made to child collections.
		/// </summary>
		public override void AcceptChanges()
		{
			// Children accept their changes before the base call, so this line's state is
			// committed only after its project lines.
			PrepareToAcceptChanges();
			
			if (MyDHO.HasProjectLinesTYBeenLoaded)
			{
				ProjectLinesTY.AcceptChanges();
			}

			base.AcceptChanges();
		}

		/// <summary>
		/// Delete the underlying data.
		/// </summary>
		protected override void DeleteInternal(DbOperationContext dbOperation)
		{	
			// Project lines are deleted from the database before this line, so no child rows are
			// left pointing at a missing parent; this happens whether or not they were loaded.
			Sage.Simply.DataAccess.JEntProjLineTYDLO.Instance.DeleteForParent(MyDHO, dbOperation);
			
			base.DeleteInternal(dbOperation);
			
		}

		/// <summary>
		/// Mark the entity for deletion.
		/// </summary>
		public override void MarkAsDeleted()
		{
			// Only loaded project lines are marked; the deletion itself goes through
			// DeleteInternal for all of them.
			if (MyDHO.HasProjectLinesTYBeenLoaded)
			{
				ProjectLinesTY.MarkAsDeleted();
			}

			base.MarkAsDeleted();
		}

		/// <summary>
		/// Load all child and collection data from the database.
		/// </summary>
		/// <remarks>User code would generally not call this.</remarks>
		public override bool LoadChildren()
		{
			// Reading ProjectLinesTY here triggers the lazy load, and the loop stops at the first
			// child that fails to load.
			foreach (JEntProjLineTY entity in ProjectLinesTY)
			{
				if (!entity.LoadChildren())
					return false;
			}

			return true;
		}	

		/// <summary>
		/// Validate the data for this instance.
		/// </summary>
		/// <param name="problemList">Instance that will contain any problems that are found. 
		///		This list is not reset or cleared.</param>
		/// <returns>True if this instance has valid data, false otherwise.</returns>
		public override bool Validate(ValidationProblemList problemList)
		{

			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Validate))
			{
				Log.Debug(LogCategory.Validate, "Validating entire JEntAcctLineTY");
			}

			// Project lines are checked before this line, so their problems come first in the
			// shared list, and the result reflects both validations.
			bool childrenValid = true;
			if (MyDHO.HasProjectLinesTYBeenLoaded)
			{
				childrenValid = ProjectLinesTY.Validate(problemList);
			}
			
			return base.Validate(problemList) && childrenValid;
		}
	
		#endregion Public methods
		#region Private Methods
		private void DetachFromWrappers()
		{
			m_projectLinesTY = null;
		}
		#endregion Private Methods

		#region Protected Methods

		/// <summary>
		/// Attach data source for this entity and each of its children.
		/// </summary>
		protected override void AttachToDataSource(EntityDHO dho)
		{
			// The cached project line wrapper points at the old DHO's collection, so it is dropped
			// before binding the new one.
			DetachFromWrappers();
			
			base.AttachToDataSource(dho);
			
		}

		/// <summary>
		/// Detach data source from this entity and each of its children.
		/// </summary>
		protected override void DetachFromDataSource()
		{

			DetachFromWrappers();

			base.DetachFromDataSource();
		
		}
		
		/// <summary>
		/// Private Method
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			
			// Zeroing the key makes the reset entity a new row that will need fresh key values
			// before it is saved.
			if (DHO != null)
			{
				MyDHO.JEntId = 0;
				MyDHO.LineNum = 0;
				MyDHO.CompId = 0;
			}
		
			// The DHO null check comes first because MyDHO would otherwise be read from a missing
			// data holder.
			if (DHO != null && MyDHO.HasProjectLinesTYBeenLoaded) 
			{
				ProjectLinesTY.ResetAsAdded();
			}
		}
		
		/// <summary>
		/// Merge non-DHO fields in any nested collections associated with this entity to the target that
		/// was supplied.
		/// </summary>
		/// <param name="target">Target where we are to merge non-DHO fields </param>
		/// <exception cref="ArgumentException">Exception thrown when the client does not supply a value for the parameter target</exception>
		protected override void CopyNonDHOFieldsInChildrenTo(object target)
		{			
			JEntAcctLineTY targetEntity = target as JEntAcctLineTY;
			
			if (targetEntity == null)
			{
				throw new ArgumentException("Parameter Target is null", "target");
			}
			
			base.CopyNonDHOFieldsInChildrenTo(target);
			
			if (DHO != null && MyDHO.HasProjectLinesTYBeenLoaded) 
			{
				// Children are matched by index, so the target must have at least as many project
				// lines in the same order, or indexing throws.
				for (int currentIndex = 0; currentIndex < ProjectLinesTY.Count; currentIndex++)
				{
					ProjectLinesTY[currentIndex].CopyNonDHOFieldsTo(targetEntity.ProjectLinesTY[currentIndex]);
				}
			}
			
		}

		/// <summary>
		/// Merge the underlying fields for this entity
		/// </summary>
		/// <param name="fromDisk">Instance of type JEntAcctLineTY that represents what is on disk currently</param>
		/// <param name="throwIfMergeRequired">Boolean denoting whether or not to throw an exception when a Conflict is found</param>
		/// <exception cref="MergePropertyException">Exception signalling that a merge has taken place between what is on disk currently and what was on disk at the time this entity was loaded</exception>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			
			JEntAcctLineTY actualParm = fromDisk as JEntAcctLineTY;
			if (actualParm == null)
			{
				throw new MergePropertyException("JEntAcctLineTY", "none", this, null);
			}
			
			object originalValue = null;
			// For each field: when there is no recorded original, the current value is used, so a
			// disk value that differs from it is simply taken. When an original exists and both
			// this entity and disk changed it to different values, a MergePropertyException is
			// thrown.
			bool found = base.GetOriginalFieldValue("JEntId", out originalValue);
			if (!found)
			{
				originalValue = JEntId;
			}
			if (!object.Equals(originalValue,actualParm.JEntId))
			{
				// For example, original 10, this entity set to 12 and disk at 15 gives a conflict;
				// original 10, this entity still 10 and disk at 15 takes 15.
				if (found && !object.Equals(JEntId, actualParm.JEntId))
				{
					throw new MergePropertyException("JEntAcctLineTY", "JEntId", JEntId, actualParm.JEntId);
				}
				JEntId = actualParm.JEntId;
			}
			
			found = base.GetOriginalFieldValue("LineNum", out originalValue);
			if (!found)
			{
				originalValue = LineNum;
			}
			if (!object.Equals(originalValue,actualParm.LineNum))
			{
				if (found && !object.Equals(LineNum, actualParm.LineNum))
				{
					throw new MergePropertyException("JEntAcctLineTY", "LineNum", LineNum, actualParm.LineNum);
				}
				LineNum = actualParm.LineNum;
			}
			
			found = base.GetOriginalFieldValue("HomeAmount", out originalValue);
			if (!found)
			{
				originalValue = HomeAmount;
			}
			if (!object.Equals(originalValue,actualParm.HomeAmount))
			{
				if (found && !object.Equals(HomeAmount, actualParm.HomeAmount))
				{
					throw new MergePropertyException("JEntAcctLineTY", "HomeAmount", HomeAmount, actualParm.HomeAmount);
				}
				HomeAmount = actualParm.HomeAmount;
			}
			
			found = base.GetOriginalFieldValue("Comment", out originalValue);
			if (!found)
			{
				originalValue = Comment;
			}
			if (!object.Equals(originalValue,actualParm.Comment))
			{
				if (found && !object.Equals(Comment, actualParm.Comment))
				{
					throw new MergePropertyException("JEntAcctLineTY", "Comment", Comment, actualParm.Comment);
				}
				Comment = actualParm.Comment;
			}
			
			found = base.GetOriginalFieldValue("CompId", out originalValue);
			if (!found)
			{
				originalValue = CompId;
			}
			if (!object.Equals(originalValue,actualParm.CompId))
			{
				if (found && !object.Equals(CompId, actualParm.CompId))
				{
					throw new MergePropertyException("JEntAcctLineTY", "CompId", CompId, actualParm.CompId);
				}
				CompId = actualParm.CompId;
			}
			
			// Fields not handled above are left to the special-merge step, which runs only if no
			// field conflict was thrown.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Create a new entity with the same key as this one and load 
		/// it from disk so that the caller can determine if any changes 
		/// are needed and make them.
		/// </summary>
		/// <returns>Returns the new entity.</returns>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
		{
			JEntAcctLineTY newEntity = new JEntAcctLineTY();
			// The new entity loads by the same key so the caller can compare what is stored now
			// against this instance.
			newEntity.LoadByKey(DHO.Key);
			return newEntity;
		}
		
		private void LoadByKey(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		#endregion Protected Methods
		#region Static methods
		
		/// <summary>
		/// Deletes all data..USE WITH CAUTION!
		/// </summary>
		public static int DeleteAll()
		{
			int retVal = 0;
			
			try
			{ 
				retVal = JEntAcctLineTYDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException exception)
			{
				// Inside a transaction the exception is rethrown so the caller can roll back;
				// outside one it goes to the shared handler and the default return value is kept.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(exception);
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Return how many instances are in the database
		/// </summary>
		public static long CountAll()
		{
			long retVal = 0;
			
			try
			{ 
				retVal = JEntAcctLineTYDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException exception)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(exception);
			}
			
			return retVal;
		}
		
		/// <summary>
		/// Return whether there is any data
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool retVal = false;
			
			try
			{ 
				retVal = JEntAcctLineTYDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException exception)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(exception);
			}
			
			return retVal;
		}
	

		/// <summary>
		/// Delete instance of JEntAcctLineTY
		/// </summary>
		public static void Delete(int 	jEntId, short 	lineNum, int 	compId)
		{                 
			try
			{                       
				// A single key is passed inside an array because the data access call deletes a
				// batch of keys.
				JEntAcctLineTYDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<JEntActKey>(new JEntActKey(jEntId, lineNum, compId)) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException exception)
			{

				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(exception);
			}
		}	

		/// <summary>
		/// Load the instance for the supplied key, returning whether it was found.
		/// </summary>
		public bool Load(int jEntId, short lineNum, int compId)
		{
			bool retVal = TryLoad(new KeyInfo<JEntActKey>(new JEntActKey(jEntId, lineNum, compId)));

			if (retVal)
				PostPropertySet("", null);

			return retVal;
		}

		/// <summary>
		/// Load the instance for the supplied key, which is expected to exist.
		/// </summary>
		public void LoadExists(int jEntId, short lineNum, int compId)
		{
			// Unlike Load(jEntId, lineNum, compId), this uses the base Load rather than TryLoad
			// and always calls PostPropertySet, so the row is expected to exist.
			Load(new KeyInfo<JEntActKey>(new JEntActKey(jEntId, lineNum, compId)));
			PostPropertySet("", null);
		}

		/// <summary>
		/// Return whether an instance with the supplied key exists
		/// </summary>
		public static bool DoesExist(int jEntId, short lineNum, int compId)
		{
			bool retVal = false;

			try
			{
				retVal = DoesEntityExist(new KeyInfo<JEntActKey>(new JEntActKey(jEntId, lineNum, compId)), JEntAcctLineTYDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException exception)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(exception);
			}

			return retVal;
		}

		/// <summary>
		/// Delete all instances matching the supplied filter
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				JEntAcctLineTYDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException exception)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(exception);
			}
		}
							
		/// <summary>
		/// Static event fired after a new instance of this class is saved.
		/// </summary>
		public static event SavedEventHandler JEntAcctLineTYSaved
		{
			add
			{
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticSavedEventHandler(value, typeof(JEntAcctLineTY));
			}

			remove
			{
				
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticSavedEventHandler(value, typeof(JEntAcctLineTY));
			}
		}
	
		/// <summary>
		/// Static event fired after a new instance of this class is deleted.
		/// </summary>
		public static event DeletedEventHandler JEntAcctLineTYDeleted
		{
			add
			{
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticDeletedEventHandler(value, typeof(JEntAcctLineTY));
			}

			remove
			{
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticDeletedEventHandler(value, typeof(JEntAcctLineTY));
			}
		}
		#endregion Static methods
		
		/// <summary>
		/// Public 'virtual' methods
		/// </summary>
		public override Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList ProjectLines
		{
			get
			{
				// The base-type collection and the typed collection are the same object, so
				// changes through either one are the same changes.
				return ProjectLinesTY;
			}
		}
		
		
		/// <summary>
		/// Create a new JEntProjLine
		/// </summary>
		
		protected override JEntProjLine CreateJEntProjLine()
		{
			// Project lines created through the base type are always the TY variant, which matches
			// ProjectLinesTY.
			return new JEntProjLineTY();
		}
		
	}
}
