using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataAccess;

namespace Simply.Domain.Utility
{
    /// <summary>
    /// This is a "Singleton" instance of a "Factory" that creates Simply Transaction Managers.
    /// The Transaction managers sound an event (defined in this class) that the Simply code can
    /// (If it wishes) use to know when a transaction is about to start and has started.
    /// </summary>
    public class SimplyTransactionManagerFactory : TransactionManagerFactory
    {
        /// <summary>
        /// One combined delegate per event, shared by every manager this factory creates, so
        /// subscribers hear from all transactions and not from one manager.
        /// </summary>
        SafeDelegate m_transStartingEventHandler;
        SafeDelegate m_transStartedEventHandler;
        SafeDelegate m_committingEventHandler;
        SafeDelegate m_committedEventHandler;
        SafeDelegate m_rollingBackEventHandler;
        SafeDelegate m_rolledBackEventHandler;

        /// <summary>
        /// Protected so that instances come only from SetSingletonInstance or from subclasses.
        /// </summary>
        protected SimplyTransactionManagerFactory()
            : base()
        {

        }

        #region Singleton Stuff
        /// <summary>
        /// Each call builds and registers a new factory; handlers subscribed on an earlier instance
        /// stay with that instance.
        /// </summary>
        public static void SetSingletonInstance()
        {
            SetSingleton(new SimplyTransactionManagerFactory());
        }
        #endregion
        
        /// <summary>
        /// Every manager is wired to the factory's private relays, so a subscriber attaches once to
        /// the factory instead of to each manager.
        /// </summary>
        public override TransactionManager CreateTransactionManager()
        {
            SimplyTransactionManager manager = new SimplyTransactionManager();
            // Managers are never unhooked here, so each one keeps a reference to this factory for
            // as long as it lives.
            manager.TransactionStarting += new SimplyEventHandler(TransactionStartingHandler);
            manager.TransactionStarted += new SimplyEventHandler(TransactionStartedHandler);
            manager.Committing += new SimplyEventHandler(CommittingHandler);
            manager.Committed += new SimplyEventHandler(CommittedHandler);
            manager.RollingBack += new SimplyEventHandler(RollingBackHandler);
            manager.RolledBack += new SimplyEventHandler(RolledBackHandler);
            return manager;
        }
        /// <summary>
        /// This event (as exposed by this open class) sounds when a Simply (Proref) Transaction
        /// (Stardard, Premier, Pro etc using <see cref="Sage.DALRONO.ACS.Framework.BusinessService.SimplyBusinessTransactionManager"/>) 
        /// started.
        /// It can be subscribed to when other standard events must be handled in different sequence.
        /// The  event is sounded before the parent event.
        /// For example, to inject events that will execute in two stages: 1) namely before the Front Office's Association listeners process and 
        /// 2) a second staged before the Back-Office association listeners respond.
        /// A prime example of this is when the AP and AR Batch tables are populated by their respective association listeners
        /// some adjustments on the AssociationListner data rows need to occur before the GL Records are created.
        /// To do this, specialized "association prep" event handlers can respond to this event (before the AssociationListener, and
        /// after another code to correct the data.
        /// </summary>
        public event SimplyEventHandler TransactionStarting
        {
            // CombineUnique is used so that subscribing the same handler twice does not make it
            // run twice per transaction.
            add { m_transStartingEventHandler = SafeDelegate.CombineUnique(m_transStartingEventHandler, value); }
            // Removing a handler that was never added goes through SafeDelegate.Remove; the field
            // may become null once the last handler is gone.
            remove { m_transStartingEventHandler = SafeDelegate.Remove(m_transStartingEventHandler, value); }
        }
        /// <summary>
        /// This event (as exposed by this open class) sounds when a Simply (Proref) Transaction
        /// (Stardard, Premier, Pro etc using <see cref="Sage.DALRONO.ACS.Framework.BusinessService.SimplyBusinessTransactionManager"/>) 
        /// started.
        /// </summary>
        public event SimplyEventHandler TransactionStarted
        {
            add { m_transStartedEventHandler = SafeDelegate.CombineUnique(m_transStartedEventHandler, value); }
            remove { m_transStartedEventHandler = SafeDelegate.Remove(m_transStartedEventHandler, value); }
        }
        /// <summary>
        /// This event (as exposed by this open class) sounds when a Simply (Proref) Transaction
        /// (Stardard, Premier, Pro etc using <see cref="Sage.DALRONO.ACS.Framework.BusinessService.SimplyBusinessTransactionManager"/>) 
        /// is about to be committed.
        /// It can be subscribed to when other standard events must be handled in different sequence.
        /// The  event is sounded before the parent event.
        /// For example, to inject events that will execute in two stages: 1) namely before the Front Office's Association listeners process and 
        /// 2) a second staged before the Back-Office association listeners respond.
        /// A prime example of this is when the AP and AR Batch tables are populated by their respective association listeners
        /// some adjustments on the AssociationListner data rows need to occur before the GL Records are created.
        /// To do this, specialized "association prep" event handlers can respond to this event (before the AssociationListener are called), and
        /// after another code to correct the data.
        /// </summary>
        public event SimplyEventHandler Committing
        {
            add { m_committingEventHandler = SafeDelegate.CombineUnique(m_committingEventHandler, value); }
            remove { m_committingEventHandler = SafeDelegate.Remove(m_committingEventHandler, value); }
        }
        /// <summary>
        /// This event (as exposed by this open class) sounds when a Simply (Proref) Transaction
        /// (Stardard, Premier, Pro etc using <see cref="Sage.DALRONO.ACS.Framework.BusinessService.SimplyBusinessTransactionManager"/>) 
        /// has been committted.
        /// </summary>
        public event SimplyEventHandler Committed
        {
            add { m_committedEventHandler = SafeDelegate.CombineUnique(m_committedEventHandler, value); }
            remove { m_committedEventHandler = SafeDelegate.Remove(m_committedEventHandler, value); }
        }
        /// <summary>
        /// This event (as exposed by this open class) sounds when a Simply (Proref) Transaction
        /// (Stardard, Premier, Pro etc using <see cref="Sage.DALRONO.ACS.Framework.BusinessService.SimplyBusinessTransactionManager"/>) 
        /// is about to be rolled back.
        /// A prime example of this is when the AP and AR Batch tables are populated by their respective association listeners
        /// some adjustments on the AssociationListner data rows need to occur before the GL Records are created.
        /// To do this, specialized "association prep" event handlers can respond to this event (before the AssociationListener are called), and
        /// after another code to correct the data.
        /// </summary>
        public event SimplyEventHandler RollingBack
        {
            add { m_rollingBackEventHandler = SafeDelegate.CombineUnique(m_rollingBackEventHandler, value); }
            remove { m_rollingBackEventHandler = SafeDelegate.Remove(m_rollingBackEventHandler, value); }
        }
        /// <summary>
        /// This event (as exposed by this open class) sounds when a Simply (Proref) Transaction
        /// (Stardard, Premier, Pro etc using <see cref="Sage.DALRONO.ACS.Framework.BusinessService.SimplyBusinessTransactionManager"/>) 
        /// has been rolled back.
        /// </summary>
        public event SimplyEventHandler RolledBack
        {
            add { m_rolledBackEventHandler = SafeDelegate.CombineUnique(m_rolledBackEventHandler, value); }
            remove { m_rolledBackEventHandler = SafeDelegate.Remove(m_rolledBackEventHandler, value); }
        }
        /// <summary>
        /// The null check covers the case where no one subscribed, because the field stays null
        /// until the first add.
        /// </summary>
        private void TransactionStartingHandler()
        {
            if (m_transStartingEventHandler != null)
            {
                // InvokeSafe is used instead of a plain invoke, so one handler's failure is meant
                // not to stop the relay from running.
                m_transStartingEventHandler.InvokeSafe();
            }
        }
        private void TransactionStartedHandler()
        {
            if (m_transStartedEventHandler != null)
            {
                m_transStartedEventHandler.InvokeSafe();
            }
        }
        private void CommittingHandler()
        {
            if (m_committingEventHandler != null)
            {
                m_committingEventHandler.InvokeSafe();
            }
        }
        private void CommittedHandler()
        {
            if (m_committedEventHandler != null)
            {
                m_committedEventHandler.InvokeSafe();
            }
        }
        /// <summary>
        /// Rollback notifications follow the same pattern as the others and run only when something
        /// has subscribed.
        /// </summary>
        private void RollingBackHandler()
        {
            if (m_rollingBackEventHandler != null)
            {
                m_rollingBackEventHandler.InvokeSafe();
            }
        }
        private void RolledBackHandler()
        {
            if (m_rolledBackEventHandler != null)
            {
                m_rolledBackEventHandler.InvokeSafe();
            }
        }
    }
}
