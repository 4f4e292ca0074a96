/*
 * Walks the records of one entity type in the order its data-access object hands out keys,
 * optionally narrowed by a filter, and exposes them both through First/Next/Last/Previous and as a
 * foreach-able enumerator. Each step asks the data-access object for a key relative to the entity
 * loaded now. It then loads that key into one shared entity instance inside a short-lived database
 * operation context, so each value returned is the same object with new contents. Three pieces of
 * state tie the calls together: a first-request flag that makes the next forward or backward step
 * start at the first or last record, a past-end flag that makes the current entity read as null,
 * and a table position that answers IsFirst, IsLast and IsInTheMiddle. Reset only raises the
 * first-request flag and leaves the loaded entity and position as they are.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
    /// <summary>
    /// Class for iterating through all entities of a type in a table
    /// in the order that DLO returns them
    /// </summary>
    public class EntityEnumerator<ENTITY_TYPE> : 
        IEnumerator<ENTITY_TYPE>, IEnumerator, 
        IEnumerable<ENTITY_TYPE>, IEnumerable, IDisposable
        where ENTITY_TYPE : Entity, new()
    {
        #region Construction
        /// <summary>
        /// Constructor
        /// </summary>
        public EntityEnumerator()
        {
            // A throwaway instance is built only to reach its data-access object; m_entity stays
            // null until EntityInstance first creates the entity that reads are loaded into.
            ENTITY_TYPE dummyEntity = new ENTITY_TYPE();
            m_dloInstance = dummyEntity.EntityDLO;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public EntityEnumerator(EntityFilter filter) :
            this()
        {
            // Chaining to the parameterless constructor supplies the data-access object, so only
            // the filter needs setting here.
            m_filter = filter;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public EntityEnumerator(ENTITY_TYPE entity)
        {
            // The supplied entity becomes the object every read is loaded into, so the caller's
            // instance is overwritten as the enumerator moves.
            m_entity = entity;
            m_dloInstance = entity.EntityDLO;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public EntityEnumerator(EntityFilter filter, ENTITY_TYPE entity)
        {
            // Same as the entity-only constructor plus a filter; the entity must not be null since
            // its data-access object is read straight away.
            m_entity = entity;
            m_filter = filter;
            m_dloInstance = entity.EntityDLO;
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets/sets current filter being used to select items, must be compatible with the
        /// enumerator type and the current query provider being used
        /// </summary>
        public EntityFilter Filter
        {
            // The filter is read on every key lookup, so changing it between steps changes which
            // record the next step finds.
            [DebuggerStepThrough]
            get { return m_filter; }
            [DebuggerStepThrough]
            set { m_filter = value; }
        }

        /// <summary>
        /// The entity which currently "owns" this enumerator as a default or it is 
        /// the the first item read from the table.
        /// Derived classes may use the entity to retrieve the filter to use in the enumerator
        /// or when calling MoveFirst/MoveLast.
        /// </summary>
        protected ENTITY_TYPE EntityInstance
        {
            get 
            {
                // Lazy creation covers the parameterless and filter-only constructors, where no
                // entity exists until the first read needs a load target.
                if (m_entity == null)
                    m_entity = CreateNewInstance();
                return m_entity;
            }
        }

        /// <summary>
        /// The entity instance as its defined used internally is the current entity
        /// retrieved as a result of a read, within its ownership table filter.
        /// </summary>
        protected ENTITY_TYPE CurrentEntity
        {
            get
            {
                // After a step finds no key, the last loaded record stays in m_entity as the
                // reference point for later steps but is hidden behind null here.
                if (m_isPastEnd)
                    return null;
                return m_entity;
            }
            set
            {
                // Assigning an entity makes it the reference point: clearing the first-request
                // flag means the next Next or Previous moves relative to it instead of jumping to
                // an end, and the position stays None until RefreshIsFirstAndIsLast runs.
                m_isPastEnd = false;
                m_entity = value;
                m_positionInTable = TablePosition.None;
                m_isFirstRequest = false;
            }
        }

        /// <summary>
        /// True when previous/next has been called past end of file
        /// Set by read method to specify state of m_entity
        /// </summary>
        protected bool IsPastEnd
        {
            [DebuggerStepThrough]
            get { return m_isPastEnd; }
            [DebuggerStepThrough]
            set { m_isPastEnd = value; }
        }

        /// <summary>
        /// True until the first read request is made.
        /// </summary>
        protected bool IsFirstRequest
        {
            get { return m_isFirstRequest; }
            set { m_isFirstRequest = value; }
        }

        /// <summary>
        /// Gets the logger for derived classes to use
        /// </summary>
        protected virtual Logger Log
        {
            [DebuggerStepThrough]
            get
            {
                // Defaults to the shared static logger; derived classes can override it to log
                // elsewhere.
                return ClassLogger;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Setting Current lets a caller place the enumerator on a known entity and then step from
        /// it.
        /// </summary>
        public ENTITY_TYPE Current
        {
            get 
            {
                return CurrentEntity;
            }

            set
            {
                CurrentEntity = value;
            }
        }

        public ENTITY_TYPE First
        {
            get { return GetFirst(); }
        }

        public ENTITY_TYPE Next
        {
            get { return GetNext(); }
        }

        public ENTITY_TYPE Last
        {
            get { return GetLast(); }
        }

        public ENTITY_TYPE Previous
        {
            get { return GetPrevious(); }
        }

        public bool IsFirst
        {
            // A single matching record is both first and last, so FirstAndLast counts for both
            // IsFirst and IsLast.
            get { return m_positionInTable == TablePosition.First || m_positionInTable == TablePosition.FirstAndLast; }
        }

        public bool IsLast
        {
            get { return m_positionInTable == TablePosition.Last || m_positionInTable == TablePosition.FirstAndLast; }
        }

        public bool IsInTheMiddle
        {
            get { return m_positionInTable == TablePosition.Middle; }
        }

        #endregion

        #region Protected Properties

        protected TablePosition PositionInTable
        {
            get { return m_positionInTable; }
            set { m_positionInTable = value; }
        }

        #endregion

        #region Protected Methods

        protected KeyInfoBase GetFirstKey(DbOperationContext dbOperation, out bool isLastKey)
        {
            // Each key helper passes the Filter value in force at the time of the call, along with
            // the operation context the caller opened.
            return m_dloInstance.GetFirstKey(out isLastKey, Filter, dbOperation);
        }

        protected KeyInfoBase GetLastKey(DbOperationContext dbOperation, out bool isFirstKey)
        {
            return m_dloInstance.GetLastKey(out isFirstKey, Filter, dbOperation);
        }

        protected KeyInfoBase GetNextKey(DbOperationContext dbOperation, EntityDHO dho, out bool isLastKey)
        {
            // Next and previous lookups are made relative to the holder object of the entity last
            // loaded.
            return m_dloInstance.GetNextKey(dho, out isLastKey, Filter, dbOperation);
        }

        protected KeyInfoBase GetPreviousKey(DbOperationContext dbOperation, EntityDHO dho, out bool isFirstKey)
        {
            return m_dloInstance.GetPreviousKey(dho, out isFirstKey, Filter, dbOperation);
        }

        /// <summary>
        /// The new() constraint on the type parameter is what allows this parameterless
        /// construction.
        /// </summary>
        protected ENTITY_TYPE CreateNewInstance()
        {
            // initiate a concrete instance using the default ctor
            return new ENTITY_TYPE();
        }

        protected ENTITY_TYPE GetFirst()
        {
            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.BbiLibrary))
                Log.DebugFormat(LogCategory.BbiLibrary, "Getting first item for {0}", GetType().Name);

            // The past-end flag is raised before the lookup and cleared only once a key is found,
            // so an empty result leaves CurrentEntity reading null.
            m_isPastEnd = true;
            using (DbOperationContext dbOperation = DbManager.Instance.GetOperationContext(true))
            {
                bool isLastKey;
                KeyInfoBase keyInfo = GetFirstKey(dbOperation, out isLastKey);
                
                if (keyInfo == null)
                {
                    PositionInTable = TablePosition.None;
                }
                else
                {
                    // The first-request flag is cleared only on success, so after an empty result
                    // a later GetNext tries GetFirst again.
                    m_isFirstRequest = false;
                    // Example: with one matching record the first key is also the last, so the
                    // position becomes FirstAndLast.
                    if (isLastKey)
                        PositionInTable = TablePosition.FirstAndLast;
                    else
                        PositionInTable = TablePosition.First;

                    m_isPastEnd = false;
                    // The record is loaded into the one shared instance, so an entity returned by
                    // an earlier step now shows this record too.
                    EntityInstance.Load(keyInfo, dbOperation);
                }
            }
            if (m_isPastEnd && Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.BbiLibrary))
                Log.Debug(LogCategory.BbiLibrary, "No records in table");

            return CurrentEntity;
        }

        protected ENTITY_TYPE GetNext()
        {
            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.BbiLibrary))
                Log.DebugFormat(LogCategory.BbiLibrary, "Getting next item for {0}", GetType().Name);

            m_isPastEnd = true;
            // On a fresh enumerator or after Reset, the forward step starts at the first record
            // instead of moving past the entity held now.
            if (m_isFirstRequest)
            {
                GetFirst();
            }
            else
            {
                using (DbOperationContext dbOperation = DbManager.Instance.GetOperationContext(true))
                {
                    bool isLastKey;
                    // After a step that ran past the end, the loaded entity is still the last
                    // record read, so the lookup starts from there again.
                    KeyInfoBase keyInfo = GetNextKey(dbOperation, EntityInstance.DHO, out isLastKey);

                    if (keyInfo == null)
                    {
                        PositionInTable = TablePosition.None;
                    }
                    else
                    {
                        m_isFirstRequest = false;
                        // Example: with records A, B and C loaded from B, the next key C comes
                        // back flagged as last, giving Last; moving from A to B would give Middle.
                        if (isLastKey)
                            PositionInTable = TablePosition.Last;
                        else
                            PositionInTable = TablePosition.Middle;

                        m_isPastEnd = false;
                        EntityInstance.Load(keyInfo, dbOperation);
                    }
                }
            }
            if (m_isPastEnd && Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.BbiLibrary))
                Log.Debug(LogCategory.BbiLibrary, "Read past end of table");

            return CurrentEntity;
        }

        protected ENTITY_TYPE GetLast()
        {
            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.BbiLibrary))
                Log.DebugFormat(LogCategory.BbiLibrary, "Getting last item for {0}", GetType().Name);

            // Same past-end handling as GetFirst, run from the other end of the table.
            m_isPastEnd = true;
            using (DbOperationContext dbOperation = DbManager.Instance.GetOperationContext(true))
            {
                bool isFirstKey;
                KeyInfoBase keyInfo = GetLastKey(dbOperation, out isFirstKey);
                                
                if (keyInfo == null)
                {
                    PositionInTable = TablePosition.None;
                }
                else
                {
                    m_isFirstRequest = false;
                    // A last record that is also flagged as first means only one record matches.
                    if (isFirstKey)
                        PositionInTable = TablePosition.FirstAndLast;
                    else
                        PositionInTable = TablePosition.Last;

                    m_isPastEnd = false;
                    EntityInstance.Load(keyInfo, dbOperation);
                }
            }
            if (m_isPastEnd && Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.BbiLibrary))
                Log.Debug(LogCategory.BbiLibrary, "No records in table");

            return CurrentEntity;
        }

        protected ENTITY_TYPE GetPrevious()
        {
            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.BbiLibrary))
                Log.DebugFormat(LogCategory.BbiLibrary, "Getting previous item for {0}", GetType().Name);

            m_isPastEnd = true;
            // Backward iteration from a fresh state begins at the last record, mirroring GetNext.
            if (m_isFirstRequest)
            {
                GetLast();
            }
            else
            {
                using (DbOperationContext dbOperation = DbManager.Instance.GetOperationContext(true))
                {
                    bool isFirstKey;
                    KeyInfoBase keyInfo = GetPreviousKey(dbOperation, EntityInstance.DHO, out isFirstKey);
                    
                    if (keyInfo == null)
                    {
                        PositionInTable = TablePosition.None;
                    }
                    else
                    {
                        m_isFirstRequest = false;
                        // Example: with records A, B and C loaded from B, the previous key A comes
                        // back flagged as first, giving First; moving from C to B would give
                        // Middle.
                        if (isFirstKey)
                            PositionInTable = TablePosition.First;
                        else
                            PositionInTable = TablePosition.Middle;

                        m_isPastEnd = false;
                        EntityInstance.Load(keyInfo, dbOperation);
                    }
                }
            }
            if (m_isPastEnd && Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.BbiLibrary))
                Log.Debug(LogCategory.BbiLibrary, "Read past beginning of table");

            return CurrentEntity;
        }

        public void RefreshIsFirstAndIsLast()
        {
            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.BbiLibrary))
                Log.DebugFormat(LogCategory.BbiLibrary, "Refreshing {0} IsFirst and IsLast", GetType().Name);

            // With nothing loaded, or after a step ran past the end, there is no key to compare,
            // so the position is None.
            if (CurrentEntity == null)
            {
                PositionInTable = TablePosition.None;
            }
            else
            {
                // Both lookups share one operation context, and the filter in force now decides
                // which records count as first and last.
                using(DbOperationContext dbOperation = DbManager.Instance.GetOperationContext(true))
                {
                    bool isTempLastKey;
                    KeyInfoBase keyInfoFirst = GetFirstKey(dbOperation, out isTempLastKey);
                    if (keyInfoFirst == null)
                    {
                        // No records read
                        PositionInTable = TablePosition.None;
                    }
                    else
                    {
                        // Example: with records A, B and C and B loaded, the first key A is not
                        // also last and differs from B, so the last key C is fetched; it differs
                        // too, giving Middle.
                        if (keyInfoFirst.Equals(EntityInstance.KeyAsBaseType))
                        {
                            if (isTempLastKey)
                                PositionInTable = TablePosition.FirstAndLast;
                            else
                                PositionInTable = TablePosition.First;
                        }
                        else if (isTempLastKey)
                            PositionInTable = TablePosition.Last;
                        else
                        {
                            // Reached only when the first key is neither the current entity's nor
                            // the only key, so a second lookup for the last key is needed.
                            bool tempIsFirst;
                            KeyInfoBase keyInfoLast = GetLastKey(dbOperation, out tempIsFirst);
                            if (keyInfoLast.Equals(EntityInstance.KeyAsBaseType))
                                PositionInTable = TablePosition.Last;
                            else
                                PositionInTable = TablePosition.Middle;
                        }
                    }
                }
            }
        }

        #endregion

        #region IEnumerable<ENTITY_TYPE> Members

        public IEnumerator<ENTITY_TYPE> GetEnumerator()
        {
            // The enumerator is its own enumerable; each enumeration restarts from the first record,
            // and all loops share one loaded entity.
            Reset();
            return this;
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Same reset-and-return-self as the generic GetEnumerator.
            Reset();
            return this;
        }

        #endregion

        #region IEnumerator Members

        /// <summary>
        /// Only the first-request flag changes; the loaded entity, past-end flag and position stay
        /// until the next step overwrites them.
        /// </summary>
        public void Reset()
        {
            m_isFirstRequest = true;
        }

        #endregion

        #region IEnumerator<ENTITY_TYPE> Members

        /// <summary>
        /// Both Current implementations go through CurrentEntity, so they read null once a step has
        /// run past the end.
        /// </summary>
        ENTITY_TYPE IEnumerator<ENTITY_TYPE>.Current
        {
            get { return CurrentEntity; }
        }

        #endregion

        #region IEnumerator Members

        object IEnumerator.Current
        {
            get { return CurrentEntity; }
        }

        #endregion

        #region IEnumerator Members

        public bool MoveNext()
        {
            // GetNext returns null exactly when no key was found, which ends a foreach loop.
            return GetNext() != null;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Each step opens and disposes its own operation context; with this empty Dispose the
        /// enumerator stays usable after a foreach loop ends, and a later GetEnumerator call resets
        /// it.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion

        #region Private

        /// <summary>
        /// Accessor for the class logger.
        /// </summary>
        protected static Logger ClassLogger
        {
            get
            {
                // A static field of a generic class exists once per constructed type, so each
                // entity type's enumerator builds its own Logger, all created for the Entity type.
                if (S_Log == null)
                    S_Log = new Logger(typeof(Entity));
                return S_Log;
            }
        }

        static Logger S_Log;
        private bool m_isPastEnd;
        private ENTITY_TYPE m_entity;
        private TablePosition m_positionInTable;
        private EntityFilter m_filter;
        /// <summary>
        /// Taken from an entity in every constructor and never changed, it supplies every key
        /// lookup.
        /// </summary>
        private EntityDLO m_dloInstance;
        /// <summary>
        /// Starting true makes the first Next or Previous begin at an end of the table.
        /// </summary>
        private bool m_isFirstRequest = true;

        /// <summary>
        /// Set by each step from the key lookup's boundary flag and by RefreshIsFirstAndIsLast;
        /// None also follows any step that found no key.
        /// </summary>
        protected enum TablePosition
        {
            None,       // For when no records
            First,      // More than 1 record and this is the first record
            Middle,     // At least 2 records and this is not either the first or last record
            Last,       // More than 1 record and this is the last record
            /// <summary>
            /// Exactly one record matches, so it is both ends at once.
            /// </summary>
            FirstAndLast
        };

        #endregion
    }
}
