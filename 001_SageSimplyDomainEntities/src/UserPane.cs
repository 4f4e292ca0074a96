using System;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.Domain.Entities.Collections;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>UserPane Class</summary>
    public class UserPane : SimplyEntity
    {
        #region Construction

        /// <summary>Creates a new UserPane.</summary>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public UserPane():base()
        {
            // The merge rule is set in every constructor, so each way of creating a UserPane ends
            // up with the same TableMergeRule.Normal setting.
            MergeRule = TableMergeRule.Normal;
            
        } // UserPane

        /// <summary>Creates a new UserPane based on a parent.</summary>
        /// <param name="parent">ITracksChanges</param>
        /// <param name="parentPropertyName">string</param>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public UserPane(ITracksChanges parent,string parentPropertyName):base(parent,parentPropertyName)
        {
            MergeRule = TableMergeRule.Normal;
            
        } // UserPane

        /// <summary>Creates a new UserPane from a UserPaneDHO.</summary>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public UserPane(ITracksChanges parent,string parentPropertyName, UserPaneDHO dho):base(parent,parentPropertyName)
        {
            // SetDHO runs before MergeRule is assigned, so the record handed in is in place first
            // and the merge rule is still applied afterwards.
            SetDHO(dho);
            MergeRule = TableMergeRule.Normal;
            
            
        } // UserPane

        /// <summary>Creates a new UserPane based on specified key values.</summary>
        /// <param name="userId">System.Int32</param>
        /// <param name="paneId">System.Int32</param>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public UserPane(System.Int32 userId, System.Int32 paneId):base()
        {
            // The key fields are written straight into the DHO, skipping the property setters, so
            // PrePropertySet and PostPropertySet never see these two assignments.
            MyDHO.UserId = userId;
            MyDHO.PaneId = paneId;
            
            MergeRule = TableMergeRule.Normal;
        
        } // UserPane

        #endregion // Construction

        #region Properties

        /// <summary>Gets/sets MyDHO.</summary>
        /// <value>UserPaneDHO.</value>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        protected UserPaneDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                // This cast throws InvalidCastException if DHO holds anything other than a
                // UserPaneDHO.
                return (UserPaneDHO)DHO;
            }
        }
            
            
        /// <summary>Gets Key.</summary>
        /// <value>KeyInfo.</value>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public KeyInfo<UserPaneKey> Key
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                // The key is the pair UserId and PaneId, so a record is identified by one user
                // together with one pane.
                return (KeyInfo<UserPaneKey>)this.MyDHO.Key;
            }
        }

        #endregion // Properties

        #region Translation to/from DHO
        
        
        /// <summary>Gets DLO.</summary>
        /// <value>EntityDLO.</value>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        protected override EntityDLO DLO
        {
            get
            {
                return UserPaneDLO.Instance;
            }
        }
        
        /// <summary>Gets/sets UserId.</summary>
        /// <value>System.Int32.</value>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public virtual System.Int32 UserId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return this.MyDHO.UserId;
            }

            set
            {
                // Assigning the value already held returns early, so no PrePropertySet or
                // PostPropertySet notification is raised for it.
                if (UserId != value)
                {
                    PrePropertySet("UserId", UserId, value);
                    // The try/finally makes PostPropertySet run even if writing to the DHO throws,
                    // so every PrePropertySet is matched by a PostPropertySet.
                    try
                    {
                        this.MyDHO.UserId = value;
                    }
                    finally
                    {
                        PostPropertySet("UserId", value);
                    }
                }
            }
        }
                
        /// <summary>Gets/sets PaneId.</summary>
        /// <value>System.Int32.</value>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public virtual System.Int32 PaneId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return this.MyDHO.PaneId;
            }

            set
            {
                // The equality check skips notifications when the value is unchanged, the same as
                // for UserId.
                if (PaneId != value)
                {
                    PrePropertySet("PaneId", PaneId, value);
                    // PostPropertySet runs in the finally block, so it still fires if the DHO
                    // write throws.
                    try
                    {
                        this.MyDHO.PaneId = value;
                    }
                    finally
                    {
                        PostPropertySet("PaneId", value);
                    }
                }
            }
        }
                
        /// <summary>Gets/sets Minimized.</summary>
        /// <value>bool.</value>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public virtual bool Minimized
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return this.MyDHO.Minimized;
            }

            set
            {
                // Setting the current value again is a no-op and raises no change notification.
                if (Minimized != value)
                {
                    PrePropertySet("Minimized", Minimized, value);
                    // The finally block keeps PrePropertySet and PostPropertySet paired even when
                    // the DHO write fails.
                    try
                    {
                        this.MyDHO.Minimized = value;
                    }
                    finally
                    {
                        PostPropertySet("Minimized", value);
                    }
                }
            }
        }
                

        #endregion // Translate to/from DHO

        #region Methods    
        
        /// <summary>Performs a LockNextPID.</summary>
        /// <returns>The new PID.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public override int LockNextPID()
        {
            return UserPaneDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
            
        } // LockNextPID()

        /// <summary>Performs a GetNextPID.</summary>
        /// <returns>The new PID.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public override int GetNextPID()
        {
            return UserPaneDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
            
        } // GetNextPID()

        /// <summary>Performs an IsStatusChanged.</summary>
        /// <returns>true if changed, false if not.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public override bool IsStatusChanged()
        {
            return UserPaneDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
            
        } // IsStatusChanged()

        /// <summary>Performs a CreateInstance.</summary>
        /// <returns>A new instance of the entity.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public override SimplyEntity CreateInstance()
        {
            return new UserPane();
            
        } // CreateInstance()

        /// <summary>Performs a CreateDHO.</summary>
        /// <returns>A new UserPaneDHO.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        protected override EntityDHO CreateDHO()
        {
            return new UserPaneDHO();
             
        } // CreateDHO

        /// <summary>Performs a Load, loading this object's record as defined by information in this object's DHO.</summary>
        /// <returns>True if load successful, false if not.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public override bool Load()
        {
            // This loads using the key values already in the DHO, for example those set by the key
            // constructor.
            bool retVal = Load(MyDHO.UserId, MyDHO.PaneId);
            
            if (retVal)
            {
                // After a successful load, PostPropertySet with an empty name and a null value is
                // raised once for the whole record rather than per field.
                PostPropertySet(string.Empty, null);
            }
            
            return retVal;
            
        } // Load

        /// <summary>Performs a LoadWithChildren.</summary>
        /// <param name="userId">System.Int32</param>
        /// <param name="paneId">System.Int32</param>
        /// <returns>True if load successful, false if not.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public bool LoadWithChildren(System.Int32 userId, System.Int32 paneId)
        {
            return LoadWithChildren(new KeyInfo<UserPaneKey>(new UserPaneKey(userId, paneId)));
            
        } // LoadWithChildren
                              

        /// <summary>Performs a RejectChanges.</summary>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public override void RejectChanges()
        {

            base.RejectChanges();
        }

        /// <summary>Performs a ResetAsAddedInternal, resetting special fields not governed by dirty management.</summary>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        protected override void ResetAsAddedInternal()
        {
            
            // The base reset runs first, then both key fields are set to 0, so a record reset as
            // added carries no key from before.
            base.ResetAsAddedInternal();
            MyDHO.UserId = 0;
            MyDHO.PaneId = 0;

        } // ResetAsAddedInternal()


        /// <summary>Performs a Merge.</summary>
        /// <param name="fromDisk">object.</param>
        /// <param name="throwIfMergeRequired">bool.</param>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Be sure we have the right kind of object

            UserPane value = fromDisk as UserPane;

            // Any object that is not a UserPane is rejected before any field is compared; the
            // exception reports "none" as the property name.
            if (value == null)
            {
                throw new MergePropertyException("UserPane", "none", this, null);
            }


            object memberValue = null;
            bool hasOriginalValue;

            // The value recorded when the field was first changed is used as the baseline; if
            // there is none, the current value serves as the baseline.
            hasOriginalValue = GetOriginalFieldValue("UserId", ref memberValue);
            if (!hasOriginalValue)
            {
                memberValue = UserId;
            }
            // Nothing happens when the incoming value equals the baseline. For example, with
            // baseline 5, a local value of 7 and an incoming 5, the field stays 7.
            if (!object.Equals(memberValue, value.UserId))
            {
                // A conflict is raised only when this field was changed locally and the local and
                // incoming values differ. For example, with baseline 5, local 7 and incoming 9,
                // the merge throws. An unchanged field simply takes the incoming value.
                if (hasOriginalValue && !object.Equals(UserId, value.UserId))
                {
                    throw new MergePropertyException("UserPane", "UserId", UserId, value.UserId);
                }
                // Assigning through the setter raises the normal change notifications for the
                // merged value.
                UserId = value.UserId;
            }

            // The same baseline rule applies to PaneId as to UserId. memberValue is reused, and a
            // field with no recorded original value falls back to its current value.
            hasOriginalValue = GetOriginalFieldValue("PaneId", ref memberValue);
            if (!hasOriginalValue)
            {
                memberValue = PaneId;
            }
            if (!object.Equals(memberValue, value.PaneId))
            {
                if (hasOriginalValue && !object.Equals(PaneId, value.PaneId))
                {
                    throw new MergePropertyException("UserPane", "PaneId", PaneId, value.PaneId);
                }
                PaneId = value.PaneId;
            }

            // The same baseline rule applies to Minimized. A local change conflicts only when the
            // incoming flag differs from both the baseline and the local value.
            hasOriginalValue = GetOriginalFieldValue("Minimized", ref memberValue);
            if (!hasOriginalValue)
            {
                memberValue = Minimized;
            }
            if (!object.Equals(memberValue, value.Minimized))
            {
                if (hasOriginalValue && !object.Equals(Minimized, value.Minimized))
                {
                    throw new MergePropertyException("UserPane", "Minimized", Minimized, value.Minimized);
                }
                Minimized = value.Minimized;
            }

            // Special merging runs after all three fields have been reconciled and is the only
            // place that receives throwIfMergeRequired.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
            
        } // Merge()
        
        /// <summary>Creates a new UserPane instance equal to this object's current state.</summary>
        /// <returns>A new UserPane with all its properties set to match this object's current state.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        protected override Entity NewBasedOnCurrent()
        {
            UserPane userPane = new UserPane();
            
            // The copy is filled by reading the record for this key, not by copying fields in
            // memory, so it holds the stored values.
            userPane.LoadByKey(this.DHO.Key);

            return userPane;

        } // NewBasedOnCurrent

        /// <summary>Does a Load by key, loading this object's record based on the specified keys.</summary>
        /// <param name="keyInfo">KeyInfoBase.</param>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            Load(keyInfo);
            
        } // LoadByKey  


        /// <summary>Performs a DeleteAll, deleting all rows from the UserPane table.</summary>
        /// <returns>int.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public static int DeleteAll()
        {
            // The 0 assigned here is what a caller gets back when a database error is handled
            // outside a transaction.
            int retVal = 0; // Allow testing to continue on database error
            try 
            {
                retVal = UserPaneDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex) 
            {
                // Inside a transaction the database error is rethrown so the caller's transaction
                // sees the failure; outside one, it goes to the handler and the default result is
                // returned.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }

            return retVal;
        }

        /// <summary>Performs a CountAll, counting all rows in the UserPane table.</summary>
        /// <returns>long</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public static long CountAll()
        {
            // If a database error is handled outside a transaction, the count comes back as 0.
            long rowCount = 0; // Allow testing to continue on database error
            try 
            {
                rowCount = UserPaneDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex) 
            {
                // The error is rethrown inside a transaction and handled otherwise, the same as in
                // DeleteAll.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }

            return rowCount;
        }

        /// <summary>Performs a DoesAnyExist, testing to see if any rows in the UserPane table exist.</summary>
        /// <returns>true if at least one row exists.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public static bool DoesAnyExist()
        {
            // If a database error is handled outside a transaction, the result is false, which
            // reads the same as an empty table.
            bool retVal = false; // Allow testing to continue on database error
            try 
            {
                retVal = UserPaneDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex) 
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }

            return retVal;
        } 

        /// <summary>Performs a Delete.</summary>
        /// <param name="userId">System.Int32</param>
        /// <param name="paneId">System.Int32</param>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public static void Delete(System.Int32 userId, System.Int32 paneId)
        {
            try
            {
                // A single composite key is passed to DeleteKeys, so this removes at most the one
                // row for that user and pane.
                UserPaneDLO.Instance.DeleteKeys(
                    new KeyInfoBase[]
                    {
                        new KeyInfo<UserPaneKey>(
                            new UserPaneKey(
                                userId, 
                                paneId
                            )
                        ),
                    }
                ,ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // The error is rethrown only inside a transaction; outside one it is handled and
                // the method returns normally.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
        }
        
        /// <summary>Performs a Load.</summary>
        /// <param name="userId">System.Int32</param>
        /// <param name="paneId">System.Int32</param>
        /// <returns>True if load successful, false if not.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public bool Load(System.Int32 userId, System.Int32 paneId)
        {
            // TryLoad reports a missing record by returning false, and in that case no
            // PostPropertySet notification is raised.
            bool retVal = TryLoad(new KeyInfo<UserPaneKey>(new UserPaneKey(userId, paneId)));
            
            if (retVal)
            {
                PostPropertySet(string.Empty, null);
            }
            
            return retVal;
            
        } // Load 
                              
        /// <summary>Performs a LoadExists, loading a UserPane that already exists, throwing an exception if it doesn't exist.</summary>
        /// <param name="userId">System.Int32</param>
        /// <param name="paneId">System.Int32</param>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public void LoadExists(System.Int32 userId, System.Int32 paneId)
        {
            // The result of Load is not checked here, and PostPropertySet is raised
            // unconditionally afterwards.
            Load(new KeyInfo<UserPaneKey>(new UserPaneKey(userId, paneId)));
        
            PostPropertySet(string.Empty, null);
        }

        /// <summary>Performs a DoesExist.</summary>
        /// <param name="userId">System.Int32</param>
        /// <param name="paneId">System.Int32</param>
        /// <returns>true if exists, false if not.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public static bool DoesExist(System.Int32 userId, System.Int32 paneId)
        {
            bool retVal = false; // Allow testing to continue on database error
            try 
            {
                // Outside a transaction, a database error leaves the result false, so "does not
                // exist" and "could not check" cannot be told apart.
                retVal = DoesEntityExist(new KeyInfo<UserPaneKey>(new UserPaneKey(userId, paneId)), UserPaneDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex) 
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
            
            return retVal;
                
        } // DoesExist
                
        /// <summary>Performs a Delete using the given filter, deleting all UserPanes that meet the filter criteria.</summary>
        /// <param name="filter">The filter to delete by.</param>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // The filter decides which rows are removed.
                UserPaneDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // This uses the same transaction-aware error handling as the other static data
                // operations.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
        }
        
        #endregion // Methods
        
        #region Events

        /// <summary>Occurs when an UserPane is saved.</summary>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public static event SavedEventHandler UserPaneSaved
        {
            add
            {
                // Handlers are registered against the UserPane type rather than an instance, so
                // one subscription covers saves of every UserPane.
                Entity.AddStaticSavedEventHandler(value, typeof(UserPane));
            }
            remove
            {
                Entity.RemoveStaticSavedEventHandler(value, typeof(UserPane));
            }
        }

        /// <summary>Occurs when an UserPane is deleted.</summary>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public static event DeletedEventHandler UserPaneDeleted
        {
            add
            {
                // This is type-wide like UserPaneSaved, and a handler stays registered until it is
                // removed through the same type.
                Entity.AddStaticDeletedEventHandler(value, typeof(UserPane));
            }
            remove
            {
                Entity.RemoveStaticDeletedEventHandler(value, typeof(UserPane));
            }
        }

        #endregion                
    } // UserPane
} // Sage.Simply.Domain.Entities
