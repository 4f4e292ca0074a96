/*
 * Process-wide hub, created on first access to Instance, that holds the current alert objects,
 * data file name, database server settings, and shutdown and inventory flags, and raises the
 * company and language events. Other classes subscribe through the custom event accessors, which
 * keep handlers in SafeDelegate fields. SetDALSingletons must run before the transaction members
 * are used: TransManagerFactory throws until the factory singleton exists, and AlertInstance wires
 * its transaction handlers only if the factory is already set.
 */
using System;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Simply.ResourcePool;
using Sage.Simply.InteropToLegacy;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Simply.Domain.Utility
{
    public class SimplySystem
    {
        #region Construction
        /// <summary>
        /// Each event's handlers live in one of these fields; null means no subscriber, which the
        /// Fire methods check before invoking.
        /// </summary>
        SafeDelegate CompanyOpenedDelegate;
        SafeDelegate AfterCompanyOpenedDelegate;
        SafeDelegate CompanyClosedDelegate;
        SafeDelegate LanuageChangedDelegate;

        IAlert m_alertInstance;
        IAlert m_newCompAlertInstance;
        string m_fileName;
        bool m_invtError;
        string m_port, m_server;
        bool m_isForcingShutDown;

        /// <summary>
        /// Adding goes through CombineUnique and removing through Remove; each replaces the stored
        /// SafeDelegate with the result.
        /// </summary>
        public event SimplyEventHandler CompanyOpened
        {
            add { CompanyOpenedDelegate = SafeDelegate.CombineUnique(CompanyOpenedDelegate, value); }
            remove { CompanyOpenedDelegate = SafeDelegate.Remove(CompanyOpenedDelegate, value); }
        }

        public event SimplyEventHandler AfterCompanyOpened
        {
            add { AfterCompanyOpenedDelegate = SafeDelegate.CombineUnique(AfterCompanyOpenedDelegate, value); }
            remove { AfterCompanyOpenedDelegate = SafeDelegate.Remove(AfterCompanyOpenedDelegate, value); }
        }

        public event SimplyEventHandler CompanyClosed
        {
            add { CompanyClosedDelegate = SafeDelegate.CombineUnique(CompanyClosedDelegate, value); }
            remove { CompanyClosedDelegate = SafeDelegate.Remove(CompanyClosedDelegate, value); }
        }

        public event SimplyEventHandler LanuageChanged
        {
            add { LanuageChangedDelegate = SafeDelegate.CombineUnique(LanuageChangedDelegate, value); }
            remove { LanuageChangedDelegate = SafeDelegate.Remove(LanuageChangedDelegate, value); }
        }
        #endregion

        #region Contructor
        /// <summary>
        /// Private, so Instance is the only way to get the object; the server name starts as
        /// localhost while the port stays null until it is set.
        /// </summary>
        private SimplySystem()
        {
            m_server = "localhost";
        }
        #endregion

        #region Public Properties
        public bool IsForcingShutDown
        {
            get { return m_isForcingShutDown; }
            set { m_isForcingShutDown = value; }
        }

        public bool InventoryNotIntegrated
        {
            get { return m_invtError; }
            set { m_invtError = value; }
        }

        public IAlert AlertInstance
        {
            get { return m_alertInstance; }
            // Hooks the new alert object to the transaction started, committed and rolled-back
            // events, but only when the factory singleton exists; an alert assigned before
            // SetDALSingletons gets no transaction hooks.
            set {
                m_alertInstance = value;
                if (TransactionManagerFactory.HasInstanceBeenSet) {
                    this.TransManagerFactory.TransactionStarted += new SimplyEventHandler(m_alertInstance.TransactionStartedHandler);
                    this.TransManagerFactory.Committed += new SimplyEventHandler(m_alertInstance.TransactionCommittedHandler);
                    this.TransManagerFactory.RolledBack += new SimplyEventHandler(m_alertInstance.TransactionRolledbackHandler);
                }
            }
        }

        public IAlert NewCompanyAlertInstance
        {
            get { return m_newCompAlertInstance; }
            set { m_newCompAlertInstance = value; }
        }

        public string AppName  // program name
        {
            get { return "WinSim"; }
        }

        public string FileName   // data path plus file name
        {
            get { return m_fileName; }
            set { m_fileName = value; }
        }

        public bool SharedMode
        {	// I am not sure, can be true and connection is not opened
            // Shared mode is reported only while a connection is open, whatever the manager's
            // shared flag says.
            get { return (ConnectionManager.Instance.IsConnectionOpen && ConnectionManager.Instance.IsInSharedMode); }
        }

        public SimplyTransactionManager TransactionManager
        {
            get
            {
                // The factory's manager is cast to SimplyTransactionManager. Unless it runs an
                // external database operation, it is given the connection's global operation on
                // every read.
                SimplyTransactionManager tm = TransactionManagerFactory.TransactionManager as SimplyTransactionManager;
                // Process.- This code ensures that a TransactionManager object is
                //           available in the global context.  If this is not
                //           assigned Simply will crash.  If you change this you
                //           are responsible for causing problems.
                //
                if (!tm.ExternalDbOperation)
                    tm.AssignDbOperation(ConnectionManager.Instance.GlobalOperation);
                return tm;
            }
        }

        public SimplyTransactionManagerFactory TransManagerFactory
        {
            get
            {
                // Guards the cast below: reading this before the factory singleton is set fails
                // with ApplicationException.
                if (!TransactionManagerFactory.HasInstanceBeenSet)
                    throw new ApplicationException("Call SimplyTransactionManagerFactory.SetSingletonInstance first!");
                SimplyTransactionManagerFactory f = TransactionManagerFactory.Instance as SimplyTransactionManagerFactory;
                return f;
            }
        }

        #region MySQL
        public string MySqlServer {
            get { return m_server; }
            set { m_server = value; }
        }
        public string MySqlPort {
            get { return m_port; }
            set { m_port = value; }
        }
        public string MySqlDatabase {
            // The database name is fixed; only the server and port can be changed.
            get { return "simply"; }
        }
        #endregion
        #endregion

        #region Instance
        private static SimplySystem m_instance = null;
        public static SimplySystem Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new SimplySystem();
                }
                return m_instance;
            }
        }
        #endregion

        #region Public Methods
        public void DoTransactionWithAlertSilent(TransactionMethod method)
        {
            // Alerts are silenced for the duration of the transaction; the finally block turns
            // them back on even if the method throws, setting Silent to false rather than
            // restoring its earlier value.
            this.AlertInstance.Silent = true;
            try
            {
                this.TransactionManager.DoTransaction(method);
            }
            finally
            {
                this.AlertInstance.Silent = false;
            }
        }

        public void FireCompanyOpenedEvent()
        {
            // The country code is refreshed before the handlers run, so CountryFactoryBase
            // subscribers compare against the newly opened company's code.
            CountryFactoryBase.SetCountryCode();
            if (CompanyOpenedDelegate != null)
                CompanyOpenedDelegate.InvokeSafe();
        }

        public void FireAfterCompanyOpenedEvent()
        {
            if (AfterCompanyOpenedDelegate != null)
                AfterCompanyOpenedDelegate.InvokeSafe();
        }

        public void FireCompanyClosedEvent()
        {
            if (CompanyClosedDelegate != null)
                CompanyClosedDelegate.InvokeSafe();
        }

        public void FireLanuageChangedEvent()
        {
            // Language-changed handlers run only while a connection is open; otherwise the change
            // is not announced.
            if (ConnectionManager.Instance.IsConnectionOpen && LanuageChangedDelegate != null)
                LanuageChangedDelegate.InvokeSafe();
        }

        public void SetDALSingletons()
        {
            // Each singleton is created only if it is missing, so repeated calls leave existing
            // instances in place.
            if (DbManager.Instance == null)
                MySqlDbManager.SetSingletonInstance();
            if (DbParamsHelper.Instance == null)
                SimplyDbParamsHelper.SetSingletonInstance();
            if (!TransactionManagerFactory.HasInstanceBeenSet)
                SimplyTransactionManagerFactory.SetSingletonInstance();
        }

        public void ClearAllSingletonsForUnitTest()
        {
            // Clears the language singletons, then the database manager and parameter helper
            // singletons.
            SimplyLanguage.ClearSingleton();
            SimplyLanguageEnglish.ClearSingleton();
            SimplyLanguageFrench.ClearSingleton();

            Sage.DALRONO.RALNONO.Framework.DataAccess.DbManager.ClearSingleton();
            DbParamsHelper.ClearSingleton();
        }
        #endregion
    }
}
