/*
 * Wraps one project's user-defined field row: five free-text fields capped at 50 characters plus
 * five PopInfo values inherited from NonAcctUDF. Every read, write, count, delete and sequence
 * call is routed through the ProjectUDFDLO singleton using the global operation from
 * ConnectionManager, and each static helper shares the same pattern for database errors.
 * Constructors always set the InsertUpdate merge rule, and the typed MyDHO and Key views cast the
 * base DHO to ProjectUDFDHO. When a stored copy changes under an edit, Merge does a three-way,
 * field-by-field reconciliation before handing off to PerformSpecialMerging.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    public class ProjectUDF : NonAcctUDF
    {
        #region Constants

        /// <summary>
        /// These five limits equal the MaxLength of 50 in the ValidateStringLength attributes on
        /// UsrDfnd1 to UsrDfnd5; changing one without the other lets the two disagree.
        /// </summary>
        public const int LENGTH_USR_DFND1 = 50;
        public const int LENGTH_USR_DFND2 = 50;
        public const int LENGTH_USR_DFND3 = 50;
        public const int LENGTH_USR_DFND4 = 50;
        public const int LENGTH_USR_DFND5 = 50;

        #endregion


        public ProjectUDF()
        : base()
        {
            // Each constructor sets the same InsertUpdate merge rule, so any new constructor must
            // set it as well to behave the same way.
            MergeRule = TableMergeRule.InsertUpdate;

        }

        public ProjectUDF(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.InsertUpdate;

        }

        public ProjectUDF(ITracksChanges parent, string parentPropertyName, ProjectUDFDHO dho)
            : base(parent, parentPropertyName)
        {
            // The supplied DHO is attached before the merge rule is set, so the instance wraps the
            // caller's row data rather than a blank one.
            SetDHO(dho);
            MergeRule = TableMergeRule.InsertUpdate;
        }

        public ProjectUDF(int id)
            : base()
        {
            // Only the ID is set here; nothing is read from storage until Load() or another load
            // method is called, and Load() uses this ID.
            this.MyDHO.ID = id;
            MergeRule = TableMergeRule.InsertUpdate;
        }


        /// <summary>
        /// Casts the base DHO to ProjectUDFDHO, so it throws InvalidCastException if a DHO of any
        /// other type has been attached.
        /// </summary>
        protected new ProjectUDFDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return (ProjectUDFDHO)DHO; }
        }


        /// <summary>
        /// The key is cast to KeyInfo&lt;int&gt;, matching the integer ID that Load, Delete and
        /// DoesExist wrap in KeyInfo&lt;int&gt;.
        /// </summary>
        public new KeyInfo<int> Key
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return (KeyInfo<int>)MyDHO.Key; }
        }


        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get { return ProjectUDFDLO.Instance; }
        }


        #region Properties

        /// <summary>
        /// The override only adds the 50-character validation attribute and passes the value
        /// straight through to NonAcctUDF; the other four fields follow the same pattern.
        /// </summary>
        [ValidateStringLength(MaxLength = 50)]
        public override string UsrDfnd1
        {
            get { return base.UsrDfnd1; }
            set { base.UsrDfnd1 = value; }
        }

        [ValidateStringLength(MaxLength = 50)]
        public override string UsrDfnd2
        {
            get { return base.UsrDfnd2; }
            set { base.UsrDfnd2 = value; }
        }

        [ValidateStringLength(MaxLength = 50)]
        public override string UsrDfnd3
        {
            get { return base.UsrDfnd3; }
            set { base.UsrDfnd3 = value; }
        }

        [ValidateStringLength(MaxLength = 50)]
        public override string UsrDfnd4
        {
            get { return base.UsrDfnd4; }
            set { base.UsrDfnd4 = value; }
        }

        [ValidateStringLength(MaxLength = 50)]
        public override string UsrDfnd5
        {
            get { return base.UsrDfnd5; }
            set { base.UsrDfnd5 = value; }
        }


        #endregion

        #region Lock Sequencing Code

        /// <summary>
        /// Hands the sequence request to the DLO singleton under the shared global operation;
        /// GetNextPID and IsStatusChanged below route the same way.
        /// </summary>
        public override int LockNextPID()
        {
            return ProjectUDFDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }


        public override int GetNextPID()
        {
            return ProjectUDFDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }


        public override bool IsStatusChanged()
        {
            return ProjectUDFDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }


        #endregion


        /// <summary>
        /// Returns a blank instance with no DHO data loaded, built by the parameterless constructor
        /// with its InsertUpdate merge rule.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new ProjectUDF();
        }



        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
        {
            return new ProjectUDFDHO();
        }


        /// <summary>
        /// Reloads using the ID already held in the DHO, through Load(int), which uses TryLoad and
        /// so returns false when nothing is found instead of throwing.
        /// </summary>
        public override bool Load()
        {
            bool retVal = Load(this.MyDHO.ID);
            if (retVal)
            {
                this.PostPropertySet("", null);
            }

            return retVal;
        }

        /// <summary>
        /// Wraps the integer ID in a KeyInfo&lt;int&gt; so the key-based LoadWithChildren overload
        /// can be used.
        /// </summary>
        public bool LoadWithChildren(int id)
        {
            return LoadWithChildren(new KeyInfo<int>(id));
        }


        public override void RejectChanges()
        {
            base.RejectChanges();
        }


        /// <summary>
        /// After the base reset, the ID is set back to 0 so the reset entity no longer carries the
        /// key of the row it came from.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            MyDHO.ID = 0;
        }

        /// <summary>
        /// A three-way merge runs per field: the original value, or the current value when no
        /// original is tracked, is compared with the disk value. For example, original "A", current
        /// "B", disk "C" throws a MergePropertyException; original "A", current "A", disk "C" takes
        /// "C"; with no tracked original, any disk difference is copied in. ID, UsrDfnd1 to
        /// UsrDfnd5 and PopInfo1 to PopInfo5 are handled this way, and throwIfMergeRequired is only
        /// forwarded to PerformSpecialMerging.
        /// </summary>
        public override void Merge(Object fromDisk, bool throwIfMergeRequired)
        {
            ProjectUDF from = fromDisk as ProjectUDF;
            if (from == null)
            {
                // A null fromDisk also reaches this throw, because the as cast yields null both
                // for null and for any object that is not a ProjectUDF.
                throw new MergePropertyException("ProjectUDF", "none", this, null);
            }

            object origValue;
            bool gotOrig;

            // merge value fields
            gotOrig = GetOriginalFieldValue("ID", out origValue);
            if (!gotOrig)
            {
                origValue = this.ID;
            }
            if (!Object.Equals(origValue, from.ID))
            {
                // A conflict exists only when this object has a tracked original and its current
                // value differs from the disk value; if the local edit already matches the disk
                // value, the assignment below simply writes the same value back.
                if (gotOrig && !(Object.Equals(this.ID, from.ID)))
                {
                    throw new MergePropertyException(this.GetType().Name, "ID", this.ID, from.ID);
                }
                else
                {
                    ID = from.ID;
                }
            }

            gotOrig = GetOriginalFieldValue("UsrDfnd1", out origValue);
            if (!gotOrig)
            {
                origValue = this.UsrDfnd1;
            }
            if (!Object.Equals(origValue, from.UsrDfnd1))
            {
                if (gotOrig && !(Object.Equals(this.UsrDfnd1, from.UsrDfnd1)))
                {
                    throw new MergePropertyException(this.GetType().Name, "UsrDfnd1", this.UsrDfnd1, from.UsrDfnd1);
                }
                else
                {
                    UsrDfnd1 = from.UsrDfnd1;
                }
            }

            gotOrig = GetOriginalFieldValue("UsrDfnd2", out origValue);
            if (!gotOrig)
            {
                origValue = this.UsrDfnd2;
            }
            if (!Object.Equals(origValue, from.UsrDfnd2))
            {
                if (gotOrig && !(Object.Equals(this.UsrDfnd2, from.UsrDfnd2)))
                {
                    throw new MergePropertyException(this.GetType().Name, "UsrDfnd2", this.UsrDfnd2, from.UsrDfnd2);
                }
                else
                {
                    UsrDfnd2 = from.UsrDfnd2;
                }
            }

            gotOrig = GetOriginalFieldValue("UsrDfnd3", out origValue);
            if (!gotOrig)
            {
                origValue = this.UsrDfnd3;
            }
            if (!Object.Equals(origValue, from.UsrDfnd3))
            {
                if (gotOrig && !(Object.Equals(this.UsrDfnd3, from.UsrDfnd3)))
                {
                    throw new MergePropertyException(this.GetType().Name, "UsrDfnd3", this.UsrDfnd3, from.UsrDfnd3);
                }
                else
                {
                    UsrDfnd3 = from.UsrDfnd3;
                }
            }

            gotOrig = GetOriginalFieldValue("UsrDfnd4", out origValue);
            if (!gotOrig)
            {
                origValue = this.UsrDfnd4;
            }
            if (!Object.Equals(origValue, from.UsrDfnd4))
            {
                if (gotOrig && !(Object.Equals(this.UsrDfnd4, from.UsrDfnd4)))
                {
                    throw new MergePropertyException(this.GetType().Name, "UsrDfnd4", this.UsrDfnd4, from.UsrDfnd4);
                }
                else
                {
                    UsrDfnd4 = from.UsrDfnd4;
                }
            }

            gotOrig = GetOriginalFieldValue("UsrDfnd5", out origValue);
            if (!gotOrig)
            {
                origValue = this.UsrDfnd5;
            }
            if (!Object.Equals(origValue, from.UsrDfnd5))
            {
                if (gotOrig && !(Object.Equals(this.UsrDfnd5, from.UsrDfnd5)))
                {
                    throw new MergePropertyException(this.GetType().Name, "UsrDfnd5", this.UsrDfnd5, from.UsrDfnd5);
                }
                else
                {
                    UsrDfnd5 = from.UsrDfnd5;
                }
            }

            gotOrig = GetOriginalFieldValue("PopInfo1", out origValue);
            if (!gotOrig)
            {
                origValue = this.PopInfo1;
            }
            if (!Object.Equals(origValue, from.PopInfo1))
            {
                if (gotOrig && !(Object.Equals(this.PopInfo1, from.PopInfo1)))
                {
                    throw new MergePropertyException(this.GetType().Name, "PopInfo1", this.PopInfo1, from.PopInfo1);
                }
                else
                {
                    PopInfo1 = from.PopInfo1;
                }
            }

            gotOrig = GetOriginalFieldValue("PopInfo2", out origValue);
            if (!gotOrig)
            {
                origValue = this.PopInfo2;
            }
            if (!Object.Equals(origValue, from.PopInfo2))
            {
                if (gotOrig && !(Object.Equals(this.PopInfo2, from.PopInfo2)))
                {
                    throw new MergePropertyException(this.GetType().Name, "PopInfo2", this.PopInfo2, from.PopInfo2);
                }
                else
                {
                    PopInfo2 = from.PopInfo2;
                }
            }

            gotOrig = GetOriginalFieldValue("PopInfo3", out origValue);
            if (!gotOrig)
            {
                origValue = this.PopInfo3;
            }
            if (!Object.Equals(origValue, from.PopInfo3))
            {
                if (gotOrig && !(Object.Equals(this.PopInfo3, from.PopInfo3)))
                {
                    throw new MergePropertyException(this.GetType().Name, "PopInfo3", this.PopInfo3, from.PopInfo3);
                }
                else
                {
                    PopInfo3 = from.PopInfo3;
                }
            }

            gotOrig = GetOriginalFieldValue("PopInfo4", out origValue);
            if (!gotOrig)
            {
                origValue = this.PopInfo4;
            }
            if (!Object.Equals(origValue, from.PopInfo4))
            {
                if (gotOrig && !(Object.Equals(this.PopInfo4, from.PopInfo4)))
                {
                    throw new MergePropertyException(this.GetType().Name, "PopInfo4", this.PopInfo4, from.PopInfo4);
                }
                else
                {
                    PopInfo4 = from.PopInfo4;
                }
            }

            gotOrig = GetOriginalFieldValue("PopInfo5", out origValue);
            if (!gotOrig)
            {
                origValue = this.PopInfo5;
            }
            if (!Object.Equals(origValue, from.PopInfo5))
            {
                if (gotOrig && !(Object.Equals(this.PopInfo5, from.PopInfo5)))
                {
                    throw new MergePropertyException(this.GetType().Name, "PopInfo5", this.PopInfo5, from.PopInfo5);
                }
                else
                {
                    PopInfo5 = from.PopInfo5;
                }
            }

            // Runs after all eleven field merges, so any special merging works on fields already
            // reconciled with the disk copy.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);

        }


        /// <summary>
        /// Builds a second instance loaded from storage by this entity's key, so the result holds
        /// the stored state rather than this object's unsaved edits.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
        {
            ProjectUDF other = new ProjectUDF();

            other.LoadByKey(this.DHO.Key);

            return other;
        }


        private void LoadByKey(KeyInfoBase keyInfo)
        {
            Load(keyInfo);
        }


        /// <summary>
        /// Delete multiple ProjectUDF objects.
        /// </summary>
        /// <returns>The number of ProjectUDF objects deleted.</returns>
        public static int DeleteAll()
        {
            int retVal = 0;

            try
            {
                // DeleteAll, CountAll, DoesAnyExist, Delete, and DoesExist all use the same error
                // pattern: inside a transaction, the DatabaseException is rethrown so the caller's
                // transaction sees it; outside one, it goes to DomainExceptionHandler, and if that
                // returns, the method returns its default value (0 or false).
                retVal = ProjectUDFDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbex)
            {
                // Resolve the exception.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(dbex);
            }

            return retVal;
        }


        /// <summary>
        /// Count all of the ProjectUDF objects.
        /// </summary>
        /// <returns>The number of ProjectUDF objects.</returns>
        public static long CountAll()
        {
            long retVal = 0;

            try
            {
                retVal = ProjectUDFDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbex)
            {
                // Resolve the exception.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(dbex);
            }

            return retVal;
        }


        /// <summary>
        /// Return true if any ProjectUDF objects exist.
        /// </summary>
        /// <returns>True if any ProjectUDF objects exist.</returns>
        public static bool DoesAnyExist()
        {
            bool retVal = false;

            try
            {
                retVal = ProjectUDFDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbex)
            {
                // Resolve the exception.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(dbex);
            }

            return retVal;
        }


        /// <summary>
        /// Delete a ProjectUDF object.
        /// </summary>
        /// <param name="id">The primary key ID of the ProjectUDF object.</param>
        public static void Delete(int id)
        {
            try
            {
                // The single ID is wrapped in a one-element key array because DeleteKeys works on
                // a set of keys.
                ProjectUDFDLO.Instance.DeleteKeys(
                    new KeyInfoBase[] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbex)
            {
                // Resolve the exception.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(dbex);
            }
        }


        /// <summary>
        /// Load a ProjectUDF object.
        /// </summary>
        /// <param name="id">The primary key ID for a ProjectUDF.</param>
        /// <returns>True if the ProjectUDF object is successfully loaded.</returns>
        public bool Load(int id)
        {
            // TryLoad reports a missing row by returning false, and PostPropertySet is called only
            // after a successful load.
            bool retVal = TryLoad(new KeyInfo<int>(id));
            if (retVal)
            {
                this.PostPropertySet("", null);
            }

            return retVal;
        }


        /// <summary>
        /// Load the ProjectUDF object and throw the ObjectNotFoundException if it is not found.
        /// </summary>
        /// <param name="id">The primary key ID for a ProjectUDF.</param>
        public void LoadExists(int id)
        {
            // Unlike Load(int), this uses the base key-based Load instead of TryLoad and calls
            // PostPropertySet without checking a result.
            base.Load(new KeyInfo<int>(id));
            this.PostPropertySet("", null);
        }


        /// <summary>
        /// Return true if the object exists.
        /// </summary>
        /// <param name="id">The primary key ID of the ProjectUDF.</param>
        /// <returns>True if the ProjectUDF exists.</returns>
        public static bool DoesExist(int id)
        {
            bool retVal = false;

            try
            {
                // The existence check goes through the shared Entity helper with this type's DLO,
                // rather than loading the whole row.
                retVal = Entity.DoesEntityExist(new KeyInfo<int>(id),
                    ProjectUDFDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbex)
            {
                // Resolve the exception.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(dbex);
            }

            return retVal;
        }


        /// <summary>
        /// Delete multiple ProjectUDF objects.
        /// </summary>
        /// <param name="filter">The where clause.</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // The filter is passed unchanged to the DLO, which deletes every matching row.
                ProjectUDFDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbex)
            {
                // Resolve the exception.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(dbex);
            }
        }


        #region ProjectUDF EVENTS


        /// <summary>
        /// Occurs when an ProjectUDF is successfully saved.
        /// </summary>
        public static event SavedEventHandler ProjectUDFSaved
        {
            // Handlers are stored by the base class under typeof(ProjectUDF), so subscribers
            // receive notifications for saves of any ProjectUDF, not just one instance.
            add { AddStaticSavedEventHandler(value, typeof(ProjectUDF)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(ProjectUDF)); }
        }


        /// <summary>
        /// Occurs when a ProjectUDF is successfully deleted.
        /// </summary>
        public static event DeletedEventHandler ProjectUDFDeleted
        {
            // Registration mirrors the saved event, with handlers kept per type through the base
            // static helpers.
            add { AddStaticDeletedEventHandler(value, typeof(ProjectUDF)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(ProjectUDF)); }
        }


        #endregion


    }
}
