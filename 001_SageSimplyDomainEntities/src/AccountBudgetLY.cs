using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities 
{
    #region Class AccountBudgetLY

    /// <summary>
    /// See <see cref="AccountBudgetLYDHO"/> for information about the database table that this
    /// class represents.
    /// </summary>
    public class AccountBudgetLY : AccountBudgetBase
    {
        #region Constructors (5) 

        /// <summary>
        /// Every constructor sets MergeRule to Allow, so instances of this entity permit
        /// field-level merging with disk changes.
        /// </summary>
        public AccountBudgetLY()
        {
            MergeRule = TableMergeRule.Allow;
        }

        /// <summary>
        /// Chains to the department overload with department 0.
        /// </summary>
        public AccountBudgetLY(AcctNum acctNum)
            : this( acctNum, 0)
        {
        }

        public AccountBudgetLY(ITracksChanges parent, string parentPropertyName)
            : base( parent, parentPropertyName )
        {
            MergeRule = TableMergeRule.Allow;
        }

        public AccountBudgetLY(ITracksChanges parent, string parentPropertyName, AccountBudgetLYDHO dho)
            : base(parent, parentPropertyName)
        {
            SetDHO(dho);
            MergeRule = TableMergeRule.Allow;
        }

        /// <summary>
        /// Writes the key straight into the DHO without going through property setters.
        /// </summary>
        public AccountBudgetLY(AcctNum acctNum, int deptId)
            : base(  )
        {
            MyDHO.AcctNum = acctNum.AcctNumAsID;
            MyDHO.DeptId = deptId;
            MergeRule = TableMergeRule.Allow;
        }

        #endregion Constructors 

        #region Properties (1) 

        protected AccountBudgetLYDHO MyDHO 
        {
            get { return (AccountBudgetLYDHO)DHO; }
        }

        /// <summary>
        /// All the data that comprises the primary key for this entity.
        /// This KeyInfo is a reference to the values held by the entity.
        /// </summary>
        public KeyInfo<BgtActLKey> Key
        {
            get { return (KeyInfo<BgtActLKey>)MyDHO.Key; }
        }

        protected override EntityDLO DLO
        {
            get { return AccountBudgetLYDLO.Instance; }
        }

        #endregion Properties 

        #region Methods (28) 

        /// <summary>
        /// Locks the next PID for the site and returns the next appropriate PID number.
        /// NOTE:  If global transactions are enabled, the transaction may be held onto
        /// indefinitely.  Make sure to call SetNextPID to commit this value.
        /// </summary>
        /// <returns>Next PID to use</returns>
        public override int LockNextPID()
        {
            // The returned number stays locked until SetNextPID commits it. Under a global
            // operation the lock can be held for as long as that operation lasts.
            return AccountBudgetLYDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Returns the next PID number, without changing it.
        /// </summary>
        /// <returns>Next PID to use</returns>
        public override int GetNextPID()
        {
            return AccountBudgetLYDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Returns true if the status has changed since the last retrieval of
        /// the status table.
        /// </summary>
        /// <returns></returns>
        public override bool IsStatusChanged()
        {
            return AccountBudgetLYDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        public override SimplyEntity CreateInstance()
        {
            return new AccountBudgetLY();
        }

        protected override EntityDHO CreateDHO()
        {
            return new AccountBudgetLYDHO();
        }

        /// <summary>
        /// Reloads using the key fields already on this instance and returns false when no matching
        /// row exists.
        /// </summary>
        public override bool Load()
        {
            bool loaded = Load(AcctNum, MyDHO.DeptId);
            if (loaded)
            {
                // Do a post-property set to refresh the UI
                PostPropertySet(string.Empty, null);
            }
            return loaded;
        }

        /// <summary>
        /// Loads the entity from the database, if it finds a match.
        /// </summary>
        /// <param name="acctNum"></param>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public bool LoadWithChildren(AcctNum acctNum, int deptId)
        {
            return LoadWithChildren(new KeyInfo<BgtActLKey> (new BgtActLKey(acctNum.AcctNumAsID, deptId)));
        } // Load

        /// <summary>
        /// Rejects changes made to the entity and replaces its value with the original value
        /// of what was loaded.
        /// </summary>
        public override void RejectChanges()
        {
            // Only defers to the base implementation and adds nothing.
            base.RejectChanges();
        }

        protected override void ResetAsAddedInternal()
        {
            // The base reset runs first. The key is then zeroed so the re-added record does not
            // carry the old account and department.
            base.ResetAsAddedInternal();
            // Fix the key
            MyDHO.AcctNum = 0;
            MyDHO.DeptId = 0;
        }

        /// <summary>
        /// Method to support the merge operation.  It merges the newly loaded object (the
        /// upcasted passed arg) into the current instance of this object.
        /// </summary>
        /// <param name="fromDisk">The newly loaded object.</param>
        /// <param name="throwIfMergeRequired">Whether an exception should be thrown if a
        /// field-level merge is necessary.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null or wrong-typed argument fails with a MergePropertyException naming property
            // "none" instead of throwing a cast or null-reference error.
            AccountBudgetLY typedEntity = fromDisk as AccountBudgetLY;
            if (typedEntity == null)
            {
                throw new MergePropertyException(
                    "AccountBudgetLY", 
                    "none", 
                    this, 
                    null);
            }
            object origValue;

            #region Property Merge

            // Three-way merge per field: origValue is the value as first loaded, this.AcctNum is
            // the in-memory value and typedEntity.AcctNum is the value now on disk. The disk value
            // is taken only when the disk changed it. An exception is thrown only when an original
            // value was recorded and the in-memory value also differs from disk, meaning both
            // sides changed the field.
            bool found = GetOriginalFieldValue("AcctNum", out origValue);
            if (!found)
            {
                // With no recorded original, the current value stands in as the original, so the
                // field is treated as unchanged in memory and any disk change is taken without
                // conflict.
                origValue = AcctNum; // which is same as the value returned from 
                // GetPropertyValue("AcctNum")
            }

            if (!Equals(origValue, typedEntity.AcctNum))
            {
                // Example: the original is 100, memory holds 150 and disk holds 200, so this
                // throws. If memory still held 100, disk's 200 would be copied in. If memory and
                // disk both held 200, nothing is thrown and the assignment is a no-op.
                if ( found && !Equals(AcctNum, typedEntity.AcctNum) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "AcctNum", 
                        AcctNum, 
                        typedEntity.AcctNum );
                }
                AcctNum = typedEntity.AcctNum;
            }

            // DeptId follows the same rule as AcctNum. Together these two form the key, so a
            // disk-side key change is copied onto this instance rather than rejected.
            found = GetOriginalFieldValue("DeptId", out origValue);
            if (!found)
            {
                origValue = DeptId; // which is same as the value returned from 
                // GetPropertyValue("DeptId")
            }

            if (!Equals(origValue, typedEntity.DeptId))
            {
                if ( found && !Equals(DeptId, typedEntity.DeptId) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "DeptId", 
                        DeptId, 
                        typedEntity.DeptId );
                }
                DeptId = typedEntity.DeptId;
            }

            // The thirteen period fields follow in string order (1, 10–13, 2–9). Each is
            // independent, so the order only matters in that an earlier conflict throws before
            // later periods are merged, leaving the earlier fields already updated.
            found = GetOriginalFieldValue("Period1", out origValue);
            if (!found)
            {
                origValue = Period1; // which is same as the value returned from 
                // GetPropertyValue("Period1")
            }

            if (!Equals(origValue, typedEntity.Period1))
            {
                if ( found && !Equals(Period1, typedEntity.Period1) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period1", 
                        Period1, 
                        typedEntity.Period1 );
                }
                Period1 = typedEntity.Period1;
            }

            found = GetOriginalFieldValue("Period10", out origValue);
            if (!found)
            {
                origValue = Period10; // which is same as the value returned from 
                // GetPropertyValue("Period10")
            }

            if (!Equals(origValue, typedEntity.Period10))
            {
                if ( found && !Equals(Period10, typedEntity.Period10) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period10", 
                        Period10, 
                        typedEntity.Period10 );
                }
                Period10 = typedEntity.Period10;
            }

            found = GetOriginalFieldValue("Period11", out origValue);
            if (!found)
            {
                origValue = Period11; // which is same as the value returned from 
                // GetPropertyValue("Period11")
            }

            if (!Equals(origValue, typedEntity.Period11))
            {
                if ( found && !Equals(Period11, typedEntity.Period11) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period11", 
                        Period11, 
                        typedEntity.Period11 );
                }
                Period11 = typedEntity.Period11;
            }

            found = GetOriginalFieldValue("Period12", out origValue);
            if (!found)
            {
                origValue = Period12; // which is same as the value returned from 
                // GetPropertyValue("Period12")
            }

            if (!Equals(origValue, typedEntity.Period12))
            {
                if ( found && !Equals(Period12, typedEntity.Period12) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period12", 
                        Period12, 
                        typedEntity.Period12 );
                }
                Period12 = typedEntity.Period12;
            }

            found = GetOriginalFieldValue("Period13", out origValue);
            if (!found)
            {
                origValue = Period13; // which is same as the value returned from 
                // GetPropertyValue("Period13")
            }

            if (!Equals(origValue, typedEntity.Period13))
            {
                if ( found && !Equals(Period13, typedEntity.Period13) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period13", 
                        Period13, 
                        typedEntity.Period13 );
                }
                Period13 = typedEntity.Period13;
            }

            found = GetOriginalFieldValue("Period2", out origValue);
            if (!found)
            {
                origValue = Period2; // which is same as the value returned from 
                // GetPropertyValue("Period2")
            }

            if (!Equals(origValue, typedEntity.Period2))
            {
                if ( found && !Equals(Period2, typedEntity.Period2) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period2", 
                        Period2, 
                        typedEntity.Period2 );
                }
                Period2 = typedEntity.Period2;
            }

            found = GetOriginalFieldValue("Period3", out origValue);
            if (!found)
            {
                origValue = Period3; // which is same as the value returned from 
                // GetPropertyValue("Period3")
            }

            if (!Equals(origValue, typedEntity.Period3))
            {
                if ( found && !Equals(Period3, typedEntity.Period3) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period3", 
                        Period3, 
                        typedEntity.Period3 );
                }
                Period3 = typedEntity.Period3;
            }

            found = GetOriginalFieldValue("Period4", out origValue);
            if (!found)
            {
                origValue = Period4; // which is same as the value returned from 
                // GetPropertyValue("Period4")
            }

            if (!Equals(origValue, typedEntity.Period4))
            {
                if ( found && !Equals(Period4, typedEntity.Period4) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period4", 
                        Period4, 
                        typedEntity.Period4 );
                }
                Period4 = typedEntity.Period4;
            }

            found = GetOriginalFieldValue("Period5", out origValue);
            if (!found)
            {
                origValue = Period5; // which is same as the value returned from 
                // GetPropertyValue("Period5")
            }

            if (!Equals(origValue, typedEntity.Period5))
            {
                if ( found && !Equals(Period5, typedEntity.Period5) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period5", 
                        Period5, 
                        typedEntity.Period5 );
                }
                Period5 = typedEntity.Period5;
            }

            found = GetOriginalFieldValue("Period6", out origValue);
            if (!found)
            {
                origValue = Period6; // which is same as the value returned from 
                // GetPropertyValue("Period6")
            }

            if (!Equals(origValue, typedEntity.Period6))
            {
                if ( found && !Equals(Period6, typedEntity.Period6) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period6", 
                        Period6, 
                        typedEntity.Period6 );
                }
                Period6 = typedEntity.Period6;
            }

            found = GetOriginalFieldValue("Period7", out origValue);
            if (!found)
            {
                origValue = Period7; // which is same as the value returned from 
                // GetPropertyValue("Period7")
            }

            if (!Equals(origValue, typedEntity.Period7))
            {
                if ( found && !Equals(Period7, typedEntity.Period7) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period7", 
                        Period7, 
                        typedEntity.Period7 );
                }
                Period7 = typedEntity.Period7;
            }

            found = GetOriginalFieldValue("Period8", out origValue);
            if (!found)
            {
                origValue = Period8; // which is same as the value returned from 
                // GetPropertyValue("Period8")
            }

            if (!Equals(origValue, typedEntity.Period8))
            {
                if ( found && !Equals(Period8, typedEntity.Period8) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period8", 
                        Period8, 
                        typedEntity.Period8 );
                }
                Period8 = typedEntity.Period8;
            }

            found = GetOriginalFieldValue("Period9", out origValue);
            if (!found)
            {
                origValue = Period9; // which is same as the value returned from 
                // GetPropertyValue("Period9")
            }

            if (!Equals(origValue, typedEntity.Period9))
            {
                if ( found && !Equals(Period9, typedEntity.Period9) )
                {
                    throw new MergePropertyException(
                        "AccountBudgetLY", 
                        "Period9", 
                        Period9, 
                        typedEntity.Period9 );
                }
                Period9 = typedEntity.Period9;
            }
            #endregion Property Merge

            // Runs after all plain fields, so any base-class special merging sees the
            // already-merged values.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// Creates a new instance of the entity based on the DHO's primary key.
        /// </summary>
        /// <returns>A new instance of the entity</returns>
        protected override Entity NewBasedOnCurrent()
        {
            // The copy is loaded through base.Load, which skips the UI refresh that the public
            // Load overloads perform.
            AccountBudgetLY newentity = new AccountBudgetLY();
            newentity.LoadByKey(this.DHO.Key);
            return newentity;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Calls the base Load directly rather than the public overloads defined here.
            base.Load(keyInfo);
        }

        public static event SavedEventHandler AccountBudgetLYSaved
        {
            // The handler is registered against the type, not the instance, so it fires for every
            // AccountBudgetLY. It must be removed to be released.
            add { AddStaticSavedEventHandler(value, typeof(AccountBudgetLY)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(AccountBudgetLY)); }
        }

        public static event DeletedEventHandler AccountBudgetLYDeleted
        {
            add { AddStaticDeletedEventHandler(value, typeof(AccountBudgetLY)); }
            remove {RemoveStaticDeletedEventHandler(value, typeof(AccountBudgetLY)); }
        }

        /// <summary>
        /// Deletes all records from the database.
        /// </summary>
        /// <returns>The number of records deleted.</returns>
        public static int DeleteAll()
        {
            // Each static data method here follows the same pattern: inside a transaction a
            // DatabaseException is rethrown so the caller can roll back. Outside a transaction the
            // exception is passed to DomainExceptionHandler and the default value is returned (0,
            // 0, false or nothing).
            int retVal = 0;
            try
            {
                retVal = AccountBudgetLYDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(dbe);
            }

            return retVal;
        }

        /// <summary>
        /// Counts the total number of records for this object 
        /// </summary>
        /// <returns>The number of records.</returns>
        public static long CountAll()
        {
            // Returns 0 both for an empty table and for a handled database failure outside a
            // transaction.
            long retVal = 0;
            try
            {
                retVal = AccountBudgetLYDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(dbe);
            }

            return retVal;
        }

        /// <summary>
        /// Returns true if there is at least one row in the DB for the 
        /// AccountBudgetLY entity.
        /// </summary>
        public static bool DoesAnyExist()
        {
            // Returns false when a database failure is handled outside a transaction, so callers
            // cannot tell that case apart from an empty table.
            bool retVal = false;
            try
            {
                retVal = AccountBudgetLYDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(dbe);
            }

            return retVal;
        }

        /// <summary>
        /// Deletes the specified instance if present in the database.
        /// </summary>
        /// <param name="acctNum"></param>
        /// <param name="deptId"></param>
        public static void Delete(AcctNum acctNum, int deptId)
        {
            try
            {
                // The key is built the same way as in Load, from AcctNumAsID and the department.
                AccountBudgetLYDLO.Instance.DeleteKeys(
                    new KeyInfoBase[]{ new KeyInfo<BgtActLKey> ( new BgtActLKey(acctNum.AcctNumAsID, deptId))},
                    ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(dbe);
            }
        } // Delete()

        /// <summary>
        /// Loads the entity from the database, if it finds a match.
        /// </summary>
        /// <param name="acctNum"></param>
        /// <param name="deptId"></param>
        /// <returns></returns>
        public bool Load(AcctNum acctNum, int deptId)
        {
            // TryLoad reports a missing row by returning false. The UI refresh happens only after
            // a successful load.
            bool loaded = TryLoad(new KeyInfo<BgtActLKey> (new BgtActLKey(acctNum.AcctNumAsID, deptId)));
            if (loaded)
            {
                // Do a post-property set to refresh the UI
                PostPropertySet(string.Empty, null);
            }
            return loaded;
        } // Load

        /// <summary>
        /// Loads an instance of AccountBudgetLY, and throws an exception if not found.
        /// </summary>
        /// <param name="acctNum"></param>
        /// <param name="deptId"></param>
        /// <exception cref="EntityNotFoundException">If the entity does not exist</exception>
        public void LoadExists(AcctNum acctNum, int deptId)
        {
            // Explicitly call the base load
            base.Load(new KeyInfo<BgtActLKey> (new BgtActLKey(acctNum.AcctNumAsID, deptId)));

            // Do a post-property set to refresh the UI
            PostPropertySet(string.Empty, null);
        }

        /// <summary>
        /// Returns whether the entity exists as defined.
        /// </summary>
        /// <param name="acctNum"></param>
        /// <param name="deptId"></param>
        /// <returns>true if the entity exists</returns>
        public static bool DoesExist(AcctNum acctNum, int deptId)
        {
            // Returns false when a database failure is handled outside a transaction, so callers
            // cannot tell that case apart from an absent record.
            bool retVal = false;
            try
            {
                retVal = DoesEntityExist( new KeyInfo<BgtActLKey> (new BgtActLKey(acctNum.AcctNumAsID, deptId)), AccountBudgetLYDLO.Instance, ConnectionManager.Instance.GlobalOperation );
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(dbe);
            }

            return retVal;
        }

        /// <summary>
        /// Deletes data using the filter specified
        /// </summary>
        /// <param name="filter">Filter for the query</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // The DLO applies the filter and removes every matching row.
                AccountBudgetLYDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(dbe);
            }
        }

        #endregion Methods 
    } // class AccountBudgetLY

    #endregion Class AccountBudgetLY
} // namespace
