/*
 * Supports converting a QuickBooks company into a new Simply company: it returns a per-entity
 * adapter, asks the connection manager service whether a company at the target path is open,
 * creates the new database, and disconnects when done. Failures are shown to the user through the
 * new-company alert's StopAlert and come back as a false result, not as exceptions. Database
 * creation is wrapped in Started, InProgress and Complete progress events, which go to
 * ImportProgress subscribers through ConversionAsyncHelper. CreateSimplyCompany deletes any
 * existing .SAJ folder at the target, and IsCompanyReplaceable is the check that reports whether
 * that company is open in Simply.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.Simply.WebService;
using System.Data;
using Sage.Simply.DataViewerFramework.Data;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataViewerFramework.Domain;

namespace Simply.Domain.QBConversion
{
    public class SimplyAdapter
    {
        /// <summary>
        /// Used as PercentComplete for both the Started and the Complete event.
        /// </summary>
        const int m_progressTotalCount = 1;
        /// <summary>
        /// StartProgress resets this to 0. InProgress reports the current value and then increments
        /// it, so the first InProgress event carries 0.
        /// </summary>
        int m_progressCount;

        private ImportProgressHandler m_importProgressHandler;
        /// <summary>
        /// The accessors are marked Synchronized, so they lock on this instance while changing the
        /// delegate. A subscribe and an unsubscribe on different threads therefore cannot overwrite
        /// each other's change.
        /// </summary>
        public event ImportProgressHandler ImportProgress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_importProgressHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_importProgressHandler -= value;
            }
        }

        public SimplyAdapter()
        {
        }

        #region Public methods

        /// <summary>
        /// Returns a new adapter on each call. The result is null for any SimplyEntities value that
        /// has no case here, so callers must handle null.
        /// </summary>
        public SimplyEntityAdapter GetEntityAdapter(SimplyEntities entity)
        {
            SimplyEntityAdapter adapter = null;
            switch (entity)
            {
                case SimplyEntities.Company:
                    adapter = new CompanyAdapter();
                    break;
                case SimplyEntities.Employee:
                    adapter = new EmployeeAdapter();
                    break;
                case SimplyEntities.Currency:
                    adapter = new CurrencyAdapter();
                    break;
                case SimplyEntities.ChartOfAccount:
                    adapter = new ChartAccountAdapter();
                    break;
                case SimplyEntities.Vendor:
                    adapter = new VendorAdapter();
                    break;
                case SimplyEntities.CustomerJob:
                    adapter = new CustomerJobAdapter();
                    break;
                case SimplyEntities.InventoryItem:
                    adapter = new InventoryAdapter();
                    break;
                case SimplyEntities.Budget:
                    adapter = new BudgetAdapter();
                    break;
                case SimplyEntities.UnpaidARInvoice:
                    adapter = new UnpaidARInvoiceAdapter();
                    break;
                case SimplyEntities.UnpaidAPInvoice:
                    adapter = new UnpaidAPInvoiceAdapter();
                    break;
            }

            return adapter;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Splits on backslashes, drops empty segments and returns the last one. For example,
        /// "C:\\Data\\Acme.QBW" gives "Acme.QBW", and "C:\\Data\\" gives "Data". A path with no
        /// backslash is returned unchanged. An empty or all-backslash path leaves no segments, so
        /// the index becomes -1 and an IndexOutOfRangeException is thrown.
        /// </summary>
        private string GetFileName(string fullpath)
        {
            char[] delimiters = new char[] { '\\' };
            string[] fullname = fullpath.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
            return fullname[fullname.Length - 1];
        }

        /// <summary>
        /// Returns true when the folder is absent, or when the service reports that no server is
        /// running for it. Returns false, after raising an alert, when the service query fails or
        /// the company is open.
        /// </summary>
        internal bool IsCompanyReplaceable(string path)
        {
            bool serverRunning = false;

            // if qbexfiles folder does not exist, the company file is not opened.
            if (!System.IO.Directory.Exists(path))
            {
                return true;
            }

            // check whether the company file can be deleted
            if (false == IsServerRunning(path, ref  serverRunning))
            {
                SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.COMPANY_CONVERSION_FAILED, "NET_ConvertQB", "NET_QBConv_Stop"));
                return false;
            }

            if (serverRunning)
            {
                // company file is open in Simply
                SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.COMPANY_CONVERSION_COMPRUNNING, "NET_ConvertQB", "NET_QBConv_CompRunning"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// The path is a base name without an extension. For example, "C:\\Co\\Acme" yields the
        /// folder "C:\\Co\\Acme.SAJ" and the database "C:\\Co\\Acme.SAI".
        /// </summary>
        internal bool CreateSimplyCompany(IntPtr handle, string path)
        {
            string sajpath = path + ".SAJ";
            string dbPath = path + ".SAI";
            bool retVal = true;

            StartProgress();
            if (System.IO.Directory.Exists(sajpath))
            {
                // Recursive delete: everything under the existing .SAJ folder is removed before
                // the database is created.
                System.IO.Directory.Delete(sajpath, true);
            }

            short databaseType = GetDatabaseType();
            // If creation fails, the Started event has already gone out, but no InProgress or
            // Complete event follows.
            if (false == SAMisc.CreateNewDatabase(handle, dbPath, databaseType))
            {
                SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.COMPANY_CONVERSION_FAILED, "NET_ConvertQB", "NET_QBConv_Stop"));
                return false;
            }

            InProgress();
            CompleteProgress();
            // retVal is never changed after it is set, so reaching this line always returns true.
            return retVal;
        }

        /// <summary>
        /// Chooses the database-type code passed to SAMisc.CreateNewDatabase from the edition in
        /// the conversion parameters. Any edition other than Enterprise or Premium gets 0.
        /// </summary>
        private short GetDatabaseType()
        {
            if (QuickBooksConversionParameters.Instance().Edtion == ConvertEdition.Enterprise)
            {
                return 7;
            }
            else if (QuickBooksConversionParameters.Instance().Edtion == ConvertEdition.Premium)
            {
                return 4;
            }

            return 0;
        }

        /// <summary>
        /// Must run first in a progress sequence, because it resets the counter that InProgress
        /// reports.
        /// </summary>
        private void StartProgress()
        {
            m_progressCount = 0;
            ImportProgressEventArgs eventArgs = new ImportProgressEventArgs();
            eventArgs.Status = ImportStatus.Started;
            eventArgs.StatusText = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_NewDataStarted");
            eventArgs.PercentComplete = m_progressTotalCount;           
            OnImportProgress(this, eventArgs);
        }

        private void InProgress()
        {
            ImportProgressEventArgs eventArgs = new ImportProgressEventArgs();
            eventArgs.Status = ImportStatus.InProgress;
            eventArgs.StatusText = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_NewDataInProgress");
            eventArgs.PercentComplete = m_progressCount++;
            OnImportProgress(this, eventArgs);
        }

        private void CompleteProgress()
        {
            ImportProgressEventArgs eventArgs = new ImportProgressEventArgs();
            eventArgs.Status = ImportStatus.Complete;
            eventArgs.StatusText = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_NewDataCompleted");   
            eventArgs.PercentComplete = m_progressTotalCount;           
            OnImportProgress(this, eventArgs);
        }

        /// <summary>
        /// Passes the current handler delegate, which may be null when nobody has subscribed, to
        /// ConversionAsyncHelper together with the sender and args as an argument array.
        /// </summary>
        private void OnImportProgress(object sender, ImportProgressEventArgs e)
        {
            ConversionAsyncHelper.SendConversionEvent(this.m_importProgressHandler, new object[] { sender, e });
        }

        /// <summary>
        /// This function sends the error message when error is received from starting connection manager.      
        /// </summary>
        private bool HandleErrorCode(Simply.ConnectionManagerService.ConnectionManagerError errorCode, string dbPath, string dbHost)
        {
            // Each listed error raises a StopAlert and returns false. FILE_NOT_FOUND and
            // MYSQL_OFFLINE put dbPath into the message, while FOLDER_NOT_FOUND and
            // MYSQL_SERVER_MEMORY put dbHost into it. NO_ERROR and any value not listed return
            // true without an alert.
            switch (errorCode)
            {
                case Simply.ConnectionManagerService.ConnectionManagerError.AUTHENTICATION_ERROR:
                    SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CONNECTION_MANAGER_STARTUP_FAILED, SimplyLanguage.Instance.GetString("Alert", "ALRT_CM_AUTHERROR"), 9100));
                    return false;

                case Simply.ConnectionManagerService.ConnectionManagerError.INIT_CLIENT_ERROR:
                    SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CONNECTION_MANAGER_STARTUP_FAILED, SimplyLanguage.Instance.GetString("Alert", "ALRT_CM_INITERROR"), 9100));
                    return false;
                case Simply.ConnectionManagerService.ConnectionManagerError.NOT_RUNNING_ERROR:
                    SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CLOSE_CONNECTION_MANAGER_FAILED, SimplyLanguage.Instance.GetString("Alert", "ALRT_CM_NOTRUNNING"), 9100));
                    return false;
                case Simply.ConnectionManagerService.ConnectionManagerError.NO_AVAILABLE_PORT_ERROR:
                    SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CLOSE_CONNECTION_MANAGER_COMMUNICATION_FAILED, SimplyLanguage.Instance.GetString("Alert", "ALRT_CM_NOPORTS"), 9100));
                    return false;
                case Simply.ConnectionManagerService.ConnectionManagerError.SERVER_OVER_LIMIT_ERROR:
                    SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CLOSE_CONNECTION_MANAGER_COMMUNICATION_FAILED, SimplyLanguage.Instance.GetString("Alert", "ALRT_CM_TOOMANYSERVERS"), 9100));
                    return false;
                case Simply.ConnectionManagerService.ConnectionManagerError.FILE_NOT_FOUND_ERROR:
                    SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CLOSE_CONNECTION_FILE_MISSING, string.Format(SimplyLanguage.Instance.GetString("Alert", "ALRT_CM_FILENOTFOUND"), dbPath), 9100));
                    return false;
                case Simply.ConnectionManagerService.ConnectionManagerError.FOLDER_NOT_FOUND_ERROR:
                    SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CLOSE_CONNECTION_FILE_MISSING, string.Format(SimplyLanguage.Instance.GetString("Alert", "ALRT_CM_FILENOTFOUND_LOSTSHARE"), dbHost), 9100));
                    return false;
                case Simply.ConnectionManagerService.ConnectionManagerError.MYSQL_OFFLINE_DATABASE_ERROR:
                    SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CLOSE_CONNECTION_MYSQL_CONVERSION_FILE_MISSING, string.Format(SimplyLanguage.Instance.GetString("Alert", "ALRT_CM_MYSQL_CLOSED"), dbPath), 9100));
                    return false;
                case Simply.ConnectionManagerService.ConnectionManagerError.MYSQL_SERVER_INTERNAL_ERROR:
                    SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CLOSE_CONNECTION_MANAGER_COMMUNICATION_FAILED, SimplyLanguage.Instance.GetString("Alert", "ALRT_CM_MYSQL_INITERROR"), 9100));
                    return false;
                case Simply.ConnectionManagerService.ConnectionManagerError.MYSQL_SERVER_MEMORY_ERROR:
                    SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CLOSE_CONNECTION_MANAGER_COMMUNICATION_FAILED, string.Format(SimplyLanguage.Instance.GetString("Alert", "ALRT_CM_MYSQL_MEMERROR"), dbHost), 9100));
                    return false;
                case Simply.ConnectionManagerService.ConnectionManagerError.MYSQL_SERVER_NOT_RUNNING_ERROR:
                    SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CLOSE_CONNECTION_MANAGER_COMMUNICATION_NOT_READY, SimplyLanguage.Instance.GetString("Alert", "ALRT_CM_MYSQL_NOTRUNNING"), 9100));
                    return false;
                case Simply.ConnectionManagerService.ConnectionManagerError.MYSQL_SERVER_TIMEOUT_ERROR:
                    SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CLOSE_CONNECTION_MANAGER_COMMUNICATION_TIMEOUT, SimplyLanguage.Instance.GetString("Alert", "ALRT_CM_MYSQL_TIMEOUT"), 9100));
                    return false;
                case Simply.ConnectionManagerService.ConnectionManagerError.NO_ERROR:
                default:
                    return true;
            }
        }

        /// <summary>
        /// serverRunning is written only through the service's IsServerRunning call, which runs
        /// only if StartClient reported NO_ERROR. Otherwise it keeps the caller's value. The return
        /// value is HandleErrorCode's verdict on whichever error code came last.
        /// </summary>
        private bool IsServerRunning(string dbPath, ref bool serverRunning)
        {
            string errorHost = "";  // it will also return host name, if user passes file path in different format, but for now we don't show host name in any message
            Simply.ConnectionManagerService.ConnectionManagerError errorCode = Simply.ConnectionManagerService.ConnectionManagerError.NO_ERROR;

            Simply.ConnectionManagerServiceClient.ConnectionManagerServiceClient serviceClient = new Simply.ConnectionManagerServiceClient.ConnectionManagerServiceClient();
            serviceClient.RegisterChannels();

            // StartClient can fill errorHost, which HandleErrorCode then uses in the
            // folder-not-found and memory messages.
            errorCode = serviceClient.StartClient(dbPath, ref errorHost);
            if (errorCode == Simply.ConnectionManagerService.ConnectionManagerError.NO_ERROR)
            {
                errorCode = serviceClient.IsServerRunning(dbPath, ref serverRunning);
            }

            // Channels are unregistered whether or not StartClient succeeded, so each call
            // registers and unregisters exactly once on the normal path.
            serviceClient.UnregisterChannels();
            return HandleErrorCode (errorCode, dbPath, errorHost);
        }

        /// <summary>
        /// Does nothing when there is no GlobalOperation. Otherwise it disconnects and then clears
        /// the singleton, so the next ConnectionManager.Instance access gets a new object.
        /// </summary>
        internal void CloseSimplyCompany()
        {
            if (ConnectionManager.Instance.GlobalOperation != null)
            {
                ConnectionManager.Instance.Disconnect();
                ConnectionManager.ClearSingleton();
            }
        }

        #endregion

    }
}
