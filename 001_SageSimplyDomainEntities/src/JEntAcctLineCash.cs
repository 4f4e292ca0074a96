/*
 * Entity for one cash journal-entry account line, keyed by entry id, line number and company id,
 * with a cash project-line list built on demand. Field values live in a JEntAcctLineCashDHO. The
 * setters, Merge and the lifecycle overrides work on that holder and pass the same step on to the
 * project lines, in most cases only when the holder reports them as loaded, so the step does not
 * force a child load. Static helpers run table-wide or by-key operations through the DLO singleton
 * on the global operation. Inside a transaction they rethrow database errors; otherwise they hand
 * them to the domain exception handler.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Collections;


namespace Sage.Simply.Domain.Entities
{
	public class JEntAcctLineCash : JEntAcctLine
	{
		public const int LENGTH_COMMENT = 75;

		/// <summary>
		/// Wrapper over the holder's child collection, built on first read of ProjectLinesCash and
		/// cleared whenever the entity attaches to or detaches from a holder, so it never wraps a
		/// stale one.
		/// </summary>
		private JEntProjLineCashList m_projectLinesCash;

		public JEntAcctLineCash() : base()
		{
			MergeRule = TableMergeRule.Default;
		}

		public JEntAcctLineCash(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Default;
		}

		public JEntAcctLineCash(ITracksChanges parent, string parentPropertyName,
			JEntAcctLineCashDHO dho)
			: base(parent, parentPropertyName)
		{
			SetDHO(dho);
			MergeRule = TableMergeRule.Default;
		}

		/// <summary>
		/// Sets only the key fields on the holder and reads nothing; a later Load() uses these
		/// values.
		/// </summary>
		public JEntAcctLineCash(int jEntId, short lineNum, int compId)
		{
			MyDHO.JEntId = jEntId;
			MyDHO.LineNum = lineNum;
			MyDHO.CompId = compId;
			MergeRule = TableMergeRule.Default;
		}

		/// <summary>
		/// Typed view of the base holder; a holder of another type makes this cast throw.
		/// </summary>
		protected JEntAcctLineCashDHO MyDHO
		{
			[DebuggerStepThrough]
			get { return (JEntAcctLineCashDHO)DHO; }
		}
	
		public KeyInfo<KeyInfoWrapper.JEntCAKey> Key
		{
			[DebuggerStepThrough]
			get { return (KeyInfo<KeyInfoWrapper.JEntCAKey>)MyDHO.Key; }
		}

		protected override bool HasAChild
		{
			get { return true; }
		}

		protected override EntityDLO DLO
		{
			get { return JEntAcctLineCashDLO.Instance; }
		}

		public virtual int PerPaid
		{
			[DebuggerStepThrough]
			get { return MyDHO.PerPaid; }
			set 
			{
				// Assigning an equal value does nothing, so no change notification fires.
				if (PerPaid != value)
				{
					PrePropertySet("PerPaid", PerPaid, value);
					// The finally makes PostPropertySet run even when the holder's setter throws,
					// so every PrePropertySet is paired.
					try
					{
						MyDHO.PerPaid = value;
					}
					finally
					{
						PostPropertySet("PerPaid", value);
					}
				}
			}
		}

		
		
		/// <summary>
		/// Narrows the inherited comment to 75 characters (LENGTH_COMMENT) through the validation
		/// attribute; the value itself is stored by the base property.
		/// </summary>
		[ValidateStringLength(MaxLength=75)]
		public override string Comment
		{
			get { return base.Comment; }
			set { base.Comment = value; }
		}
		
		public virtual JEntProjLineCashList ProjectLinesCash
		{
			get
			{
				if (m_projectLinesCash == null)
				{
					// Wraps the holder's own child collection, so edits made through this list
					// change that collection.
					m_projectLinesCash = new JEntProjLineCashList(MyDHO.ProjectLinesCash);

					m_projectLinesCash.SetParentInfo(this, "ProjectLinesCash");

					// A newly added line has nothing stored to load, and a collection that already
					// holds data is not loaded again.
					if (!IsAdded && !MyDHO.ProjectLinesCash.HasAnyDataBeenLoaded)
					{
						m_projectLinesCash.LoadAll();
					}
				}
				return m_projectLinesCash;
			}
		}

		

		/// <summary>
		/// Each of these three members forwards to the DLO singleton with the shared global
		/// operation.
		/// </summary>
		public override int LockNextPID()
		{
			return JEntAcctLineCashDLO.Instance.LockNextPID(
				ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return JEntAcctLineCashDLO.Instance.GetNextPID(
				ConnectionManager.Instance.GlobalOperation);
		}

		public override Boolean IsStatusChanged()
		{
			return JEntAcctLineCashDLO.Instance.IsStatusChanged(
				ConnectionManager.Instance.GlobalOperation);
		}
		
		public override SimplyEntity CreateInstance()
		{
			return new JEntAcctLineCash();
		}
		
		protected override EntityDHO CreateDHO()	
		{
			return new JEntAcctLineCashDHO();
		}

		public override bool Load()
		{
			// Reloads using the key fields already on the holder and, on success, sends the same
			// empty-name notification as the other loads.
			bool result = Load(MyDHO.JEntId, MyDHO.LineNum, MyDHO.CompId);
			if (result)
			{
				PostPropertySet(string.Empty, null);
			}
			return result;
		}

		public bool LoadWithChildren(int jEntId, short lineNum, int compId)
		{
			return LoadWithChildren(
				new KeyInfo<KeyInfoWrapper.JEntCAKey>(new KeyInfoWrapper.JEntCAKey(jEntId, lineNum, compId)));
		}

		/// <summary>
		/// Children are rolled back only when their project lines were loaded;
		/// touching ProjectLinesCash otherwise could trigger a load.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
			if (MyDHO.HasProjectLinesCashBeenLoaded)
			{
				ProjectLinesCash.RejectChanges();
			}
		}

		protected override void SaveInternal(TableMergeRule mergeRule,
			DbOperationContext dbOperation)
		{
			// The line itself is saved before its project lines.
			base.SaveInternal(mergeRule, dbOperation);
			if (MyDHO.HasProjectLinesCashBeenLoaded)
			{
				ProjectLinesCash.SaveForParent(dbOperation);
			}
		}

		public override void AcceptChanges()
		{
			// Order is preparation, then loaded children, then this entity's own state.
			PrepareToAcceptChanges();
			if (MyDHO.HasProjectLinesCashBeenLoaded)
			{
				ProjectLinesCash.AcceptChanges();
			}
			base.AcceptChanges();
		}

		protected override void DeleteInternal(DbOperationContext dbOperation)
		{
			// Children are deleted through the DLO by parent holder whether or not they were
			// loaded, and before the line itself.
			JEntProjLineCashDLO.Instance.DeleteForParent(MyDHO, dbOperation);
			base.DeleteInternal(dbOperation);
		}

		public override void MarkAsDeleted()
		{
			// Loaded children are marked first; unloaded ones are not read just to be marked.
			if (MyDHO.HasProjectLinesCashBeenLoaded)
			{
				ProjectLinesCash.MarkAsDeleted();
			}
			base.MarkAsDeleted();
		}

		public override bool LoadChildren()
		{
			// Reading ProjectLinesCash here can load the children; the loop stops at the first
			// child whose own LoadChildren fails and returns false.
			foreach (JEntProjLineCash cRec in ProjectLinesCash)
			{
				if (!cRec.LoadChildren())
				{
					return false;
				}
			}
			return true;
		}

        public override bool Validate(ValidationProblemList problemList)
		{
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.DatabaseDataFlow))
			{
				Log.Debug(LogCategory.DatabaseDataFlow, "Validating entire JEntAcctLineCash");
			}
			if (MyDHO.HasProjectLinesCashBeenLoaded)
			{
				ProjectLinesCash.Validate(problemList);
			}
			return base.Validate(problemList);
		}
		
		private void DetachFromWrappers()
		{
			m_projectLinesCash = null;
		}

		protected override void AttachToDataSource(EntityDHO dho)
		{
			// Dropping the wrapper before switching holders means the next ProjectLinesCash read
			// builds one over the new holder.
			DetachFromWrappers();
			base.AttachToDataSource(dho);
        }

        protected override void DetachFromDataSource()
        {
			DetachFromWrappers();
            base.DetachFromDataSource();
        }

        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
			// Clears the three key fields so the entity no longer carries the stored row's key;
			// project lines are reset only when a holder exists and they were loaded.
			MyDHO.JEntId = 0;
			MyDHO.LineNum = 0;
			MyDHO.CompId = 0;
			if (this.DHO != null && MyDHO.HasProjectLinesCashBeenLoaded)
            {
                ProjectLinesCash.ResetAsAdded();
            }
        }

        protected override void CopyNonDHOFieldsInChildrenTo(object target)
        {
            // Throws ArgumentException for a null target and for a target of another type alike.
            JEntAcctLineCash castTarget = target as JEntAcctLineCash;
            if (castTarget == null)
			{
				throw new ArgumentException("Parameter Target is null", "target");
			}
			base.CopyNonDHOFieldsInChildrenTo(target);
			if (this.DHO != null)
			{
				if (MyDHO.HasProjectLinesCashBeenLoaded)
				{
					// Children are paired by index, so the target's ProjectLinesCash must hold at
					// least as many lines as this one; reading it may load the target's lines.
					for (int i = 0; i < ProjectLinesCash.Count; i++)
					{
						ProjectLinesCash[i].CopyNonDHOFieldsTo(castTarget.ProjectLinesCash[i]);
					}
				}
			}
		}

        /// <summary>
        /// For each field, the base value is the recorded original if there is one, else the
        /// current value. If the disk value equals the base, nothing happens. If both the original
        /// and the current value differ from disk, both sides changed and a MergePropertyException
        /// is thrown; otherwise the disk value is copied in. Example: original PerPaid 3, current
        /// 5, disk 4 throws; disk 5 assigns 5; with no original, current 5 and disk 4 assigns 4.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
			// A null or other-typed argument throws before any field is compared.
			if (!(fromDisk is JEntAcctLineCash))
			{
                throw new MergePropertyException("JEntAcctLineCash", "none", this, null);
			}
			
			JEntAcctLineCash fromDBDHO = fromDisk as JEntAcctLineCash;
			object fieldVal;
			object originalFieldVal;
			bool hasOriginalValue;
			

			hasOriginalValue = GetOriginalFieldValue("JEntId", out originalFieldVal);
			fieldVal = hasOriginalValue ? originalFieldVal : JEntId;
			if (!object.Equals(fieldVal, fromDBDHO.JEntId))
			{
				if (hasOriginalValue && !object.Equals(JEntId, fromDBDHO.JEntId))
				{
					throw new MergePropertyException(
						"JEntAcctLineCash", "JEntId", JEntId, fromDBDHO.JEntId);
				}
				else
				{
					JEntId = fromDBDHO.JEntId;
				}
			}
			

			hasOriginalValue = GetOriginalFieldValue("LineNum", out originalFieldVal);
			fieldVal = hasOriginalValue ? originalFieldVal : LineNum;
			if (!object.Equals(fieldVal, fromDBDHO.LineNum))
			{
				if (hasOriginalValue && !object.Equals(LineNum, fromDBDHO.LineNum))
				{
					throw new MergePropertyException(
						"JEntAcctLineCash", "LineNum", LineNum, fromDBDHO.LineNum);
				}
				else
				{
					LineNum = fromDBDHO.LineNum;
				}
			}
			

			hasOriginalValue = GetOriginalFieldValue("PerPaid", out originalFieldVal);
			fieldVal = hasOriginalValue ? originalFieldVal : PerPaid;
			if (!object.Equals(fieldVal, fromDBDHO.PerPaid))
			{
				if (hasOriginalValue && !object.Equals(PerPaid, fromDBDHO.PerPaid))
				{
					throw new MergePropertyException(
						"JEntAcctLineCash", "PerPaid", PerPaid, fromDBDHO.PerPaid);
				}
				else
				{
					PerPaid = fromDBDHO.PerPaid;
				}
			}
			

			hasOriginalValue = GetOriginalFieldValue("HomeAmount", out originalFieldVal);
			fieldVal = hasOriginalValue ? originalFieldVal : HomeAmount;
			if (!object.Equals(fieldVal, fromDBDHO.HomeAmount))
			{
				if (hasOriginalValue && !object.Equals(HomeAmount, fromDBDHO.HomeAmount))
				{
					throw new MergePropertyException(
						"JEntAcctLineCash", "HomeAmount", HomeAmount, fromDBDHO.HomeAmount);
				}
				else
				{
					HomeAmount = fromDBDHO.HomeAmount;
				}
			}
			

			hasOriginalValue = GetOriginalFieldValue("Comment", out originalFieldVal);
			fieldVal = hasOriginalValue ? originalFieldVal : Comment;
			if (!object.Equals(fieldVal, fromDBDHO.Comment))
			{
				if (hasOriginalValue && !object.Equals(Comment, fromDBDHO.Comment))
				{
					throw new MergePropertyException(
						"JEntAcctLineCash", "Comment", Comment, fromDBDHO.Comment);
				}
				else
				{
					Comment = fromDBDHO.Comment;
				}
			}
			

			hasOriginalValue = GetOriginalFieldValue("CompId", out originalFieldVal);
			fieldVal = hasOriginalValue ? originalFieldVal : CompId;
			if (!object.Equals(fieldVal, fromDBDHO.CompId))
			{
				if (hasOriginalValue && !object.Equals(CompId, fromDBDHO.CompId))
				{
					throw new MergePropertyException(
						"JEntAcctLineCash", "CompId", CompId, fromDBDHO.CompId);
				}
				else
				{
					CompId = fromDBDHO.CompId;
				}
			}

			// Runs after every listed field has merged; throwIfMergeRequired is used only by this
			// call.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
		
        protected override Entity NewBasedOnCurrent()
        {
			// Builds a fresh entity and fills it from the stored row with this entity's key.
			JEntAcctLineCash currentCopy = new JEntAcctLineCash();
			currentCopy.LoadByKey(DHO.Key);
			return currentCopy;
        }

		/// <summary>
		/// Calls the key-based base Load, bypassing this class's parameterless Load override.
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

		public static int DeleteAll()
		{
			int rowsDeleted = 0;
			try
			{
				rowsDeleted = JEntAcctLineCashDLO.Instance.DeleteAll(
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Inside a transaction the error reaches the caller; outside one it goes to
				// DomainExceptionHandler, and rowsDeleted stays 0 unless the handler throws.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
			return rowsDeleted;
		}

		public static long CountAll()
		{
			long count = 0;
			try
			{
				count = JEntAcctLineCashDLO.Instance.CountAll(
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Same error rule as DeleteAll; after a handled error the count returned is 0.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
			return count;
		}

		public static bool DoesAnyExist()
		{
			bool doAnyExist = false;
			try
			{
				doAnyExist = JEntAcctLineCashDLO.Instance.DoesAnyExist(
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Same error rule; a handled error yields false.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
			return doAnyExist;
		}

		public static void Delete(int jEntId, short lineNum, int compId)
		{
			try
			{
				JEntAcctLineCashDLO.Instance.DeleteKeys(
					new KeyInfoBase[]
						{
							new KeyInfo<KeyInfoWrapper.JEntCAKey>(new KeyInfoWrapper.JEntCAKey(jEntId, lineNum, compId))
						},
						ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Same error rule; a handled error is not reported to the caller.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
		}

		public bool Load(int jEntId, short lineNum, int compId)
		{
			// Returns TryLoad's result and sends the notification only on success, whereas
			// LoadExists calls Load and always sends it.
			bool result = TryLoad(
				new KeyInfo<KeyInfoWrapper.JEntCAKey>(
					new KeyInfoWrapper.JEntCAKey(jEntId, lineNum, compId)));

			if (result)
			{
				PostPropertySet(string.Empty, null);
			}

			return result;
		}

		public void LoadExists(int jEntId, short lineNum, int compId)
		{
			Load(
				new KeyInfo<KeyInfoWrapper.JEntCAKey>(
					new KeyInfoWrapper.JEntCAKey(jEntId, lineNum, compId)));
			PostPropertySet(string.Empty, null);
		}

		public static bool DoesExist(int jEntId, short lineNum, int compId)
		{
			bool doesExist = false;
			try
			{
				doesExist = Entity.DoesEntityExist(
					new KeyInfo<KeyInfoWrapper.JEntCAKey>(
						new KeyInfoWrapper.JEntCAKey(jEntId, lineNum, compId)),
					JEntAcctLineCashDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Same error rule; a handled error yields false.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
			return doesExist;
		}

		public static void Delete(EntityFilter filter)
		{
			try
			{
				JEntAcctLineCashDLO.Instance.Delete(filter,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Same error rule as the other static helpers.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
		}

		public static event SavedEventHandler JEntAcctLineCashSaved
		{
			add
			{
				// Static event; handlers are registered with the base class under this entity
				// type.
				AddStaticSavedEventHandler(value, typeof(JEntAcctLineCash));
			}

			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(JEntAcctLineCash));
			}
		}
		
		public static event DeletedEventHandler JEntAcctLineCashDeleted
		{
			add
			{
				AddStaticDeletedEventHandler(value, typeof(JEntAcctLineCash));
			}

			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(JEntAcctLineCash));
			}
		}
		

        public override IBasicList ProjectLines
        {
            get
            {
                // Exposes the cash project lines through the base class's general list, and
                // CreateJEntProjLine supplies the matching cash line type.
                return ProjectLinesCash;
            }
        }

        protected override JEntProjLine CreateJEntProjLine()
        {
            return new JEntProjLineCash();
        }
	}
}
