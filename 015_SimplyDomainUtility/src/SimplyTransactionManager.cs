/*
 * Extends the framework TransactionManager so that each transaction runs on the connection
 * manager's global operation unless one is supplied externally. Each DoTransaction call sends an
 * escaping exception to DomainExceptionHandler.HandleException instead of rethrowing it itself.
 * BeginTransaction, Commit and Rollback each raise a before and an after notification around the
 * base call, using six SafeDelegate fields that back six internal events. An after notification is
 * reached only when the base call returns normally, because an exception from the base call leaves
 * the override before that line.
 */
using System;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using DataAccess = Sage.DALRONO.RALNONO.Framework.DataAccess;

using DataTypes = Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.Common;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// Responsible for controlling access to transactions
    /// </summary>
    public class SimplyTransactionManager : TransactionManager
    {
        /// <summary>
        /// Each field stays null until a handler is added through its event; the overrides test for
        /// null first, so with no subscribers nothing is invoked.
        /// </summary>
        private SafeDelegate        m_transStartingEventHandler;
        private SafeDelegate        m_transStartedEventHandler;
        private SafeDelegate        m_committingEventHandler;
        private SafeDelegate        m_committedEventHandler;
        private SafeDelegate        m_rollingBackEventHandler;
        private SafeDelegate        m_rolledBackEventHandler;

        // For now, private methods in the base class are wrapped by
        // methods with the same name but different access scope and that
        // perform further setup
        #region doTransaction methods overrides...
        /// <summary>
        /// <see cref="TransactionManager.DoTransaction(TransactionMethod)"/>
        /// </summary>
        /// <param name="method"><see cref="TransactionManager.DoTransaction(TransactionMethod)"/></param>
        public override void DoTransaction( TransactionMethod method )
        {
            try
            {
                // When no external operation has been provided, the shared global operation is
                // assigned before the base call so the transaction runs on it; an operation that
                // was assigned externally is left untouched.
                if ( !ExternalDbOperation )
                {
                    AssignDbOperation( ConnectionManager.Instance.GlobalOperation );
                }

                base.DoTransaction( method );
            }
            catch ( Exception exception )
            {
                // Any exception, including one thrown by the transaction body, is handed to the
                // domain handler here rather than rethrown by this method.
                DomainExceptionHandler.HandleException(exception);
            }
        }

        /// <summary>
        /// <see cref="TransactionManager.DoTransaction(BoolTransactionMethodWithParam,object)"/>
        /// </summary>
        /// <param name="method"><see cref="TransactionManager.DoTransaction(BoolTransactionMethodWithParam,object)"/></param>
        /// <param name="param"><see cref="TransactionManager.DoTransaction(BoolTransactionMethodWithParam,object)"/></param>
        /// <returns><see cref="TransactionManager.DoTransaction(BoolTransactionMethodWithParam,object)"/></returns>
        public override bool DoTransaction( BoolTransactionMethodWithParam method, object param )
        {
            // Starts false, so every path that skips a successful base call returns false.
            bool success = false;

            try
            {
                if ( !ExternalDbOperation )
                {
                    AssignDbOperation( ConnectionManager.Instance.GlobalOperation );
                }

                // The base receives param unchanged, and its boolean result becomes this method's
                // result.
                success = base.DoTransaction( method, param );
            }
            catch ( Exception exception )
            {
                success = false;
                DomainExceptionHandler.HandleException(exception);
            }

            return success;
        }
        #endregion

        /// <summary>
        /// <see cref="TransactionManager.BeginTransaction()"/>
        /// </summary>
        public override void BeginTransaction()
        {
            // Starting handlers run before the base call; if base.BeginTransaction throws, the
            // started handlers are never invoked.
            if ( m_transStartingEventHandler != null )
                m_transStartingEventHandler.InvokeSafe();

            base.BeginTransaction();

            if ( m_transStartedEventHandler != null )
                m_transStartedEventHandler.InvokeSafe();
        }

        /// <summary>
        /// <see cref="TransactionManager.Commit()"/>
        /// </summary>
        public override void Commit()
        {
            // Committing handlers run first; committed handlers run only after base.Commit returns
            // without throwing.
            if ( m_committingEventHandler != null )
                m_committingEventHandler.InvokeSafe();

            base.Commit();

            if ( m_committedEventHandler != null )
                m_committedEventHandler.InvokeSafe();
        }

        /// <summary>
        /// <see cref="TransactionManager.Rollback()"/>
        /// </summary>
        public override void Rollback()
        {
            // Rollback uses the same ordering: rolling-back handlers run before base.Rollback, and
            // rolled-back handlers run only after it returns normally.
            if ( m_rollingBackEventHandler != null )
                m_rollingBackEventHandler.InvokeSafe();

            base.Rollback();

            if ( m_rolledBackEventHandler != null )
                m_rolledBackEventHandler.InvokeSafe();
        }

        /// <summary>
        /// internal constructor
        /// </summary>
        internal protected SimplyTransactionManager()
        {
        }

        #region Events...
        /// <summary>
        /// Executed before a transaction is started
        /// </summary>
        internal event SimplyEventHandler TransactionStarting
        {
            // Add and remove rebuild the backing field through SafeDelegate; BeginTransaction
            // reads that field, so a handler added here runs on the next begin.
            add { m_transStartingEventHandler    = SafeDelegate.CombineUnique( m_transStartingEventHandler, value); }
            remove { m_transStartingEventHandler = SafeDelegate.Remove(        m_transStartingEventHandler, value); }
        }

        /// <summary>
        /// Executed after a transaction is started
        /// </summary>
        internal event SimplyEventHandler TransactionStarted
        {
            add { m_transStartedEventHandler    = SafeDelegate.CombineUnique( m_transStartedEventHandler, value); }
            remove { m_transStartedEventHandler = SafeDelegate.Remove(        m_transStartedEventHandler, value); }
        }

        /// <summary>
        /// Executed before a transaction commits
        /// </summary>
        internal event SimplyEventHandler Committing
        {
            // The committing and committed fields are read only by Commit; DoTransaction does not
            // touch them directly.
            add { m_committingEventHandler    = SafeDelegate.CombineUnique( m_committingEventHandler, value); }
            remove { m_committingEventHandler = SafeDelegate.Remove(        m_committingEventHandler, value); }
        }

        /// <summary>
        /// Executed after a transaction has committed
        /// </summary>
        internal event SimplyEventHandler Committed
        {
            add { m_committedEventHandler    = SafeDelegate.CombineUnique( m_committedEventHandler, value); }
            remove { m_committedEventHandler = SafeDelegate.Remove(        m_committedEventHandler, value); }
        }

        /// <summary>
        /// Executed before a transaction rolls back
        /// </summary>
        internal event SimplyEventHandler RollingBack
        {
            // Read only by Rollback in this class.
            add { m_rollingBackEventHandler    = SafeDelegate.CombineUnique( m_rollingBackEventHandler, value); }
            remove { m_rollingBackEventHandler = SafeDelegate.Remove(        m_rollingBackEventHandler, value); }
        }

        /// <summary>
        /// Executed after a transaction has rolled back
        /// </summary>
        internal event SimplyEventHandler RolledBack
        {
            add { m_rolledBackEventHandler    = SafeDelegate.CombineUnique( m_rolledBackEventHandler, value); }
            remove { m_rolledBackEventHandler = SafeDelegate.Remove(        m_rolledBackEventHandler, value); }
        }
        #endregion
    }
}
