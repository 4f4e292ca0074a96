using System;
using System.IO;
using Simply.Domain;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Start;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Simply.Domain.Setup;
using Sage.Simply.Domain.Entities;

namespace SimplySDK
{
    /// <summary>
    /// Represents the Simply instance manager
    /// </summary>
    public class SDKInstanceManager : BooksManager
    {
        #region private fields

        /// <summary>
        /// Simply user id to succesffully logged on to database
        /// </summary>
        private int m_userId;
        /// <summary>
        /// Simply database file that is opened
        /// </summary>
        private string m_filename;
        /// <summary>
        /// General Journal object
        /// </summary>
        private GeneralModule.GeneralJournal m_GenJour;
        /// <summary>
        /// Purchases Journal object
        /// </summary>
        private PayableModule.PurchasesJournal m_PurJour;
        /// <summary>
        /// Sales Journal object
        /// </summary>
        private ReceivableModule.SalesJournal m_SaleJour;
        /// <summary>
        /// Account Ledger object
        /// </summary>
        private GeneralModule.AccountLedger m_GenLed;
        /// <summary>
        /// Vendor Ledger object
        /// </summary>
        private PayableModule.VendorLedger m_VenLed;
        /// <summary>
        /// Customer Ledger object
        /// </summary>
        private ReceivableModule.CustomerLedger m_CusLed;
        /// <summary>
        /// Employee Ledger object
        /// </summary>
        private PayrollModule.EmployeeLedger m_EmpLed;
        /// <summary>
        /// Inventory Ledger object
        /// </summary>
        private InventoryModule.InventoryLedger m_InvLed;
        /// <summary>
        /// Project Ledger object
        /// </summary>
        private ProjectModule.ProjectLedger m_ProjLed;
        #endregion
        /// <summary>
        /// SDK Instance manager singleton
        /// </summary>
        private static SDKInstanceManager m_instance = null;

        /// <summary>
        /// SDK Instance Manager Singleton
        /// </summary>
        public static SDKInstanceManager Instance
        {
            get
            {
                // Lazily created on first access and registered as the BooksManager singleton, so
                // base-class code resolves to this instance. No locking is used.
                if (m_instance == null)
                {
                    m_instance = new SDKInstanceManager();
                    BooksManager.SetSingletonInstance(m_instance);
                }
                return m_instance;
            }
        }
        /// <summary>
        /// Create SDK instance manager
        /// </summary>
        private SDKInstanceManager()
        { }

        /// <summary>
        /// Handles Simply SDK Exception
        /// </summary>
        /// <param name="e">Exception</param>
        internal static void HandleSDKException(Exception e)
        {
            // A null exception is ignored.
            if (e != null)
            {
                // Validation errors are never rethrown and never close the file. Only the too-long
                // and too-short messages surface, as InvalidEntryException; every other
                // ValidationException is silently ignored.
                if (e is ValidationException)
                {
                    if (e.Message.StartsWith("The string entered is too long") || e.Message.StartsWith("The string entered is too short"))
                    {
                        //We have reached here in some scenarios where we set property values 
                        //in the Simply Records returned by the SDK and then try to Save or Post.
                        throw new InvalidEntryException(e.Message);
                    }
                    return;
                }
                else if (!(e is SDKException))
                {
                    Instance.CloseDatabase();
                }
                throw e;
            }
        }

        #region Database management

        /// <summary>
        /// Opens a database for the given path and name of the database file
        /// </summary>
        /// <param name="filename">Full path and database file name to open</param>
        /// <param name="username">Username credential to log into the database</param>
        /// <param name="password">Password credential to log into the database</param>
        /// <param name="openMultiUserMode">True, if opening database file in multi-user mode</param>
        /// <returns>True if opening database file is successful. Otherwise, false.</returns>
        public bool OpenDatabase(string filename, string username, string password, bool openMultiUserMode,
            string TPAppName, string TPAppCode, Int16 TPAppVer)
        {
            string MySqlPort = string.Empty;
            string MySqlSrvr = string.Empty;

            // Only one file can be open at a time; opening a new one first closes the current file
            // and all its books.
            if (m_filename != null)
            {
                CloseDatabase();
            }

            // An alert handler must exist before logon, because SDKLogOnUser reports refusals
            // through AlertInstance. A handler already set by SetAlertImplementation is kept.
            if (SimplySystem.Instance.AlertInstance == null)
            {
                SimplySystem.Instance.AlertInstance = new SimplySDK.Support.SDKAlert();
            }

            // All three checks must pass in order. If the file is missing or either connection
            // call fails, nothing is opened and false is returned with no cleanup needed.
            if ((File.Exists(filename)) &&
                (ConnectionManager.PingConnection(filename, ref MySqlSrvr) == ConnectionManagerError.NoError) &&
                (ConnectionManager.GetConnection(filename, ref MySqlPort, ref MySqlSrvr) == ConnectionManagerError.NoError))
            {
                SimplySystem.Instance.MySqlPort = MySqlPort;
                SimplySystem.Instance.MySqlServer = MySqlSrvr;
                // Only the first six characters of the application code are kept, e.g. "ABCDEFGH"
                // becomes "ABCDEF" while "ABC" stays "ABC". A null code throws here.
                SimplyDALInfo.ApplicationCode = TPAppCode.Substring(0, Math.Min(6, TPAppCode.Length));
                DataFile db = new DataFile(filename, openMultiUserMode);
                // SDKLogOnUser checks the password itself and raises its alert for a wrong one.
                db.CheckPassword = false;
                if (db.OpenAndCheckData(username, password))
                {
                    SimplySystem.Instance.SetDALSingletons();
                    TerminologyManager.Instance.SetLanguageTerminologies();
                    // Version 6 files are opened single-user whatever the caller asked for.
                    // Resetting openMultiUserMode here is what makes the logon below request an
                    // exclusive lock.
                    if (VersionFactoryDomain.Instance.GetSimplyAppVersion == 6) //v6
                    {
                        ConnectionManager.Instance.IsInSharedMode = false;
                        openMultiUserMode = false;
                    }

                    SDKUserLogOn logon = new SDKUserLogOn();
                    bool loggedOn;
                    try
                    {
                        // exclusive is the inverse of multi-user mode, so a v6 file, forced
                        // single-user above, always logs on with an exclusive lock.
                        loggedOn = logon.SDKLogOnUser(filename, !openMultiUserMode, username, password, TPAppName, TPAppVer, out m_userId);
                    }
                    catch
                    {
                        // A refusal raised as an alert releases the file and connection as a false result does.
                        DataFile.CloseData(true);
                        ConnectionManager.SignalToCloseConnection(filename, MySqlPort, ref MySqlSrvr);
                        throw;
                    }
                    if (loggedOn)
                    {
                        // These flags are set, and m_filename recorded, only after a successful
                        // logon. m_filename being non-null is what CloseDatabase and the next
                        // OpenDatabase treat as "a file is open".
                        ListRecMgr.SetLoadFromDatabaseFlag(true);
                        CompanySetting.SetLoadFromDatabaseFlag(true);
                        CompanySettingCollection.SetLoadFromDatabaseFlag(true);
                        m_filename = filename;
                        return true;
                    }
                }
                // Reached when the data check or the logon fails: the data file and the connection
                // opened above are released so a failed open leaves nothing behind.
                DataFile.CloseData(true);
                ConnectionManager.SignalToCloseConnection(filename, MySqlPort, ref MySqlSrvr);
            }

            return false;
        }
        /// <summary>
        /// Closes the currently opened instance of database
        /// </summary>
        public void CloseDatabase()
        {
            // Does nothing when no file was opened by this manager or the connection is already
            // closed, so it may be called repeatedly.
            if (m_filename != null && ConnectionManager.Instance.IsConnectionOpen)
            {
                // Port and server are read before the singletons are cleared below, since they are
                // still needed to signal the connection to close.
                string MySqlPort = SimplySystem.Instance.MySqlPort;
                string MySqlSrvr = SimplySystem.Instance.MySqlServer;

                // Each book is closed through its own field passed by ref, which always matches
                // the stored instance, so no ArgumentException can arise here and every field ends
                // up null.
                CloseGeneralJournal(ref m_GenJour);
                ClosePurchasesJournal(ref m_PurJour);
                CloseSalesJournal(ref m_SaleJour);
                CloseAccountLedger(ref m_GenLed);
                CloseVendorLedger(ref m_VenLed);
                CloseCustomerLedger(ref m_CusLed);
                CloseEmployeeLedger(ref m_EmpLed);
                CloseInventoryLedger(ref m_InvLed);
                CloseProjectLedger(ref m_ProjLed);

                // The user is logged off after the books are closed and before the data file is
                // closed.
                SDKInstanceManager.SDKUserLogOn logoff = new SDKInstanceManager.SDKUserLogOn();
                logoff.LogOffUser(m_userId);
                m_userId = 0;
                DataFile.CloseData(true);
                // Clearing the singletons drops the state set up by SetDALSingletons at open time,
                // so the next OpenDatabase starts fresh.
                SimplySystem.Instance.ClearAllSingletonsForUnitTest();
                ConnectionManager.SignalToCloseConnection(m_filename, MySqlPort, ref MySqlSrvr);
                SimplySystem.Instance.MySqlPort = null;
                SimplySystem.Instance.MySqlServer = null;
                m_filename = null;
            }
        }

        /// <summary>
        /// Override default Alert functionality to display SDK Alert to user after closing SDK won't work
        /// </summary>
        /// <param name="alert">Which Alert Message handling to use</param>
        public void SetAlertImplementation(SimplySDK.Support.SDKAlert alert)
        {
            // A null alert is ignored and the current handler stays in place.
            if (alert != null)
            {
                SimplySystem.Instance.AlertInstance = alert;
            }
        }
        #endregion

        #region Journal management

        /// <summary>
        /// Open a General Journal
        /// </summary>
        /// <returns>The General Journal object</returns>
        public GeneralModule.GeneralJournal OpenGeneralJournal()
        {
            // Opening an already open book returns the same instance rather than a second one. If
            // the book is closed and CanOpen refuses, the field is returned as it is, which may be
            // null.
            if ((IsGeneralJournalOpen() == false) && 
                (CanOpenGeneralJournal() == true))
            {
                m_GenJour = new GeneralModule.GeneralJournal();
                RegisterSimplyBook(SIMPLY_BOOK_ID.GENERAL_JOURNAL, m_GenJour.GJModel);
            }
            return m_GenJour;
        }
        /// <summary>
        /// Open a Purchases Journal
        /// </summary>
        /// <returns>The Purchases Journal object</returns>
        public PayableModule.PurchasesJournal OpenPurchasesJournal()
        {
            // Consolidated companies cannot use the purchases journal; the check comes before the
            // open-state test, so it throws even if the journal is already open.
            if (VersionFactoryDomain.Instance.IsConsolidatedCompany)
            {
                throw new SimplyNoAccessException();
            }

            if ((IsPurchasesJournalOpen() == false) && 
                (CanOpenPurchaseJournal() == true))
            {
                m_PurJour = new PayableModule.PurchasesJournal();
                RegisterSimplyBook(SIMPLY_BOOK_ID.PURCHASES_JOURNAL, m_PurJour.Model);
            }
            return m_PurJour;
        }
        /// <summary>
        /// Open a Sales Journal
        /// </summary>
        /// <returns>The Sales Journal object</returns>
        public ReceivableModule.SalesJournal OpenSalesJournal()
        {
            if (VersionFactoryDomain.Instance.IsConsolidatedCompany)
            {
                throw new SimplyNoAccessException();
            }

            if ((IsSalesJournalOpen() == false) &&
                (CanOpenSalesJournal() == true))
            {
                m_SaleJour = new ReceivableModule.SalesJournal();
                RegisterSimplyBook(SIMPLY_BOOK_ID.SALES_JOURNAL, m_SaleJour.Model);
            }
            return m_SaleJour;
        }
        /// <summary>
        /// Open an Account Ledger
        /// </summary>
        /// <returns>The Account Ledger object</returns>
        public GeneralModule.AccountLedger OpenAccountLedger()
        {
            if ((IsAccountLedgerOpen() == false) &&
                (CanOpenAccountLedger() == true))
            {
                m_GenLed = new GeneralModule.AccountLedger();
                RegisterSimplyBook(SIMPLY_BOOK_ID.GENERAL_LEDGER, m_GenLed.Model);
            }
            return m_GenLed;
        }
        /// <summary>
        /// Open a Vendor Ledger
        /// </summary>
        /// <returns>The Vendor Ledger object</returns>
        public PayableModule.VendorLedger OpenVendorLedger()
        {
            if (VersionFactoryDomain.Instance.IsConsolidatedCompany)
            {
                throw new SimplyNoAccessException();
            }

            if ((IsVendorLedgerOpen() == false) &&
                (CanOpenVendorLedger() == true))
            {
                m_VenLed = new PayableModule.VendorLedger();
                RegisterSimplyBook(SIMPLY_BOOK_ID.VENDORS_LEDGER, m_VenLed.Model);
            }
            return m_VenLed;
        }
        /// <summary>
        /// Open a Customer Ledger
        /// </summary>
        /// <returns>The Customer Ledger object</returns>
        public ReceivableModule.CustomerLedger OpenCustomerLedger()
        {
            if (VersionFactoryDomain.Instance.IsConsolidatedCompany)
            {
                throw new SimplyNoAccessException();
            }

            if ((IsCustomerLedgerOpen() == false) &&
                (CanOpenCustomerLedger() == true))
            {
                m_CusLed = new ReceivableModule.CustomerLedger();
                RegisterSimplyBook(SIMPLY_BOOK_ID.CUSTOMERS_LEDGER, m_CusLed.Model);
            }
            return m_CusLed;
        }
        /// <summary>
        /// Open an Employee Ledger
        /// </summary>
        /// <returns>The Employee Ledger object</returns>
        public PayrollModule.EmployeeLedger OpenEmployeeLedger()
        {
            // Besides the consolidated-company rule, the employee ledger needs the employee module
            // to be available.
            if (VersionFactoryDomain.Instance.IsConsolidatedCompany || (!VersionFactoryDomain.Instance.EmployeeModuleAvailable))
            {
                throw new SimplyNoAccessException();
            }

            if ((IsEmployeeLedgerOpen() == false) &&
                (CanOpenEmployeeLedger() == true))
            {
                m_EmpLed = new PayrollModule.EmployeeLedger();
                RegisterSimplyBook(SIMPLY_BOOK_ID.EMPLOYEES_LEDGER, m_EmpLed.Model);
            }
            return m_EmpLed;
        }
        /// <summary>
        /// Open an Inventory Ledger
        /// </summary>
        /// <returns>The Inventory Ledger object</returns>
        public InventoryModule.InventoryLedger OpenInventoryLedger()
        {
            if (VersionFactoryDomain.Instance.IsConsolidatedCompany)
            {
                throw new SimplyNoAccessException();
            }

            if ((IsInventoryLedgerOpen() == false) &&
                (CanOpenInventoryLedger() == true))
            {
                m_InvLed = new InventoryModule.InventoryLedger();
                RegisterSimplyBook(SIMPLY_BOOK_ID.INVENTORY_LEDGER, m_InvLed.Model);
            }
            return m_InvLed;
        }
        /// <summary>
        /// Open a Project Ledger
        /// </summary>
        /// <returns>The Project Ledger object</returns>
        public ProjectModule.ProjectLedger OpenProjectLedger()
        {
            // Besides the consolidated-company rule, the project ledger needs the project ledger
            // feature to be available.
            if (VersionFactoryDomain.Instance.IsConsolidatedCompany || (!VersionFactoryDomain.Instance.ProjectLedgerAvailable))
            {
                throw new SimplyNoAccessException();
            }

            if ((IsProjectLedgerOpen() == false) &&
                (CanOpenProjectLedger() == true))
            {
                m_ProjLed = new ProjectModule.ProjectLedger();
                RegisterSimplyBook(SIMPLY_BOOK_ID.PROJECT_LEDGER, m_ProjLed.Model);
            }
            return m_ProjLed;
        }

        /// <summary>
        /// Close the General Journal if it is open
        /// </summary>
        /// <param name="genJour">The General Journal object returned by OpenGeneralJournal method</param>
        public void CloseGeneralJournal(ref GeneralModule.GeneralJournal genJour)
        {
            // A null argument, or a book that is not open, is a silent no-op. A non-null object
            // other than the one handed out by OpenGeneralJournal throws instead.
            if ((IsGeneralJournalOpen() == true) && (m_GenJour != null) && (genJour != null))
            {

                if (m_GenJour != genJour)
                {
                    throw new ArgumentException("Can only pass in GeneralJournal object created by OpenGeneralJournal", "genJour");
                }
                m_GenJour.Close();
                UnregisterSimplyBook(SIMPLY_BOOK_ID.GENERAL_JOURNAL);
                // Both the caller's reference and the stored field are cleared, so a later call
                // with the same variable is a no-op.
                genJour = m_GenJour = null;
            }
        }
        /// <summary>
        /// Close the Purchases Journal if it is open
        /// </summary>
        /// <param name="purJour">The Purchases Journal object returned by OpenPurchasesJournal method</param>
        public void ClosePurchasesJournal(ref PayableModule.PurchasesJournal purJour)
        {
            if ((IsPurchasesJournalOpen() == true) && (m_PurJour != null) && (purJour != null))
            {
                if (m_PurJour != purJour)
                {
                    throw new ArgumentException("Can only pass in PurchasesJournal object created by OpenPurchasesJournal", "purJour");
                }
                m_PurJour.Close();
                UnregisterSimplyBook(SIMPLY_BOOK_ID.PURCHASES_JOURNAL);
                purJour = m_PurJour = null;
            }
        }
        /// <summary>
        /// Close the Sales Journal if it is open
        /// </summary>
        /// <param name="saleJour">The Sales Journal object returned by OpenSalesJournal method</param>
        public void CloseSalesJournal(ref ReceivableModule.SalesJournal saleJour)
        {
            if ((IsSalesJournalOpen() == true) && (m_SaleJour != null) && (saleJour != null))
            {
                if (m_SaleJour != saleJour)
                {
                    throw new ArgumentException("Can only pass in SalesJournal object created by OpenSalesJournal", "saleJour");
                }
                m_SaleJour.Close();
                UnregisterSimplyBook(SIMPLY_BOOK_ID.SALES_JOURNAL);
                saleJour = m_SaleJour = null;
            }
        }
        /// <summary>
        /// Close the Account Ledger if it is open
        /// </summary>
        /// <param name="genLed">The Account Ledger object returned by OpenAccountLedger method</param>
        public void CloseAccountLedger(ref GeneralModule.AccountLedger genLed)
        {
            if ((IsAccountLedgerOpen() == true) && (m_GenLed != null) && (genLed != null))
            {
                if (m_GenLed != genLed)
                {
                    throw new ArgumentException("Can only pass in AccountLedger object created by OpenAccountLedger", "genLed");
                }
                m_GenLed.Close();
                UnregisterSimplyBook(SIMPLY_BOOK_ID.GENERAL_LEDGER);
                genLed = m_GenLed = null;
            }
        }
        /// <summary>
        /// Close the Vendor Ledger if it is open
        /// </summary>
        /// <param name="venLed">The Vendor Ledger object returned by OpenVendorLedger method</param>
        public void CloseVendorLedger(ref PayableModule.VendorLedger venLed)
        {
            if ((IsVendorLedgerOpen() == true) && (m_VenLed != null) && (venLed != null))
            {
                if (m_VenLed != venLed)
                {
                    throw new ArgumentException("Can only pass in VendorLedger object created by OpenVendorLedger", "venLed");
                }
                m_VenLed.Close();
                UnregisterSimplyBook(SIMPLY_BOOK_ID.VENDORS_LEDGER);
                venLed = m_VenLed = null;
            }
        }
        /// <summary>
        /// Close the Customer Ledger if it is open
        /// </summary>
        /// <param name="cusLed">The Customer Ledger object returned by OpenCustomerLedger method</param>
        public void CloseCustomerLedger(ref ReceivableModule.CustomerLedger cusLed)
        {
            if ((IsCustomerLedgerOpen() == true) && (m_CusLed != null) && (cusLed != null))
            {
                if (m_CusLed != cusLed)
                {
                    throw new ArgumentException("Can only pass in CustomerLedger object created by OpenCustomerLedger", "cusLed");
                }
                m_CusLed.Close();
                UnregisterSimplyBook(SIMPLY_BOOK_ID.CUSTOMERS_LEDGER);
                cusLed = m_CusLed = null;
            }
        }
        /// <summary>
        /// Close the Employee Ledger if it is open
        /// </summary>
        /// <param name="empLed">The Employee Ledger object returned by OpenEmployeeLedger method</param>
        public void CloseEmployeeLedger(ref PayrollModule.EmployeeLedger empLed)
        {
            if ((IsEmployeeLedgerOpen() == true) && (m_EmpLed != null) && (empLed != null))
            {
                if (m_EmpLed != empLed)
                {
                    throw new ArgumentException("Can only pass in EmployeeLedger object created by OpenEmployeeLedger", "empLed");
                }
                m_EmpLed.Close();
                UnregisterSimplyBook(SIMPLY_BOOK_ID.EMPLOYEES_LEDGER);
                empLed = m_EmpLed = null;
            }
        }
        /// <summary>
        /// Close the Inventory Ledger if it is open
        /// </summary>
        /// <param name="invLed">The Inventory Ledger object returned by OpenInventoryLedger method</param>
        public void CloseInventoryLedger(ref InventoryModule.InventoryLedger invLed)
        {
            if ((IsInventoryLedgerOpen() == true) && (m_InvLed != null) && (invLed != null))
            {
                if (m_InvLed != invLed)
                {
                    throw new ArgumentException("Can only pass in InventoryLedger object created by OpenInventoryLedger", "invLed");
                }
                m_InvLed.Close();
                UnregisterSimplyBook(SIMPLY_BOOK_ID.INVENTORY_LEDGER);
                invLed = m_InvLed = null;
            }
        }
        /// <summary>
        /// Close the Project Ledger if it is open
        /// </summary>
        /// <param name="projLed">The Project Ledger object returned by OpenProjectLedger method</param>
        public void CloseProjectLedger(ref ProjectModule.ProjectLedger projLed)
        {
            if ((IsProjectLedgerOpen() == true) && (m_ProjLed != null) && (projLed != null))
            {
                if (m_ProjLed != projLed)
                {
                    throw new ArgumentException("Can only pass in ProjectLedger object created by OpenProjectLedger", "projLed");
                }
                m_ProjLed.Close();
                UnregisterSimplyBook(SIMPLY_BOOK_ID.PROJECT_LEDGER);
                projLed = m_ProjLed = null;
            }
        }
        #endregion

        #region BooksManager overridably virtual methods

        /// <summary>
        /// Determines whether the Account Ledger is open
        /// </summary>
        public override bool IsAccountLedgerOpen()
        {
            return base.IsAccountLedgerOpen();
        }
        /// <summary>
        /// Determines whether the Vendor Ledger is open
        /// </summary>
        public override bool IsVendorLedgerOpen()
        {
            return base.IsVendorLedgerOpen();
        }
        /// <summary>
        /// Determines whether the Customer Ledger is open
        /// </summary>
        public override bool IsCustomerLedgerOpen()
        {
            return base.IsCustomerLedgerOpen();
        }
        /// <summary>
        /// Determines whether the Employee Ledger is open
        /// </summary>
        public override bool IsEmployeeLedgerOpen()
        {
            return base.IsEmployeeLedgerOpen();
        }
        /// <summary>
        /// Determines whether the Inventory Ledger is open
        /// </summary>
        public override bool IsInventoryLedgerOpen()
        {
            return base.IsInventoryLedgerOpen();
        }
        /// <summary>
        /// Determines whether the Project Ledger is open
        /// </summary>
        public override bool IsProjectLedgerOpen()
        {
            return base.IsProjectLedgerOpen();
        }
        /// <summary>
        /// Determines whether the General Journal is open
        /// </summary>
        public override bool IsGeneralJournalOpen()
        {
            return base.IsGeneralJournalOpen();
        }
        /// <summary>
        /// Determines whether the Purchases Journal is open
        /// </summary>
        public override bool IsPurchasesJournalOpen()
        {
            return base.IsPurchasesJournalOpen();
        }
        /// <summary>
        /// Determines whether the Sales Journal is open
        /// </summary>
        public override bool IsSalesJournalOpen()
        {
            return base.IsSalesJournalOpen();
        }
        #endregion

        #region SDK UserLogOn Class

        /// <summary>
        /// Class that manages SDK logon/logoff actions
        /// </summary>
        class SDKUserLogOn : UserLogOn
        {
            /// <summary>
            /// Set on each SDKLogOnUser call and read by FillInUserLogInfo while the base logon
            /// writes the user log.
            /// </summary>
            private string m_TPAppName = string.Empty;
            private Int16 m_TPAppVer;

            /// <summary>
            /// Skips the user id check on logon
            /// </summary>
            protected override bool OmitIdCheck { get { return true; } }

            /// <summary>
            /// Skips the user cap check on logon
            /// </summary>
            protected override bool OmitUserCapCheck { get { return true; } }

            /// <summary>
            /// Fills in the user log entry for the third party application session
            /// </summary>
            protected override void FillInUserLogInfo(UserLog userlog, int userId, string productId,
                                                                              string serial, bool exclusive)
            {
                // The add-on's name and version, captured in SDKLogOnUser, are recorded in place
                // of a product serial. The serial argument is ignored and the session id is left
                // blank.
                userlog.UserId = userId;
                userlog.Exclusive = exclusive;
                userlog.SADesc = m_TPAppName;
                userlog.SAVer = m_TPAppVer;
                userlog.Serial = string.Empty;
                userlog.CompName = System.Environment.MachineName;
                userlog.SessionId = string.Empty;
                userlog.ProcID = UserLogOn.CurrentProcessId;
            }

            /// <summary>
            /// Attempt SDK logon
            /// </summary>
            /// <param name="databaseName">databasename on which the user is to be logged</param>
            /// <param name="exclusive">true if the user wants an exclusive user lock on the database; false for multi-user
            ///  lock</param>
            /// <returns>True if the user was logged on. Otherwise, false.</returns>
            public bool SDKLogOnUser(string databaseName, bool exclusive, string username, string password,
                                                            string TPAppName, Int16 TPAppVer, out int userId)
            {
                User foundUser = null;

                m_TPAppName = TPAppName;
                m_TPAppVer = TPAppVer;
                userId = 0;

                // An accountant-copy file may only be opened exclusively; a multi-user request is
                // refused with an alert before any user lookup.
                if (FileVer.Instance.IsAccountantCopyDB && (!exclusive))
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NoRightsAccountantDBMultiUser, "NET_Alert", "ALERT_ACCTCOPY_MU"));
                    return false;
                }

                UserList list = new UserList();
                list.LoadAll();
                // Usernames are matched with an exact, case-sensitive comparison and the first
                // match wins. If no user matches, the method falls through and returns false
                // without raising an alert.
                foreach (User user in list)
                {
                    if (username == user.Username)
                    {
                        foundUser = user;
                        break;
                    }
                }
                // The user log is flushed before any password or rights check, so this happens
                // even when the logon then fails.
                FlushUserLog();

                if (foundUser != null)
                {
                    string readPass = foundUser.Password;
                    string emptyString = string.Empty;
                    // Decrypt writes the plain stored password into its second argument. That
                    // value, not readPass, is compared with the caller's password, and the
                    // comparison is case sensitive.
                    PasswordUtil.Decrypt(ref readPass, ref emptyString);
                    if (emptyString != password)
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.BadPassword, "Alert", "ALRTBADPASSWORD"));
                        return false;
                    }
                }

                if (foundUser != null)
                {
                    // A user whose ThirdParty value is 0 is refused even with a correct password.
                    // Any non-zero value passes here, though RestrictLoggedOnUserAccess later
                    // narrows rights only for the value 1.
                    if (foundUser.ThirdParty == 0)
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NoRightsLoginThirdParty, "NET_Alert", "ALERT_NO_3RDPARTY_RIGHTS"));
                        return false;
                    }
                    // userId is set only after the base logon succeeds, so the caller's out value
                    // stays 0 on every failure path.
                    if (base.LogOnUser(databaseName, exclusive, foundUser.ID, new CommonData()))
                    {
                        userId = foundUser.ID;
                        RestrictLoggedOnUserAccess();
                        return true;
                    }
                    return false;
                }
                return false;
            }

            /// <summary>
            /// Removes access flag 2 from the logged on user's rights for third party users
            /// or accountant copy databases
            /// </summary>
            private static void RestrictLoggedOnUserAccess()
            {
                User current = User.Instance;
                bool accountantCopy = FileVer.Instance.IsAccountantCopyDB;

                // Rights are reduced only for a third-party logon (ThirdParty == 1) or for an
                // accountant-copy file; any other user keeps the rights loaded from the file.
                if (current.ThirdParty != 1 && !accountantCopy)
                {
                    return;
                }

                // Each access field is treated as a set of bit flags and only the bit of value 2
                // is cleared; other bits stay. Example: GLAccess 3 becomes 1, GLAccess 1 stays 1.
                // The mask test keeps the subtraction from running when the bit is already clear,
                // which would corrupt other bits.
                if ((current.GLAccess & 2) > 0) current.GLAccess -= 2;
                if ((current.PAAccess & 2) > 0) current.PAAccess -= 2;
                if ((current.REAccess & 2) > 0) current.REAccess -= 2;
                if ((current.PRAccess & 2) > 0) current.PRAccess -= 2;
                if ((current.INAccess & 2) > 0) current.INAccess -= 2;
                if ((current.PJAccess & 2) > 0) current.PJAccess -= 2;
                // The General Journal bit is removed only for third-party users, so an accountant
                // copy alone leaves GJAccess untouched.
                if (current.ThirdParty == 1 && (current.GJAccess & 2) > 0) current.GJAccess -= 2;
                if ((current.BRAccess & 2) > 0) current.BRAccess -= 2;
                if ((current.DSAccess & 2) > 0) current.DSAccess -= 2;
                if ((current.PUJAccess & 2) > 0) current.PUJAccess -= 2;
                if ((current.PYJAccess & 2) > 0) current.PYJAccess -= 2;
                if ((current.SJAccess & 2) > 0) current.SJAccess -= 2;
                if ((current.RJAccess & 2) > 0) current.RJAccess -= 2;

                // In an accountant copy PRJAccess loses every bit, not just bit 2. Otherwise only
                // bit 2 is cleared, as for the other modules.
                if (accountantCopy)
                {
                    current.PRJAccess = 0;
                }
                else if ((current.PRJAccess & 2) > 0)
                {
                    current.PRJAccess -= 2;
                }

                // IJAccess follows the same rule as PRJAccess: zeroed for an accountant copy,
                // otherwise only bit 2 is cleared.
                if (accountantCopy)
                {
                    current.IJAccess = 0;
                }
                else if ((current.IJAccess & 2) > 0)
                {
                    current.IJAccess -= 2;
                }

                if ((current.TBAccess & 2) > 0) current.TBAccess -= 2;
            }
        }
        #endregion
    }
}
