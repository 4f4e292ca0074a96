/*
 * RcEntryGJProject is an entity over one RcEntryGJProjectDHO record, keyed by RCGenId, LineNumAc
 * and LineNumPj, that also carries a ProjectID and three double amounts. Property setters write
 * straight into the DHO but wrap each real change in PrePropertySet and PostPropertySet. Every
 * load, existence check and delete turns the three key parts into a
 * KeyInfo<KeyInfoWrapper.RCGenLPKey>. Database work goes through RcEntryGJProjectDLO.Instance with
 * ConnectionManager.Instance.GlobalOperation. The static helpers rethrow a DatabaseException
 * inside a transaction and otherwise pass it to DomainExceptionHandler. Merge reconciles this
 * instance field by field with a copy read from disk.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;

using Simply.Domain.Utility;
namespace Sage.Simply.Domain.Entities
{
    public class RcEntryGJProject : RcEntryBase
	{

		#region Constructors
		public RcEntryGJProject() : base()
        {
            // Every constructor ends by setting the merge rule to TableMergeRule.Default, so a new
            // constructor should do the same.
            MergeRule = TableMergeRule.Default;
		}
		public RcEntryGJProject(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.Default;
        }
		public RcEntryGJProject(ITracksChanges parent, string parentPropertyName, RcEntryGJProjectDHO dho)
            : base(parent, parentPropertyName)
		{
			// The supplied DHO becomes the backing record, so MyDHO and every property read from
			// it rather than from a fresh one.
			SetDHO(dho);
            MergeRule = TableMergeRule.Default;
		}
		public RcEntryGJProject(
			int rCGenId,
			short lineNumAc,
			short lineNumPj
            )
            : base()
		{
			// The key parts are written straight into the DHO, not through the property setters,
			// so no PrePropertySet or PostPropertySet call is made for these starting values.
			MyDHO.RCGenId = rCGenId;
			MyDHO.LineNumAc = lineNumAc;
			MyDHO.LineNumPj = lineNumPj;
            MergeRule = TableMergeRule.Default;
		}
		#endregion

		#region DHO
        /// <summary>
        /// Casts the base DHO on every access; an InvalidCastException follows if the DHO is not an
        /// RcEntryGJProjectDHO.
        /// </summary>
        protected RcEntryGJProjectDHO MyDHO
		{
			[DebuggerStepThrough]
			get { return (RcEntryGJProjectDHO)DHO; }
		}
        /// <summary>
        /// The primary key for this table.
        /// </summary>
        public KeyInfo<KeyInfoWrapper.RCGenLPKey> Key
        {
            // The DHO key is cast to the three-part RCGenLPKey form that Load, Delete and
            // DoesExist also build.
            [DebuggerStepThrough]
            get { return (KeyInfo<KeyInfoWrapper.RCGenLPKey>)MyDHO.Key; }
        }
        /// <summary>
        /// The DLO object is the data layer object that's responsible for all interaction with the database.
        /// </summary>
        protected override EntityDLO DLO { get { return RcEntryGJProjectDLO.Instance; } }

        #endregion

		#region Properties
        /// <summary>
        /// RCGenId.  Key
        /// </summary>
        public virtual int RCGenId
        {
            [DebuggerStepThrough]
			get { return MyDHO.RCGenId; }
			set 
            {
				// The setter pattern used by every property: an equal value skips all
				// notification, PrePropertySet receives the old and new values, and the finally
				// block makes PostPropertySet run even if writing the DHO throws.
				if (RCGenId != value)
				{
					PrePropertySet("RCGenId", RCGenId, value);
					try { MyDHO.RCGenId = value; }
					finally { PostPropertySet("RCGenId", value); }
				}
			}
		}
        /// <summary>
        /// LineNumAc.  Key
        /// </summary>
        public virtual short LineNumAc
        {
            [DebuggerStepThrough]
			get { return MyDHO.LineNumAc; }
			set 
            {
				if (LineNumAc != value)
				{
					PrePropertySet("LineNumAc", LineNumAc, value);
					try { MyDHO.LineNumAc = value; }
					finally { PostPropertySet("LineNumAc", value); }
				}
			}
		}
        /// <summary>
        /// LineNumPj.  Key
        /// </summary>
        public virtual short LineNumPj
        {
            [DebuggerStepThrough]
			get { return MyDHO.LineNumPj; }
			set 
            {
				if (LineNumPj != value)
				{
					PrePropertySet("LineNumPj", LineNumPj, value);
					try { MyDHO.LineNumPj = value; }
					finally { PostPropertySet("LineNumPj", value); }
				}
			}
		}
        /// <summary>
        /// ProjectID
        /// </summary>
        public virtual int ProjectID
        {
            [DebuggerStepThrough]
			get { return MyDHO.ProjectID; }
			set 
            {
				if (ProjectID != value)
				{
					PrePropertySet("ProjectID", ProjectID, value);
					try { MyDHO.ProjectID = value; }
					finally { PostPropertySet("ProjectID", value); }
				}
			}
		}
        /// <summary>
        /// Amt1
        /// </summary>
        public virtual double Amt1
        {
            [DebuggerStepThrough]
			get { return MyDHO.Amt1; }
			set 
            {
				// The amounts are doubles compared with !=, so setting NaN over NaN still counts
				// as a change and raises both notifications.
				if (Amt1 != value)
				{
					PrePropertySet("Amt1", Amt1, value);
					try { MyDHO.Amt1 = value; }
					finally { PostPropertySet("Amt1", value); }
				}
			}
		}
        /// <summary>
        /// Amt2
        /// </summary>
        public virtual double Amt2
        {
            [DebuggerStepThrough]
			get { return MyDHO.Amt2; }
			set 
            {
				if (Amt2 != value)
				{
					PrePropertySet("Amt2", Amt2, value);
					try { MyDHO.Amt2 = value; }
					finally { PostPropertySet("Amt2", value); }
				}
			}
		}
        /// <summary>
        /// Amt3
        /// </summary>
        public virtual double Amt3
        {
            [DebuggerStepThrough]
			get { return MyDHO.Amt3; }
			set 
            {
				if (Amt3 != value)
				{
					PrePropertySet("Amt3", Amt3, value);
					try { MyDHO.Amt3 = value; }
					finally { PostPropertySet("Amt3", value); }
				}
			}
		}
		#endregion

		#region API Methods
		/// <summary>
		/// This locks the table and returns the Next Primary ID that 
        /// will be used for this entity.
		/// </summary>
				public override int LockNextPID()
		{
            // The DLO receives only the global operation, not this entity's key, so the result
            // does not depend on this instance's fields.
            return RcEntryGJProjectDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// This returns the Next Primary ID that will be used for this entity.
		/// </summary>
        public override int GetNextPID()
		{
            return RcEntryGJProjectDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

        public override bool IsStatusChanged()
		{
            // IsStatusChanged is likewise answered by the DLO from the global operation alone, not
            // from this entity's values.
            return RcEntryGJProjectDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		#endregion

		#region Public Methods
        /// <summary>
        /// Returns an empty entity, unlike NewBasedOnCurrent, which loads one by this entity's key.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
			return new RcEntryGJProject();
        }

        protected override EntityDHO CreateDHO()
        {
			return new RcEntryGJProjectDHO();
        }

        /// <summary>
		/// This loads the entity by the key that is set in the DHO's properties.
        /// A value of true or false is returned indicating the success of the load.
		/// </summary>
		/// <returns>A value of true or false indicating the success</returns>
		public override bool Load()
		{
			// Reads the key already held in the DHO and calls the three-argument Load, which
			// itself calls PostPropertySet on success, so a successful load here raises it twice.
			bool loaded = Load(
				MyDHO.RCGenId,
				MyDHO.LineNumAc,
				MyDHO.LineNumPj
				);
			if (loaded)
			{
				// An empty property name and a null value are passed after a whole-record load
				// rather than after one property change.
				PostPropertySet("", null);
			}
			return loaded;
		}

		/// <summary>
		/// This loads the companion Entities along with the main Entity instance.
		/// </summary>
		public bool LoadWithChildren(
			int rCGenId,
			short lineNumAc,
			short lineNumPj
		)
		{
			// The three key parts are wrapped in the same RCGenLPKey form and handed to the base
			// keyed LoadWithChildren.
			return LoadWithChildren(	new KeyInfo<KeyInfoWrapper.RCGenLPKey>( new KeyInfoWrapper.RCGenLPKey(
				rCGenId ,
				lineNumAc ,
				lineNumPj 
            )
			) );
		}
		#endregion

		#region Standard Methods
 		#region RejectChanges

		/// <summary>
		/// This rejects changes that were made to the properties of the entity.
		/// </summary>
		public override void RejectChanges ()
		{
			// Adds nothing to the base behaviour.
			base.RejectChanges();
		}

 		#endregion

        #region ResetAsAdded

        protected override void ResetAsAddedInternal()
		{
			// The base reset runs first; the key fields are then zeroed directly in the DHO
			// without notifications, so an entity loaded as (12, 3, 1) ends as (0, 0, 0) while
			// ProjectID and the amounts keep their values.
			base.ResetAsAddedInternal();

            MyDHO.RCGenId = 0;
            MyDHO.LineNumAc = 0;
            MyDHO.LineNumPj = 0;

		}
        #endregion

		#endregion

		#region Merge Support
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// A null argument or one of another type throws at once with "none" as the property
			// name.
			RcEntryGJProject fromDiskEntity = fromDisk as RcEntryGJProject;
			if(fromDiskEntity == null)
			{
				throw new MergePropertyException("RcEntryGJProject", "none", this, null);
			}
            object originalValue;
            bool isOriginalValueSet;
            #region RCGenId
			// Same rule for every field: with no recorded original, the current value acts as the
			// original. If the disk value differs from it, a recorded original plus a current
			// value also unlike disk is a conflict; otherwise the disk value is taken. Example:
			// original 100, current 150, disk 120 throws; unedited current 100, disk 120 becomes
			// 120; disk equal to the original keeps the local edit.
			isOriginalValueSet = GetOriginalFieldValue("RCGenId", out originalValue);
            if (!isOriginalValueSet)
            {
                originalValue = RCGenId;
            }
            if (!object.Equals(originalValue, fromDiskEntity.RCGenId))
            {
                if (isOriginalValueSet && !object.Equals(RCGenId, fromDiskEntity.RCGenId))
                {
                    throw new MergePropertyException("RcEntryGJProject", "RCGenId", RCGenId, fromDiskEntity.RCGenId);
                }
                // The value is assigned through the property setter, so the change notifications
                // fire just as for a user edit.
                RCGenId = fromDiskEntity.RCGenId;
            }
            #endregion

            #region LineNumAc
			isOriginalValueSet = GetOriginalFieldValue("LineNumAc", out originalValue);
            if (!isOriginalValueSet)
            {
                originalValue = LineNumAc;
            }
            if (!object.Equals(originalValue, fromDiskEntity.LineNumAc))
            {
                if (isOriginalValueSet && !object.Equals(LineNumAc, fromDiskEntity.LineNumAc))
                {
                    throw new MergePropertyException("RcEntryGJProject", "LineNumAc", LineNumAc, fromDiskEntity.LineNumAc);
                }
                LineNumAc = fromDiskEntity.LineNumAc;
            }
            #endregion

            #region LineNumPj
			isOriginalValueSet = GetOriginalFieldValue("LineNumPj", out originalValue);
            if (!isOriginalValueSet)
            {
                originalValue = LineNumPj;
            }
            if (!object.Equals(originalValue, fromDiskEntity.LineNumPj))
            {
                if (isOriginalValueSet && !object.Equals(LineNumPj, fromDiskEntity.LineNumPj))
                {
                    throw new MergePropertyException("RcEntryGJProject", "LineNumPj", LineNumPj, fromDiskEntity.LineNumPj);
                }
                LineNumPj = fromDiskEntity.LineNumPj;
            }
            #endregion

            #region ProjectID
			isOriginalValueSet = GetOriginalFieldValue("ProjectID", out originalValue);
            if (!isOriginalValueSet)
            {
                originalValue = ProjectID;
            }
            if (!object.Equals(originalValue, fromDiskEntity.ProjectID))
            {
                if (isOriginalValueSet && !object.Equals(ProjectID, fromDiskEntity.ProjectID))
                {
                    throw new MergePropertyException("RcEntryGJProject", "ProjectID", ProjectID, fromDiskEntity.ProjectID);
                }
                ProjectID = fromDiskEntity.ProjectID;
            }
            #endregion

            #region Amt1
			isOriginalValueSet = GetOriginalFieldValue("Amt1", out originalValue);
            if (!isOriginalValueSet)
            {
                originalValue = Amt1;
            }
            // object.Equals on boxed doubles is an exact comparison, so a disk amount that differs
            // only by rounding still counts as changed.
            if (!object.Equals(originalValue, fromDiskEntity.Amt1))
            {
                if (isOriginalValueSet && !object.Equals(Amt1, fromDiskEntity.Amt1))
                {
                    throw new MergePropertyException("RcEntryGJProject", "Amt1", Amt1, fromDiskEntity.Amt1);
                }
                Amt1 = fromDiskEntity.Amt1;
            }
            #endregion

            #region Amt2
			isOriginalValueSet = GetOriginalFieldValue("Amt2", out originalValue);
            if (!isOriginalValueSet)
            {
                originalValue = Amt2;
            }
            if (!object.Equals(originalValue, fromDiskEntity.Amt2))
            {
                if (isOriginalValueSet && !object.Equals(Amt2, fromDiskEntity.Amt2))
                {
                    throw new MergePropertyException("RcEntryGJProject", "Amt2", Amt2, fromDiskEntity.Amt2);
                }
                Amt2 = fromDiskEntity.Amt2;
            }
            #endregion

            #region Amt3
			isOriginalValueSet = GetOriginalFieldValue("Amt3", out originalValue);
            if (!isOriginalValueSet)
            {
                originalValue = Amt3;
            }
            if (!object.Equals(originalValue, fromDiskEntity.Amt3))
            {
                if (isOriginalValueSet && !object.Equals(Amt3, fromDiskEntity.Amt3))
                {
                    throw new MergePropertyException("RcEntryGJProject", "Amt3", Amt3, fromDiskEntity.Amt3);
                }
                Amt3 = fromDiskEntity.Amt3;
            }
            #endregion

            // Runs only after every field above has merged without a conflict;
            // throwIfMergeRequired is only passed on here, so the field conflicts above throw
            // whatever its value.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        protected override Entity NewBasedOnCurrent()
        {
			// Builds a separate instance and fills it from the database using this entity's
			// current DHO key.
			RcEntryGJProject rcEntryGJProject = new RcEntryGJProject();
			rcEntryGJProject.LoadByKey(DHO.Key);
			return rcEntryGJProject;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
			// Goes to the base keyed Load directly, so none of this class's Load overloads run and
			// no PostPropertySet call is made.
			base.Load(keyInfo);
        }

 
 		#endregion

		#region Focused Methods

		#region DeleteAll
		public static int DeleteAll()
		{
            int rowsDeleted = 0;
			try
			{
				// Inside a transaction the DatabaseException is rethrown so it reaches the code
				// running that transaction; outside one it is handed to DomainExceptionHandler.
				rowsDeleted = RcEntryGJProjectDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(de);
			}
            // If the handler returns, the result stays 0, the same as when no rows were deleted.
            return rowsDeleted;
		}
		#endregion

		#region CountAll
		public static long CountAll()
		{
            long countAll = 0;
			try
			{
				// A handled failure leaves countAll at 0, which cannot be told apart from an empty
				// table.
				countAll = RcEntryGJProjectDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(de);
			}
            return countAll;
		}
		#endregion

		#region DoesAnyExist
		public static bool DoesAnyExist()
		{
			bool isThereAny = false;
			try
			{
				// A handled failure returns false, the same answer as when no rows exist.
				isThereAny = RcEntryGJProjectDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(de);
			}
            return isThereAny;
		}
		#endregion

		#region Delete
		public static void Delete(
			int rCGenId,
			short lineNumAc,
			short lineNumPj
		)
		{
			try
			{
				// The single key is wrapped in a one-element array because DeleteKeys takes a set
				// of keys.
				RcEntryGJProjectDLO.Instance.DeleteKeys( new KeyInfoBase[]{new KeyInfo<KeyInfoWrapper.RCGenLPKey>( new KeyInfoWrapper.RCGenLPKey(
                    rCGenId,
                    lineNumAc,
                    lineNumPj
                )
			)}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(de);
			}
		}
		#endregion

		#region Load
		public bool Load(
			int rCGenId,
			short lineNumAc,
			short lineNumPj
		)
		{
            // TryLoad reports a missing row as false instead of failing, and PostPropertySet runs
            // only on success.
            bool loaded = TryLoad(new KeyInfo<KeyInfoWrapper.RCGenLPKey>(new KeyInfoWrapper.RCGenLPKey(rCGenId, 
                lineNumAc, 
                lineNumPj 
                )
            )
            );
            if (loaded)
            {
                PostPropertySet("", null);
            }
            return loaded;
		}

        /// <summary>
        /// This loads the entity based on the key specified and should
        /// only be used in places where it is known at runtime that it
        /// is loading correctly.
        /// </summary>
        public void LoadExists(
			int rCGenId,
			short lineNumAc,
			short lineNumPj
		)
		{
            // The KeyInfo argument resolves to the base keyed Load; no result is checked here, and
            // PostPropertySet is called in every case.
            Load(new KeyInfo<KeyInfoWrapper.RCGenLPKey>(new KeyInfoWrapper.RCGenLPKey(rCGenId, 
                lineNumAc, 
                lineNumPj 
                )
            )
            );
            PostPropertySet("", null);
		}
		#endregion

		#region DoesExist
		public static bool DoesExist(
			int rCGenId,
			short lineNumAc,
			short lineNumPj
			)
		{
			bool exists = false;
			try
			{
				// Existence is checked through the shared DoesEntityExist helper, given this
				// type's DLO and the global operation.
				exists = DoesEntityExist(new KeyInfo<KeyInfoWrapper.RCGenLPKey>(new KeyInfoWrapper.RCGenLPKey(rCGenId, 
					lineNumAc, 
					lineNumPj 
					)
				), RcEntryGJProjectDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(de);
			}
			// After a handled failure this returns false, the same as for a key that is not found.
			return exists;
		}
		#endregion

		#region Delete(filter)
		public static void Delete(EntityFilter filter)
		{
			try
			{
				// Deletes every row matching the filter through the DLO, with the same
				// transaction-dependent exception rule as the other static helpers.
				RcEntryGJProjectDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(de);
			}
		}

		#endregion

		#endregion

		#region Static Events

		public static event SavedEventHandler RcEntryGJProjectSaved
		{
			// Handlers are stored by the base helper under typeof(RcEntryGJProject), not on this
			// instance, so one subscription covers every entity of this type.
			add { AddStaticSavedEventHandler(value, typeof(RcEntryGJProject)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(RcEntryGJProject)); }
		}

		public static event DeletedEventHandler RcEntryGJProjectDeleted
		{
			// Delete handlers are kept the same way, keyed by this type rather than by any
			// instance.
			add { AddStaticDeletedEventHandler(value, typeof(RcEntryGJProject)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(RcEntryGJProject)); }
		}
		#endregion
	}
}
