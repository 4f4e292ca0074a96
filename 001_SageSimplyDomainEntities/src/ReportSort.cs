using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
// Disable obsolete warnings, as we have a few intentionally obsolete classes that we want to use internally.
#pragma warning disable 0618

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using DataTypes = Sage.DALRONO.RALNONO.Framework.DataTypes;
using DataAccess = Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Collections.Generic;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.Common;


namespace Sage.Simply.Domain.Entities
{
    ///<summary>
    ///The Interop Entity and List for database table: tRptSort
    ///</summary>
    // Non-Abstract Entity
    public class ReportSort : SimplyEntity
    {
        /// <summary>
        /// Default Constructor 
        /// </summary>
        public ReportSort ()
          : base()
        {
            // The merge rule is set to its default value in every constructor, so Merge below
            // decides conflicts field by field.
            base.MergeRule = default(TableMergeRule);
        }

        /// <summary>
        /// Constructor to support parent/child relationships in the Business Layer.
        /// A non-root Entity being added to the Business Layer must be a part of a collection of
        /// entities which are themselves part of a parent Entity. The parent Entity
        /// must be passed to this constructor.
        /// </summary>
        public ReportSort(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            base.MergeRule = default(TableMergeRule);
        }

        /// <summary>
        /// Constructor to support parent/child relationships in the Business Layer.
        /// A non-root Entity being added to the Business Layer must be a part of a collection of
        /// entities which are themselves part of a parent Entity. The parent Entity
        /// must be passed to this constructor.
        /// </summary>
        public ReportSort(ITracksChanges parent, string parentPropertyName, ReportSortDHO dho)
          : base(parent, parentPropertyName)
        {
            // The supplied DHO is attached before the merge rule is set; the property accessors
            // read and write through this DHO.
            SetDHO(dho);
            base.MergeRule = default(TableMergeRule);
        }

        /// <summary>
        /// Constructor for creating a new added entity with the default databound 
        /// properties set as specified.
        /// </summary> 
        public ReportSort(int userId, int reportId, int reportOptionsID)
          : base()
        {
            // These three values form the composite key (user, report, report options) used by
            // Load, Delete and DoesExist.
            MyDHO.UserId = userId;
            MyDHO.ReportId = reportId;
            MyDHO.ReportOptionsID = reportOptionsID;
            base.MergeRule = default(TableMergeRule);
        }

        // Helper method for getting the strongly typed DHO.
        protected ReportSortDHO MyDHO
        {
            // The cast assumes DHO was created by CreateDHO or supplied through SetDHO as a
            // ReportSortDHO; any other type throws InvalidCastException here.
            get { return (ReportSortDHO)DHO; }
        }

        /// <summary>
        /// Returns a KeyInfo object containing the value of the primary key.
        /// </summary>
        public KeyInfo<KeyInfoWrapper.RptSortKey> Key
        {
            // The key is the composite RptSortKey built from UserId, ReportId and ReportOptionsID.
            get { return (KeyInfo<KeyInfoWrapper.RptSortKey>)MyDHO.Key; }
        }

        /// <summary>
        /// Gets the DLO for this Business class.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return ReportSortDLO.Instance; }
        }

        #region Data-Bound properties
        ///<summary>
        ///UserId for entity ReportSort. 
        ///</summary>
        ///<remarks>
        ///Table(s): tRptSort
        ///</remarks>
        public virtual int UserId
        {
            get { return MyDHO.UserId; }
            set
            {
                // Assigning an equal value returns early, so no change notification fires and the
                // entity is not marked as changed.
                if (this.UserId != value)
                {
                    // PrePropertySet receives the old value before the DHO changes; the original
                    // value that Merge reads later comes from this tracking.
                    PrePropertySet("UserId", this.UserId, value);
                    try
                    {
                        MyDHO.UserId = value;
                    }
                    finally
                    {
                        // PostPropertySet sits in a finally block, so it runs even when the DHO
                        // assignment throws.
                        PostPropertySet("UserId", value);
                    }
                }
            }
        }

        ///<summary>
        ///ReportId for entity ReportSort. 
        ///</summary>
        ///<remarks>
        ///Table(s): tRptSort
        ///</remarks>
        public virtual int ReportId
        {
            get { return MyDHO.ReportId; }
            set
            {
                if (this.ReportId != value)
                {
                    PrePropertySet("ReportId", this.ReportId, value);
                    try
                    {
                        MyDHO.ReportId = value;
                    }
                    finally
                    {
                        PostPropertySet("ReportId", value);
                    }
                }
            }
        }

        ///<summary>
        ///UserDefined for entity ReportSort. 
        ///</summary>
        ///<remarks>
        ///Table(s): tRptSort
        ///</remarks>
        public virtual bool UserDefined
        {
            get { return MyDHO.UserDefined; }
            set
            {
                if (this.UserDefined != value)
                {
                    PrePropertySet("UserDefined", this.UserDefined, value);
                    try
                    {
                        MyDHO.UserDefined = value;
                    }
                    finally
                    {
                        PostPropertySet("UserDefined", value);
                    }
                }
            }
        }

        ///<summary>
        ///Sort1 for entity ReportSort. 
        ///</summary>
        ///<remarks>
        ///Table(s): tRptSort
        ///</remarks>
        public virtual short Sort1
        {
            get { return MyDHO.Sort1; }
            set
            {
                // Sort1 through Sort4 are short values for the four sort fields. Sort4 is declared
                // before Sort3, and Merge follows that same order.
                if (this.Sort1 != value)
                {
                    PrePropertySet("Sort1", this.Sort1, value);
                    try
                    {
                        MyDHO.Sort1 = value;
                    }
                    finally
                    {
                        PostPropertySet("Sort1", value);
                    }
                }
            }
        }

        ///<summary>
        ///Sort2 for entity ReportSort. 
        ///</summary>
        ///<remarks>
        ///Table(s): tRptSort
        ///</remarks>
        public virtual short Sort2
        {
            get { return MyDHO.Sort2; }
            set
            {
                if (this.Sort2 != value)
                {
                    PrePropertySet("Sort2", this.Sort2, value);
                    try
                    {
                        MyDHO.Sort2 = value;
                    }
                    finally
                    {
                        PostPropertySet("Sort2", value);
                    }
                }
            }
        }

        ///<summary>
        ///Sort4 for entity ReportSort. 
        ///</summary>
        ///<remarks>
        ///Table(s): tRptSort
        ///</remarks>
        public virtual short Sort4
        {
            get { return MyDHO.Sort4; }
            set
            {
                if (this.Sort4 != value)
                {
                    PrePropertySet("Sort4", this.Sort4, value);
                    try
                    {
                        MyDHO.Sort4 = value;
                    }
                    finally
                    {
                        PostPropertySet("Sort4", value);
                    }
                }
            }
        }

        ///<summary>
        ///Sort3 for entity ReportSort. 
        ///</summary>
        ///<remarks>
        ///Table(s): tRptSort
        ///</remarks>
        public virtual short Sort3
        {
            get { return MyDHO.Sort3; }
            set
            {
                if (this.Sort3 != value)
                {
                    PrePropertySet("Sort3", this.Sort3, value);
                    try
                    {
                        MyDHO.Sort3 = value;
                    }
                    finally
                    {
                        PostPropertySet("Sort3", value);
                    }
                }
            }
        }

        ///<summary>
        ///Descend1 for entity ReportSort. 
        ///</summary>
        ///<remarks>
        ///Table(s): tRptSort
        ///</remarks>
        public virtual bool Descend1
        {
            get { return MyDHO.Descend1; }
            set
            {
                if (this.Descend1 != value)
                {
                    PrePropertySet("Descend1", this.Descend1, value);
                    try
                    {
                        MyDHO.Descend1 = value;
                    }
                    finally
                    {
                        PostPropertySet("Descend1", value);
                    }
                }
            }
        }

        ///<summary>
        ///Descend2 for entity ReportSort. 
        ///</summary>
        ///<remarks>
        ///Table(s): tRptSort
        ///</remarks>
        public virtual bool Descend2
        {
            get { return MyDHO.Descend2; }
            set
            {
                if (this.Descend2 != value)
                {
                    PrePropertySet("Descend2", this.Descend2, value);
                    try
                    {
                        MyDHO.Descend2 = value;
                    }
                    finally
                    {
                        PostPropertySet("Descend2", value);
                    }
                }
            }
        }

        ///<summary>
        ///Descend3 for entity ReportSort. 
        ///</summary>
        ///<remarks>
        ///Table(s): tRptSort
        ///</remarks>
        public virtual bool Descend3
        {
            get { return MyDHO.Descend3; }
            set
            {
                if (this.Descend3 != value)
                {
                    PrePropertySet("Descend3", this.Descend3, value);
                    try
                    {
                        MyDHO.Descend3 = value;
                    }
                    finally
                    {
                        PostPropertySet("Descend3", value);
                    }
                }
            }
        }

        ///<summary>
        ///Descend4 for entity ReportSort. 
        ///</summary>
        ///<remarks>
        ///Table(s): tRptSort
        ///</remarks>
        public virtual bool Descend4
        {
            get { return MyDHO.Descend4; }
            set
            {
                if (this.Descend4 != value)
                {
                    PrePropertySet("Descend4", this.Descend4, value);
                    try
                    {
                        MyDHO.Descend4 = value;
                    }
                    finally
                    {
                        PostPropertySet("Descend4", value);
                    }
                }
            }
        }

        ///<summary>
        ///ReportOptionsID for entity ReportSort. 
        ///</summary>
        ///<remarks>
        ///Table(s): tRptSort
        ///</remarks>
        public virtual int ReportOptionsID
        {
            get { return MyDHO.ReportOptionsID; }
            set
            {
                if (this.ReportOptionsID != value)
                {
                    PrePropertySet("ReportOptionsID", this.ReportOptionsID, value);
                    try
                    {
                        MyDHO.ReportOptionsID = value;
                    }
                    finally
                    {
                        PostPropertySet("ReportOptionsID", value);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Gets the next ID from the Entity and locks it prior to saving 
        /// </summary>
        public override int LockNextPID()
        {
            return ReportSortDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Returns the next ID from the Entity.
        /// </summary>
        public override int GetNextPID()
        {
            return ReportSortDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Indicates whether any changes happened to the status
        /// </summary>
        public override bool IsStatusChanged()
        {
            return ReportSortDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        #region IInteropEntity Members

        /// <summary>
        /// Returns a new instance of an entity of the specific implementation.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new ReportSort();
        }


        /// <summary>
        /// This method is for internal use only.
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new ReportSortDHO();
        }

        /// <summary>
        /// Retrieves the block from the database using the key info.
        /// </summary>
        public override bool Load()
        {
            // The key passed here is whatever the DHO holds now, so the three key properties must
            // be set before calling Load.
            bool result = Load(MyDHO.UserId, MyDHO.ReportId, MyDHO.ReportOptionsID);
            if (result)
            {
                // An empty property name with a null value is passed after a successful load; it
                // is not sent when no record is found.
                PostPropertySet("", null);
            }
            return result;
        }

        public bool LoadWithChildren(int userId, int reportId, int reportOptionsID)
        {
            return LoadWithChildren(new KeyInfo<KeyInfoWrapper.RptSortKey>(new KeyInfoWrapper.RptSortKey(userId, reportId, reportOptionsID)));
        }

        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        /// <summary>
        /// Resets the identity values in the DHO and then calls the base class's method.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // The composite key is zeroed after the base reset, so an entity reset as added
            // carries no key from the record it was loaded from.
            MyDHO.UserId = 0;
            MyDHO.ReportId = 0;
            MyDHO.ReportOptionsID = 0;
        }

        /// <summary>
        /// Merges data from the specified newly loaded entity using default merge rules: 
        ///  if THIS PROPERTY has not been changed by the user, the newly loaded entity will win. 
        ///  If THIS PROPERTY has been changed by the user and differs from the newly loaded
        ///  value, an exception is thrown.
        /// </summary>
        /// <param name="fromDisk">The newly loaded entity for the merge.</param>
        /// <param name="throwIfMergeRequired">whether to throw an exception if a user property change is lost</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Passing anything other than a ReportSort throws MergePropertyException before any
            // field is touched.
            ReportSort loadedSort = fromDisk as ReportSort;
            if (loadedSort == null)
            {
                throw new MergePropertyException("ReportSort", "none", this, null);
            }
            object origValue = null;
            // Most merge rules are in a generated file, however if any special merge rules are 
            // needed they are executed in the method PerformSpecialMerging
            bool isOriginalNew = base.GetOriginalFieldValue("UserId", ref origValue);
            if (!isOriginalNew)
            {
                origValue = UserId;
            }
            // A field whose original value already equals the loaded value is left alone,
            // including any user edit to it. Example: original 2, user set 3, disk 2 keeps 3.
            if (!object.Equals(origValue, loadedSort.UserId))
            {
                // A user-changed field that differs from disk throws, whatever
                // throwIfMergeRequired says. Example: original 2, user set 3, disk 5 throws. With
                // original 2, user 5, disk 5 the check passes and the value is assigned again.
                if(isOriginalNew && !UserId.Equals(loadedSort.UserId))
                    throw new MergePropertyException("ReportSort", "UserId", UserId, loadedSort.UserId);
                // This assignment goes through the property setter, so it is change-tracked like
                // any user edit.
                UserId = loadedSort.UserId;
            }

            isOriginalNew = base.GetOriginalFieldValue("ReportId", ref origValue);
            if (!isOriginalNew)
            {
                origValue = ReportId;
            }
            if (!object.Equals(origValue, loadedSort.ReportId))
            {
                if(isOriginalNew && !ReportId.Equals(loadedSort.ReportId))
                    throw new MergePropertyException("ReportSort", "ReportId", ReportId, loadedSort.ReportId);
                ReportId = loadedSort.ReportId;
            }

            isOriginalNew = base.GetOriginalFieldValue("UserDefined", ref origValue);
            if (!isOriginalNew)
            {
                origValue = UserDefined;
            }
            if (!object.Equals(origValue, loadedSort.UserDefined))
            {
                if(isOriginalNew && !UserDefined.Equals(loadedSort.UserDefined))
                    throw new MergePropertyException("ReportSort", "UserDefined", UserDefined, loadedSort.UserDefined);
                UserDefined = loadedSort.UserDefined;
            }

            isOriginalNew = base.GetOriginalFieldValue("Sort1", ref origValue);
            if (!isOriginalNew)
            {
                origValue = Sort1;
            }
            if (!object.Equals(origValue, loadedSort.Sort1))
            {
                if(isOriginalNew && !Sort1.Equals(loadedSort.Sort1))
                    throw new MergePropertyException("ReportSort", "Sort1", Sort1, loadedSort.Sort1);
                Sort1 = loadedSort.Sort1;
            }

            isOriginalNew = base.GetOriginalFieldValue("Sort2", ref origValue);
            if (!isOriginalNew)
            {
                origValue = Sort2;
            }
            if (!object.Equals(origValue, loadedSort.Sort2))
            {
                if(isOriginalNew && !Sort2.Equals(loadedSort.Sort2))
                    throw new MergePropertyException("ReportSort", "Sort2", Sort2, loadedSort.Sort2);
                Sort2 = loadedSort.Sort2;
            }

            isOriginalNew = base.GetOriginalFieldValue("Sort4", ref origValue);
            if (!isOriginalNew)
            {
                origValue = Sort4;
            }
            if (!object.Equals(origValue, loadedSort.Sort4))
            {
                if(isOriginalNew && !Sort4.Equals(loadedSort.Sort4))
                    throw new MergePropertyException("ReportSort", "Sort4", Sort4, loadedSort.Sort4);
                Sort4 = loadedSort.Sort4;
            }

            isOriginalNew = base.GetOriginalFieldValue("Sort3", ref origValue);
            if (!isOriginalNew)
            {
                origValue = Sort3;
            }
            if (!object.Equals(origValue, loadedSort.Sort3))
            {
                if(isOriginalNew && !Sort3.Equals(loadedSort.Sort3))
                    throw new MergePropertyException("ReportSort", "Sort3", Sort3, loadedSort.Sort3);
                Sort3 = loadedSort.Sort3;
            }

            isOriginalNew = base.GetOriginalFieldValue("Descend1", ref origValue);
            if (!isOriginalNew)
            {
                origValue = Descend1;
            }
            if (!object.Equals(origValue, loadedSort.Descend1))
            {
                if(isOriginalNew && !Descend1.Equals(loadedSort.Descend1))
                    throw new MergePropertyException("ReportSort", "Descend1", Descend1, loadedSort.Descend1);
                Descend1 = loadedSort.Descend1;
            }

            isOriginalNew = base.GetOriginalFieldValue("Descend2", ref origValue);
            if (!isOriginalNew)
            {
                origValue = Descend2;
            }
            if (!object.Equals(origValue, loadedSort.Descend2))
            {
                if(isOriginalNew && !Descend2.Equals(loadedSort.Descend2))
                    throw new MergePropertyException("ReportSort", "Descend2", Descend2, loadedSort.Descend2);
                Descend2 = loadedSort.Descend2;
            }

            isOriginalNew = base.GetOriginalFieldValue("Descend3", ref origValue);
            if (!isOriginalNew)
            {
                origValue = Descend3;
            }
            if (!object.Equals(origValue, loadedSort.Descend3))
            {
                if(isOriginalNew && !Descend3.Equals(loadedSort.Descend3))
                    throw new MergePropertyException("ReportSort", "Descend3", Descend3, loadedSort.Descend3);
                Descend3 = loadedSort.Descend3;
            }

            isOriginalNew = base.GetOriginalFieldValue("Descend4", ref origValue);
            if (!isOriginalNew)
            {
                origValue = Descend4;
            }
            if (!object.Equals(origValue, loadedSort.Descend4))
            {
                if(isOriginalNew && !Descend4.Equals(loadedSort.Descend4))
                    throw new MergePropertyException("ReportSort", "Descend4", Descend4, loadedSort.Descend4);
                Descend4 = loadedSort.Descend4;
            }

            isOriginalNew = base.GetOriginalFieldValue("ReportOptionsID", ref origValue);
            if (!isOriginalNew)
            {
                origValue = ReportOptionsID;
            }
            if (!object.Equals(origValue, loadedSort.ReportOptionsID))
            {
                if(isOriginalNew && !ReportOptionsID.Equals(loadedSort.ReportOptionsID))
                    throw new MergePropertyException("ReportSort", "ReportOptionsID", ReportOptionsID, loadedSort.ReportOptionsID);
                ReportOptionsID = loadedSort.ReportOptionsID;
            }

            // PerformSpecialMerging runs only after every generated field has merged, and it is
            // the only step that receives throwIfMergeRequired.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// Creates an instance of the Entity, loaded from the database using the key
        /// of the current Entity.
        /// </summary>
        protected override Entity NewBasedOnCurrent()
        {
            ReportSort myClone = new ReportSort();
            // The clone is loaded from the database by this entity's key, so it reflects stored
            // data rather than any unsaved edits.
            myClone.LoadByKey(DHO.Key);
            return myClone;
        }
        #endregion

        #region Repository methods
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }

        /// <summary>
        /// Provides bulk deleting of all objects - very efficient
        /// </summary>
        /// <returns>Number of objects deleted</returns>
        public static int DeleteAll()
        {
            int result = 0;
            try
            {
                result = ReportSortDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
            {
                // Inside a transaction the database error is rethrown so the transaction can react
                // to it; outside one it is passed to the handler and the default result of 0 is
                // returned.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
            return result;
        }

        /// <summary>
        /// Provides efficient way to count the objects in the table - SQL is select count(*) from T
        /// </summary>
        public static long CountAll()
        {
            long result = 0;
            try
            {
                result = ReportSortDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
            return result;
        }

        /// <summary>
        /// Provides an efficient way of determining whether any object exists in the DB.
        /// </summary>
        public static bool DoesAnyExist()
        {
            bool result = false;
            try
            {
                result = ReportSortDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
            return result;
        }

        /// <summary>
        /// Provides the convenience of deleting an entity by a unique key.
        /// </summary>
        public static void Delete(Int32 userId, Int32 reportId, Int32 reportOptionsID)
        {
            try
            {
                // Deletes by key only; this call does not check first that the row exists.
                ReportSortDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.RptSortKey>(new KeyInfoWrapper.RptSortKey(userId, reportId, reportOptionsID)) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
        }

        /// <summary>
        /// Attempts to load the object represented by the specified key. Returns
        /// true if the Load was successful and false if the specified object did not exist in the database.
        /// </summary>
        public bool Load(Int32 userId, Int32 reportId, Int32 reportOptionsID)
        {
            // TryLoad reports a missing row by returning false, whereas LoadExists below uses
            // base.Load with no such result.
            bool result = TryLoad(new KeyInfo<KeyInfoWrapper.RptSortKey>(new KeyInfoWrapper.RptSortKey(userId, reportId, reportOptionsID)));

            if (result)
            {
                PostPropertySet("", null);
            }

            return result;
        }

        /// <summary>
        /// Provides the convenience of loading an existing entity where the existence of the entity is known 
        /// programatically.
        /// </summary>
        public void LoadExists(Int32 userId, Int32 reportId, Int32 reportOptionsID)
        {
            base.Load(new KeyInfo<KeyInfoWrapper.RptSortKey>(new KeyInfoWrapper.RptSortKey(userId, reportId, reportOptionsID)));
            PostPropertySet("", null);
        }

        /// <summary>
        /// Provides the convenience of determining whether an Entity with a given key exists in the database.
        /// </summary>
        public static bool DoesExist(Int32 userId, Int32 reportId, Int32 reportOptionsID)
        {
            bool result = false;
            try
            {
                result = DoesEntityExist(new KeyInfo<KeyInfoWrapper.RptSortKey>(new KeyInfoWrapper.RptSortKey(userId, reportId, reportOptionsID)), ReportSortDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
            return result;
        }

        /// <summary>
        /// Deletes all entities matching the specified filter.
        /// </summary>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                ReportSortDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
        }

        #endregion

        #region Static events

        /// <summary>
        /// This event handler is fired, when ANY instance of the class has been saved to the database.
        /// </summary>
        public static event SavedEventHandler ReportSortSaved
        {
            add { AddStaticSavedEventHandler(value, typeof(ReportSort)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(ReportSort)); }
        }

        /// <summary>
        /// This event handler is fired, when ANY instance of the class has been deleted from the database.
        /// </summary>
        public static event DeletedEventHandler ReportSortDeleted
        {
            add { AddStaticDeletedEventHandler(value, typeof(ReportSort)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(ReportSort)); }
        }
        #endregion

        #region Read and Save Methods

        /// <summary>
        /// Reads the sort record for the given reportOptionsID and reportID into this entity.
        /// </summary>
        /// <param name="reportOptionsID"></param>
        /// <param name="reportID"></param>
        /// <returns>true if exactly one matching record was found; otherwise false.</returns>
        public bool Read(int reportOptionsID, int reportID)
        {
            // ReportOptionsID is assigned before the lookup, so it stays changed even when Read
            // returns false.
            ReportOptionsID = reportOptionsID;

            ReportSortList reportSortList = new ReportSortList();
            // The filter matches on report options and report ID only, not on the user, so all
            // users' rows for that pair count.
            reportSortList.SortAndFilter(new ReportOptionsByIdsFilter(reportOptionsID, reportID));
            if (reportSortList.Count > 1)
            {
                // Duplicates only raise an assertion; execution continues and Read returns false,
                // since Count is then not 1.
                SimplyAssert.IsTrue(false, "Duplicate Sort Record detected in tRptSort table.  ReportOptionsID: " + reportOptionsID + "  ReportID: " + reportID);
            }
            if (reportSortList.Count == 1)
            {
                // The DHO of the found row replaces this entity's DHO through DHO, not through the
                // property setters, so no per-field change notifications fire.
                DHO = reportSortList[0].DHO;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes all records from the tRptSort table having the same report options and report ID, then saves this entity as a new record.
        /// </summary>
        /// <param name="reportOptionsID"></param>
        /// <param name="reportID"></param>
        /// <param name="userID"></param>
        public void SaveSortTransaction(Int32 reportOptionsID, Int32 reportID, Int32 userID)
        {
            // Every existing row for this report options and report pair is deleted first,
            // whichever user it belongs to, so at most one record remains per pair.
            Delete(new ReportOptionsByIdsFilter(reportOptionsID, reportID));
            // The entity is reset as added, which zeroes its key, so Save inserts a new row rather
            // than updating the one just deleted; the key is then set again from the arguments.
            this.ResetAsAdded();
            this.ReportOptionsID = reportOptionsID;
            this.ReportId = reportID;
            this.UserId = userID;
            // The delete and the save are separate calls. Whether they run as one unit depends on
            // any transaction the caller has open.
            base.Save();
        }


        #endregion
    }
}
