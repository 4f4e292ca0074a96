/*
 * Drives a QuickBooks-to-Simply company conversion in two phases. Loading reads an IIF export and
 * then caches QuickBooks entities one at a time. Each adapter's Complete callback records its
 * result in ArgsDictionary and starts the next entity, and a final LoadingProgress event at 100
 * percent marks the end. MapAllEntities closes the QuickBooks connection, patches the cached
 * account, payroll item and employee rows with IIF settings, and starts a background thread. That
 * thread creates the Simply company and its log, imports the selected entities from the cached
 * datasets in the fixed order of m_listDependencies, and reports through MappingProgress.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;
using Simply.Domain.Utility;
using System.Collections.Generic;
using Sage.Simply.Common;
using System.Text.RegularExpressions;
using System.Threading;
using Simply.ConnectionManagerService;
using Simply.ConnectionManagerServiceClient;

namespace Simply.Domain.QBConversion
{
    /// <summary>
    /// QuickBooks to Simply conversion adapter layer. Main interface to load in QuickBooks data and
    /// map it to Simply tables using map rule definition file.
    /// </summary>
    public class QuickBooksToSimplyAdapter
    {    
        private QuickBooksAdapter m_qbAdapter;
        private SimplyAdapter m_simAdapter;
        /// <summary>
        /// Set as a side effect of ReadEntityData whenever it fetches records; it holds the last
        /// QuickBooks entity adapter read that way.
        /// </summary>
        private QuickBooksEntityAdapter m_qbEntityAdapter;
        /// <summary>
        /// Overwritten by both ExecuteNextMapping and MapVendorData, so it refers only to the
        /// adapter of the most recent import.
        /// </summary>
        private SimplyEntityAdapter m_simEntityAdapter;
        /// <summary>
        /// Cache for MapVendorData: once this is filled, ReadEntityData returns it unchanged
        /// instead of reading QuickBooks again.
        /// </summary>
        private VendorDataSet m_vendorData;
        /// <summary>
        /// Number of entities whose caching has reported Complete. ExecuteNextLoad compares it with
        /// the count of QuickBooksEntities names to detect the end of loading.
        /// </summary>
        private volatile int m_entitiesLoadedCount;
        /// <summary>
        /// Entity currently being cached. It starts at the enum's zero value and ExecuteNextLoad
        /// advances it by one, so entities load in the numeric order of their enum values.
        /// </summary>
        private volatile QuickBooksEntities m_currentlyLoadingEntity;
        /// <summary>
        /// Holds the latest caching event args for each adapter FriendlyName, and their DataSet
        /// property carries the cached data that mapping reads. Lookups elsewhere use
        /// QuickBooksEntities names as keys, so they find an entry only where the adapter's
        /// FriendlyName equals that name.
        /// </summary>
        private Dictionary<string, DataCachingProgressEventArgs> m_argsDictionary = new Dictionary<string, DataCachingProgressEventArgs>();
        private Thread m_mappingThread;
        /// <summary>
        /// Window handle that the mapping thread passes to CreateSimplyCompany; it is set through
        /// WizardHandle and must be set before MapAllEntities runs.
        /// </summary>
        private IntPtr s_WizardHandle;
        /// <summary>
        /// Only the path-based constructor creates this; loading and mapping both read IIF data
        /// through it.
        /// </summary>
        private IIFAdapter m_iifAdapter;
        /// <summary>
        /// Guards writes to m_argsDictionary made from the caching callbacks.
        /// </summary>
        private object m_syncRoot = new object();
        
        /// <summary>
        /// Constant array for conversion dependencies
        /// </summary>
        private readonly ConversionDateType[] m_listDependencies = 
            new ConversionDateType[] {ConversionDateType.Currency, ConversionDateType.Accounts, 
                                      ConversionDateType.Vendors, ConversionDateType.Company, 
                                      ConversionDateType.Employees, ConversionDateType.Customers,
                                      ConversionDateType.InventoryItems, ConversionDateType.Budgets,
                                      ConversionDateType.UnpaidAPInvoices, ConversionDateType.UnpaidARInvoices
                                     };

        /// <summary>
        /// Constructor to use internal QuickBooks and Simply adapters
        /// </summary>      
        public QuickBooksToSimplyAdapter(QuickBooksAdapter qb, SimplyAdapter sa)
        {
            // This constructor leaves m_iifAdapter unset, so LoadAllEntitiesAsync and
            // MapAllEntities, which both call into it, need the path-based constructor.
            m_qbAdapter = qb;
            m_simAdapter = sa;
            m_mappingThread = null;
            // Top-level Simply import progress goes to MappingProgress through the same handler
            // that is attached to each entity adapter during mapping.
            m_simAdapter.ImportProgress += new ImportProgressHandler(SimplyEntityAdapter_ImportProgress);
        }

        public QuickBooksToSimplyAdapter(String dataPath, String iifPath)
        {
            // Each adapter receives only its path here; the IIF file is not read until
            // LoadAllEntitiesAsync calls Read.
            m_qbAdapter = new QuickBooksAdapter(dataPath);
            m_simAdapter = new SimplyAdapter();
            m_iifAdapter = new IIFAdapter(iifPath);
            m_mappingThread = null;
            m_simAdapter.ImportProgress += new ImportProgressHandler(SimplyEntityAdapter_ImportProgress);
        }

        public QuickBooksAdapter QBAdapter
        {
            get { return m_qbAdapter; }
        }

        #region Events

        private CachingProgressHandler m_cachingProgress;
        public event CachingProgressHandler CachingProgress
        {
            // Synchronized makes add and remove lock on this instance, so subscriptions from
            // different threads cannot overwrite each other's delegate combination.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_cachingProgress += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_cachingProgress -= value;
            }
        }
        private CachingProgressHandler m_loadingProgress;
        public event CachingProgressHandler LoadingProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_loadingProgress += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_loadingProgress -= value;
            }
        }
        private ImportProgressHandler m_mappingProgress;
        public event ImportProgressHandler MappingProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_mappingProgress += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_mappingProgress -= value;
            }
        }

        #endregion

        public Dictionary<string, DataCachingProgressEventArgs> ArgsDictionary
        {
            get
            {
                // The field is initialized at construction, so this branch only recreates it after
                // it has been set to null. Reads through this getter are not taken under
                // m_syncRoot.
                if (m_argsDictionary == null)
                {
                    m_argsDictionary = new Dictionary<string, DataCachingProgressEventArgs>();
                }
                return m_argsDictionary;
            }
        }
        /*************************************************/
        /* Load, Close, Read and Map related functionless*/
        /*************************************************/
        
        /// <summary>
        /// Loads all (load all tables) data from QuickBooks. All loading status get
        /// reported via protocol event CachingProgress. This call is used to cache Quickbook data
        /// and store it in XML temporaray file.
        /// </summary>
        public void LoadAllEntitiesAsync()
        {
            // The IIF export is read first, so its currency, account, payroll and employee tables
            // are filled before mapping uses them.
            m_iifAdapter.Read();
            // Starts the chain with the first entity of the list (m_currentlyLoadingEntity's starting
            // value); each Complete callback in adapter_CachingProgressWrapper starts the next entity.
            QuickBooksEntityAdapter adapter = m_qbAdapter.GetEntityAdapter(m_currentlyLoadingEntity);
            // If the adapter is already caching, no handler is attached and nothing is started, so
            // this call does not advance the chain.
            if (!adapter.IsCaching)
            {
                // The handler is subscribed before the start, so no status raised by
                // RetrieveRecordsAsync can be missed.
                adapter.CachingProgress += new CachingProgressHandler(adapter_CachingProgressWrapper);
                adapter.RetrieveRecordsAsync(true);
            }
        }
        
        /// <summary>
        /// Closes Quickbook File after cache of QB data is done
        /// </summary>
        public void CloseQBCompany()
        {
                // MapAllEntities also closes this connection itself before mapping.
                m_qbAdapter.CloseConnection();
        }

        /// <summary>
        /// This call takes entity information and loads values into DataSet
        /// Returns loaded DataSet for entity
        /// </summary>
        /// <param name="entityEnum"></param>
        /// <param name="entityData"></param>
        /// <returns></returns>
        public DataSet ReadEntityData(QuickBooksEntities entityEnum, DataSet entityData)
        {
            if (entityData == null)
            {
                // The method fetches synchronously only when no data was passed in. A non-null
                // entityData is returned unchanged, which lets callers cache results in a field.
                m_qbEntityAdapter = m_qbAdapter.GetEntityAdapter(entityEnum);
                if (entityEnum == QuickBooksEntities.PayrollYTD)
                {
                    // The call goes through the concrete PayrollYTDAdapter type; if the adapter
                    // returned is of another type, the cast throws InvalidCastException.
                    PayrollYTDAdapter payrollYTDAdapter = (PayrollYTDAdapter)m_qbEntityAdapter;
                    entityData = payrollYTDAdapter.RetrieveRecords(true);
                }
                else
                {
                    entityData = m_qbEntityAdapter.RetrieveRecords(true);
                }
            }

            return entityData;
        }

        /// <summary>
        /// This is internal test method to map just vendor data
        /// </summary>
        public void MapVendorData()
        {
            // The first call reads vendors from QuickBooks, and later calls reuse m_vendorData.
            // Nothing is imported when the read returns null.
            m_vendorData = (VendorDataSet)ReadEntityData(QuickBooksEntities.Vendor, m_vendorData);
            m_simEntityAdapter = m_simAdapter.GetEntityAdapter(SimplyEntities.Vendor);
            // Map Rules used to map QuickBooks table fields to Simply Tables
            if (m_vendorData != null)
                m_simEntityAdapter.ImportRecords(m_vendorData, new DataTable[0]);
            }
        
        /// <summary>
        /// This is primary function to map all data to Simply tables. After loading data into databse. The mapping even is fired off
        /// which then binds data to the UI.
        /// </summary>
        public void MapAllEntities()
       {
                // Order matters: the connection is closed and the cached rows are patched from IIF
                // data on this thread before the mapping thread starts and reads them. Each
                // ArgsDictionary lookup throws KeyNotFoundException if that entity was never
                // cached.
                m_qbAdapter.CloseConnection();                
                m_iifAdapter.RemoveUnusedCurrencies();
                AssignAccountCurrKey(ArgsDictionary[QuickBooksEntities.ChartOfAccount.ToString()].DataSet);
                AssignPayrollItemSettings(ArgsDictionary[QuickBooksEntities.PayrollItem.ToString()].DataSet);
                AssignEmployeeRecords(ArgsDictionary[QuickBooksEntities.Employee.ToString()].DataSet);
                
                // Mapping runs on its own thread and this method returns at once, so completion or
                // failure arrives only through MappingProgress.
                m_mappingThread = new Thread(new ThreadStart(ExecuteNextMapping));
                m_mappingThread.Start();
        }

        public Int32 GetEntityRecordCount(String entity)
        {
            // Counts the rows of the first table only. Returns 0 when the entity was cached
            // without a DataSet, and throws KeyNotFoundException when the name was never cached.
            if (ArgsDictionary[entity].DataSet != null)
            {
                return ArgsDictionary[entity].DataSet.Tables[0].Rows.Count;
            }
            return 0;
        }

        public Boolean IsCurrencyExist(String keyToCheck)
        {
            // This is a linear scan using ordinal, case-sensitive equality, so "abc" does not
            // match "ABC".
            foreach (String key in m_iifAdapter.CurrenciesHash.Keys)
            {
                if (keyToCheck == key)
                {
                    return true;
                }
            }
            return false;
        }


        internal void ConnectToCompanyAsync()
        {
            // Silent mode is set before connecting. Connection status goes to
            // QuickBookDatabaseCachingStatus, which re-raises it as CachingProgress.
            m_qbAdapter.IsSilentModeOn = true;
            m_qbAdapter.ConnectToCompanyAsync(new CachingProgressHandler(QuickBookDatabaseCachingStatus));
        }

        public bool IsCompanyReplaceable(String filePath)
        {
            return m_simAdapter.IsCompanyReplaceable(filePath);
        }

        internal bool CreateSimplyCompany(IntPtr handle)
        {
            // The target path is the folder and the name joined directly, with no separator added,
            // so the folder value must end with one. If company creation fails, the method returns
            // false without creating a log.
            if (!m_simAdapter.CreateSimplyCompany(handle, QuickBooksConversionParameters.Instance().SimplyCompanyFolder + QuickBooksConversionParameters.Instance().SimplyCompanyName))
            {
                return false;
            }

            if (!ConversionLog.Instance().CreateLog())
            {
                // When the log cannot be created, an alert stops the conversion and
                // ExecuteNextMapping then reports Error.
                SimplySystem.Instance.NewCompanyAlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.FileCantOpen, "NET_ConvertQB", "NET_QBConvErr_LogCreation"));
                return false;
            }
            return true;
        }

        internal void CloseSimplyCompany()
        {
            m_simAdapter.CloseSimplyCompany();
        }

        private void AssignAccountCurrKey(DataSet chartAccountDataSet)
            {
            // The cast throws InvalidCastException if the cached DataSet is not a
            // ChartOfAccountDataSet. Keys match on the trimmed, upper-cased full name; for
            // example, " Bank " looks up "BANK".
            ChartOfAccountDataSet chartAccountSet = (ChartOfAccountDataSet)chartAccountDataSet;
            ChartOfAccountDataSet.ChartOfAccountDataTable chartAccountTable = chartAccountSet.ChartOfAccountTable;
            foreach (ChartOfAccountDataSet.ChartOfAccountRow chartAcctRow in chartAccountTable)
            {
                if (m_iifAdapter.AccountCurrencyHash.ContainsKey(chartAcctRow.FullName.Trim().ToUpper()))
                {
                    try
                    {
                        // A value that Convert.ToInt32 cannot parse sets the account's currency to
                        // -1. Accounts missing from the IIF data keep the currency they were
                        // cached with.
                        chartAcctRow.Currency = Convert.ToInt32(m_iifAdapter.AccountCurrencyHash[chartAcctRow.FullName.Trim().ToUpper()]);
            }
                    catch (Exception)
                    {
                        chartAcctRow.Currency = -1;
                    }
                }
            }

        }
        private void AssignPayrollItemSettings(DataSet payrollItemDataSet)
        {
            // Runs in two passes. The first pass copies IIF settings and decides import by usage;
            // the second tops up the deduction and income groups with unused items until each
            // holds 20. Example: with 15 used and 8 unused deductions, the first pass selects 15,
            // then the first 5 unused items in table order are added, for 20.
            PayrollItemDataSet payrollitemSet = (PayrollItemDataSet)payrollItemDataSet;
            PayrollItemDataSet.PayrollItemDataTable payrollTable = payrollitemSet.PayrollItem;
            int deductCount = 0;
            int incomeCount = 0;
            PayrollItem tmpPayrollItem;
            foreach (PayrollItemDataSet.PayrollItemRow payrollRow in payrollTable)
            {
                // The lookup key is the trimmed, upper-cased item name, the same form that is
                // checked against UsedPayrollItemList.
                if (m_iifAdapter.PayrollItemHash.ContainsKey(payrollRow.Name.Trim().ToUpper()))
                {
                    tmpPayrollItem = m_iifAdapter.PayrollItemHash[payrollRow.Name.Trim().ToUpper()];
                    payrollRow.PayrollItemType = tmpPayrollItem.Type;
                    payrollRow.SpecialItem = tmpPayrollItem.SpecialType;
                    payrollRow.DefaultAmount = tmpPayrollItem.DefaultAmount;
                    payrollRow.AdjustGross = tmpPayrollItem.CalculateOnGross;
                    payrollRow.FederalTax = tmpPayrollItem.FederalTax;
                    payrollRow.QuebecTax = tmpPayrollItem.QuebecTax;
                    payrollRow.EI = tmpPayrollItem.EI;
                    payrollRow.CppQpp = tmpPayrollItem.CppQpp;
                    payrollRow.InsHour = tmpPayrollItem.InsHour;
                    payrollRow.Eht = tmpPayrollItem.Eht;
                    payrollRow.Qhsf = tmpPayrollItem.Qhsf;
                    payrollRow.Vac = tmpPayrollItem.Vac;
                    payrollRow.Qpip = tmpPayrollItem.Qpip;
                    // System types are imported whether used or not, and they count toward neither
                    // limit.
                    if (SystemPayrollType(tmpPayrollItem.Type))
                    {
                        //Set True For system type payroll item
                        payrollRow.ToBeImport = true;
                    }
                    else if (tmpPayrollItem.Type == "DEDUCT")
                    {
                        // The DEDUCT test compares the raw type exactly, while the helper methods
                        // trim and upper-case it. Used items are always imported here, even past
                        // 20, because the limit applies only in the second pass.
                        payrollRow.ToBeImport = m_iifAdapter.UsedPayrollItemList.Contains(payrollRow.Name.Trim().ToUpper());
                        if (payrollRow.ToBeImport)
                        {
                            deductCount++;
                        }
                    }
                    else if (IncomePayrollType(tmpPayrollItem.Type))
                    {
                        payrollRow.ToBeImport = m_iifAdapter.UsedPayrollItemList.Contains(payrollRow.Name.Trim().ToUpper());
                        if (payrollRow.ToBeImport)
                        {
                            incomeCount++;
                        }
                    }
                    else
                    {
                        // Types that are neither system, deduction nor income are imported only if
                        // used, and they are not counted.
                        payrollRow.ToBeImport = m_iifAdapter.UsedPayrollItemList.Contains(payrollRow.Name.Trim().ToUpper());
                    }
                }
                else
        {
                    // Items with no IIF entry are not imported, and the second pass skips them as
                    // well.
                    payrollRow.ToBeImport = false;
                }
            }
            foreach (PayrollItemDataSet.PayrollItemRow payrollRow in payrollTable)
            {
                if (m_iifAdapter.PayrollItemHash.ContainsKey(payrollRow.Name.Trim().ToUpper()))
                {
                    tmpPayrollItem = m_iifAdapter.PayrollItemHash[payrollRow.Name.Trim().ToUpper()];
                    if (!SystemPayrollType(tmpPayrollItem.Type))
                    {
                        //Check and Enable rest if limit is not exceeded
                        if (tmpPayrollItem.Type == "DEDUCT")
                        {
                            // Unused deductions are added in table order while fewer than 20 are
                            // selected; once the count reaches 20, the rest stay off.
                            if (deductCount < 20 && !payrollRow.ToBeImport)
                            {
                                payrollRow.ToBeImport = true;
                                deductCount++;
                            }
                        }
                        else if (IncomePayrollType(tmpPayrollItem.Type))
                        {
                            if (incomeCount < 20 && !payrollRow.ToBeImport)
                            {
                                payrollRow.ToBeImport = true;
                                incomeCount++;
                            }
                        } 
                    }
                }
            }
        }

        private bool SystemPayrollType(String type)
        {
            // The type is trimmed and upper-cased, so " cpp " matches; a null type throws
            // NullReferenceException.
            switch (type.Trim().ToUpper())
            {
                case "FEDTAX":
                case "CPP":
                case "EI":
                case "QPP":
                case "PROVTAX":
                case "PPIP":
                case "VACATION":
                case "ADVNCPAY":
                    return true;
                default:
                    return false;
            }
        }
        private bool IncomePayrollType(String type)
        {
            // Uses the same normalisation as SystemPayrollType. These types form the income group
            // that AssignPayrollItemSettings limits.
            switch (type.Trim().ToUpper())
            {
                case "SALARY":
                case "HOURLY":
                case "COMMISSION":
                case "BONUS":
                case "ADD":
                case "COMPANY":
                    return true;
                default:
                    return false;
            }
        }
        private void AssignEmployeeRecords(DataSet employeeDataSet)
        {
            EmployeeDataSet emplDataSet = (EmployeeDataSet)employeeDataSet;
            EmployeeDataSet.EmployeeDataTable emlpoyeeTable = emplDataSet.Employee;
            string empName;
            QBEmployee qbEmployeeTmp;
            foreach (EmployeeDataSet.EmployeeRow emplRow in emlpoyeeTable)
            {
                //QB contains employees with `FirstName LastName FirstName LastName` form. Making it `FirstName LastName` 
                //so it can properly map with the settings from iif file
                empName = emplRow.Name.Trim();
                // Keeps the first half of the trimmed name by integer division: "Ab Cd Ab Cd" has
                // 11 characters, 11 / 2 = 5, which gives "Ab Cd". The shortened name is written
                // back to the row, so it is the name later mapping sees.
                empName= empName.Substring(0, empName.Length / 2);
                emplRow.Name = empName;
                // The lookup uses the halved name upper-cased, so matching ignores case.
                if (m_iifAdapter.QBEmployeeHash.ContainsKey(empName.ToUpper()))
                {
                    qbEmployeeTmp = m_iifAdapter.QBEmployeeHash[empName.ToUpper()];
                    // Dates are copied only when the IIF data has them; a missing date leaves the
                    // cached value in place.
                    if (qbEmployeeTmp.HireDate != null) emplRow.Hired = qbEmployeeTmp.HireDate.Value;
                    if (qbEmployeeTmp.BirthDate != null) emplRow.Birth = qbEmployeeTmp.BirthDate.Value;
                    if (qbEmployeeTmp.ReleaseDate != null) emplRow.Released = qbEmployeeTmp.ReleaseDate.Value;
                    emplRow.SocialSecurityNumber = qbEmployeeTmp.SIN;
                    emplRow.Address2 = qbEmployeeTmp.Address1;
                    emplRow.Address3 = qbEmployeeTmp.Address2;
                    emplRow.PayPeriodCount = ConvertPeriod(qbEmployeeTmp.PayPeriod);
                    emplRow.TaxProv = qbEmployeeTmp.TaxProvince;
                    emplRow.RetainVac = qbEmployeeTmp.RetainVac;
                    emplRow.VacationRate = GetVacationRate(qbEmployeeTmp.VacationRate);
                    try
                    {
                        emplRow.VacationAccrd = MiscDll.DiscardDecs(Convert.ToDouble(qbEmployeeTmp.VacationAccured), 2);
                    }
                    catch (Exception)
                    {
                        emplRow.VacationAccrd = 0;
                    }
                    try
                    {
                        emplRow.TD1Claim = MiscDll.DiscardDecs(Convert.ToDouble(qbEmployeeTmp.TD1Claim), 2);
                    } 
                    catch (Exception)
                    {
                        emplRow.TD1Claim = 0;
                    }
                    try
                    {
                        emplRow.ProvTD1Claim = MiscDll.DiscardDecs(Convert.ToDouble(qbEmployeeTmp.ProvTD1Claim), 2);
                    }
                    catch (Exception)
                    {
                        emplRow.ProvTD1Claim = 0;
                    }
                    try
                    {
                        emplRow.FederalExtraWithHolding = MiscDll.DiscardDecs(Convert.ToDouble(qbEmployeeTmp.FederalExtraTax), 2);
                    }
                    catch (Exception)
                    {
                        emplRow.FederalExtraWithHolding = 0;
                    }
                    try
                    {
                        emplRow.EIFactor = MiscDll.DiscardDecs(Convert.ToDouble(qbEmployeeTmp.EIFactor), 4);
                    }
                    catch (Exception)
                    {
                        emplRow.EIFactor = 0;
                    }
                    emplRow.DeductFedTax = qbEmployeeTmp.DeductFedTax;
                    emplRow.DeductQueTax = qbEmployeeTmp.DeductQueTax;
                    emplRow.DeductEI = qbEmployeeTmp.DeductEI;
                    emplRow.DeductCPP = qbEmployeeTmp.DeductCPP;
                    emplRow.DeductQPP = qbEmployeeTmp.DeductQPP;
                    emplRow.DeductQPIP = qbEmployeeTmp.DeductQpip;
                    // EmpPayItemMappings is a static dictionary shared through
                    // SimplyEntityAdapter. The first pay item list registered for an upper-cased
                    // name is kept, and later ones for the same name are ignored.
                    if (!SimplyEntityAdapter.EmpPayItemMappings.ContainsKey(emplRow.Name.Trim().ToUpper()))
                    {
                        SimplyEntityAdapter.EmpPayItemMappings.Add(emplRow.Name.Trim().ToUpper(), qbEmployeeTmp.PayItemList);
                    }
                }
                else
                {
                    // Employees with no IIF entry get fixed defaults instead of IIF settings,
                    // including a fixed birth date, every deduction switched on and the tax
                    // province taken from State.
                    emplRow.Birth = new DateTime(1980,1,1);
                    // When the second address line is blank, lines three and four each move up one
                    // place.
                    if (emplRow.Address2.Trim() == string.Empty)
                    {
                        emplRow.Address2 = emplRow.Address3;
                        emplRow.Address3 = emplRow.Address4;
                    }
                    emplRow.PayPeriodCount = 24;
                    emplRow.TaxProv = emplRow.State;
                    emplRow.RetainVac = true;
                    emplRow.VacationRate = 4;
                    emplRow.VacationAccrd = 0;
                    emplRow.TD1Claim = 0;
                    emplRow.ProvTD1Claim = 0;
                    emplRow.FederalExtraWithHolding = 0;
                    emplRow.EIFactor = 1.4;
                    emplRow.DeductFedTax = true;
                    emplRow.DeductQueTax = true;
                    emplRow.DeductEI = true;
                    emplRow.DeductCPP = true;
                    emplRow.DeductQPP = true;
                    emplRow.DeductQPIP = true;
                }
            }
        }
        private double GetVacationRate(String vacRateString)
        {
            double result;
            // Null or empty input yields 0. Otherwise every percent sign is removed before
            // parsing, so "4.5%" becomes 4.5, and text that still fails to parse yields 0.
            if (vacRateString != null && vacRateString != string.Empty)
            {
                vacRateString = Regex.Replace(vacRateString, @"\%", string.Empty);
                try
                {
                    result = MiscDll.DiscardDecs(Convert.ToDouble(vacRateString), 4);
                }
                catch (Exception)
                {
                    result = 0;
                }
            }
            else
            {
                return 0;
            }
            return result;
        }
        private short ConvertPeriod(String payPeriod)
        {
            short result = 1;
            // Maps the pay period name to pay periods per year after trimming and upper-casing;
            // for example, " BiWeekly" gives 26. Unrecognised names, and several of the named
            // ones, yield 1, and a null name throws NullReferenceException.
            switch (payPeriod.Trim().ToUpper())
            {
                case "WEEKLY": result = 52; 
                    break;
                case "BIWEEKLY": result = 26; 
                    break;
                case "MONTHLY": result = 12; 
                    break;
                case "SEMIMONTHLY": result = 24; 
                    break;
                case "YEARLY": result = 1; 
                    break;
                case "10PPERIODS": result = 10; 
                    break;
                case "13PPERIODS": result = 13; 
                    break;
                case "22PPERIODS": result = 22; 
                    break;
                case "DAILY": result = 1; 
                    break;
                case "27PPERIODS": result = 1;
                    break;
                case "53PPERIODS": result = 1;
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// Fires off event to indicate that the Quickbook file is ready to be converted to Simply tables
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WrapCachingEventAndThrow(Object sender, CachingStatusEventArgs e)
        {
            // Passes the CachingProgress delegate and its arguments to
            // ConversionAsyncHelper.SendConversionEvent, which handles delivery.
            ConversionAsyncHelper.SendConversionEvent(m_cachingProgress, new object[] { sender, e });
        }
                                              
        private void QuickBookDatabaseCachingStatus(Object sender, CachingStatusEventArgs e)
        {
            WrapCachingEventAndThrow(sender, e);
        }
        /// <summary>
        /// Fires off an event to indicate the progress of the mapping process. This event is used to keep track of the time remaining 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void adapter_CachingProgressWrapper(Object sender, DataCachingProgressEventArgs e)
                {
                    // Each cached entity's adapter is subscribed to this handler, so sender
                    // identifies the entity; the cast throws if some other type raises the event.
                    QuickBooksEntityAdapter adapter = (QuickBooksEntityAdapter)sender;

            // The latest args for each entity replace earlier ones. After Complete, the stored
            // args are where MapAllEntities and ExecuteNextMapping read the DataSet from.
            lock (m_syncRoot)
                    {
                        if (!m_argsDictionary.ContainsKey(adapter.FriendlyName))
                        {
                            m_argsDictionary.Add(adapter.FriendlyName, e);
                        }
                        else
                        {
                            m_argsDictionary[adapter.FriendlyName] = e;
                        }
                    }

                    switch (e.Status)
                    {
                        case CachingStatus.Started: 
                            // Started and Complete are reported at zero percent; only Progress
                            // events pass their own percentage through.
                            e.PercentComplete = 0; 
                                    OnLoadingProgress(this, e);
                            break;
                        case CachingStatus.Complete: 
                            e.PercentComplete = 0;
                                    OnLoadingProgress(this, e);
                            // The count must be raised before ExecuteNextLoad, which compares it
                            // with the number of entities to decide between starting another load
                            // and sending the final notice.
                            m_entitiesLoadedCount++;
                            ExecuteNextLoad();
                            break;
                        case CachingStatus.Progress: 
                                    OnLoadingProgress(this, e);
                            break;
                        default: break;
                    }
        }

        /// <summary>
        /// Execute/Load the next entity in the process for Quickbook file to be ready for Simply conversion
        /// </summary>
        private void ExecuteNextLoad()
        {            
            // Counts enum names, so each QuickBooksEntities member must report Complete once.
            // Example: with 10 names, the tenth Complete sends a 100 percent Complete event
            // carrying a localized status text, and the chain stops.
            if (m_entitiesLoadedCount == Enum.GetNames(typeof(QuickBooksEntities)).Length)
                    {
                // Final notification that the caller is ready to execute the Map (conversion) process
                DataCachingProgressEventArgs progress = new DataCachingProgressEventArgs();
                        progress.Status = CachingStatus.Complete;
                        progress.PercentComplete = 100;
                progress.StatusText = SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_SupportPhone");
                        OnLoadingProgress(this, progress);
                        return;
                    }
            else if (m_entitiesLoadedCount < Enum.GetNames(typeof(QuickBooksEntities)).Length)
                    {

                        // Adding one to the enum value steps through consecutive entity values.
                        // The same handler is subscribed to each new adapter, so that adapter's
                        // Complete continues the chain.
                        m_currentlyLoadingEntity = m_currentlyLoadingEntity + 1;
                        QuickBooksEntityAdapter adapter = m_qbAdapter.GetEntityAdapter(m_currentlyLoadingEntity);
                        if (!adapter.IsCaching)
                        {
                            adapter.CachingProgress += new CachingProgressHandler(adapter_CachingProgressWrapper);
                            adapter.RetrieveRecordsAsync(true);
                        }
                    }
                }

        private void OnLoadingProgress(Object sender, DataCachingProgressEventArgs e)
                {

            ConversionAsyncHelper.SendConversionEvent(m_loadingProgress, new object[] { sender, e });

        }


        private void OnMappingProgress(Object sender, ImportProgressEventArgs e)
        {
            ConversionAsyncHelper.SendConversionEvent(m_mappingProgress, new object[] { sender, e });

        }

        private void OnImportProgress(Object sender, ImportProgressEventArgs e)
                {
            // Both this method and OnMappingProgress raise MappingProgress. This one carries the
            // whole conversion's Error and ConversionComplete events.
            ConversionAsyncHelper.SendConversionEvent(m_mappingProgress, new object[] { sender, e });
        }

        /// <summary>
        /// Executes the next mapping based on dependancies
        /// </summary>
        private void ExecuteNextMapping()
        {
            ImportProgressEventArgs importProgressEventArgs = new ImportProgressEventArgs();
            // Runs on the mapping thread. The Simply company and its log are created here using
            // WizardHandle, and a failure ends mapping with a single Error event.
            if (!CreateSimplyCompany(WizardHandle))
            {
                importProgressEventArgs.Status = ImportStatus.Error;
                OnImportProgress(this, importProgressEventArgs);
                return;
            }

            // Only entity types accepted by ConversionSelected are imported, in array order.
            foreach (ConversionDateType entityType in m_listDependencies)
            {
                if (ConversionSelected(entityType))
                {
                    switch (entityType)
                    {
                        case ConversionDateType.Company:
                            m_simEntityAdapter = m_simAdapter.GetEntityAdapter(SimplyEntities.Company);
                            break;
                        case ConversionDateType.Currency:
                            m_simEntityAdapter = m_simAdapter.GetEntityAdapter(SimplyEntities.Currency);
                            break;
                        case ConversionDateType.Accounts:
                            m_simEntityAdapter = m_simAdapter.GetEntityAdapter(SimplyEntities.ChartOfAccount);
                            break;
                        case ConversionDateType.Vendors:
                            m_simEntityAdapter = m_simAdapter.GetEntityAdapter(SimplyEntities.Vendor);
                            break;
                        case ConversionDateType.Customers:
                            m_simEntityAdapter = m_simAdapter.GetEntityAdapter(SimplyEntities.CustomerJob);
                            break;
                        case ConversionDateType.Employees:
                            m_simEntityAdapter = m_simAdapter.GetEntityAdapter(SimplyEntities.Employee);
                            break;
                        case ConversionDateType.InventoryItems:
                            m_simEntityAdapter = m_simAdapter.GetEntityAdapter(SimplyEntities.InventoryItem);
                            break;
                        case ConversionDateType.Budgets:
                            m_simEntityAdapter = m_simAdapter.GetEntityAdapter(SimplyEntities.Budget);
                            break;
                        case ConversionDateType.UnpaidAPInvoices:
                            m_simEntityAdapter = m_simAdapter.GetEntityAdapter(SimplyEntities.UnpaidAPInvoice);
                            break;
                        case ConversionDateType.UnpaidARInvoices:
                            m_simEntityAdapter = m_simAdapter.GetEntityAdapter(SimplyEntities.UnpaidARInvoice);
                            break;
                        default: break;
                    }

                    if (entityType == ConversionDateType.Currency)
                    {
                        // Currencies come from the IIF currency table rather than from a cached
                        // QuickBooks dataset, and they are skipped when no IIF file name is set.
                        if (m_iifAdapter.IIFFileName != null && m_iifAdapter.IIFFileName.Trim() != string.Empty)
                        {
                            ((CurrencyAdapter)m_simEntityAdapter).ImportRecords(m_iifAdapter.CurrenciesHash);
                        }
                    }
                    else
                    {
                        // The first dependency is the entity's own cached data and the rest are
                        // lookup tables. Example: for dependencies [A, B, C], A's DataSet is
                        // imported, and the first tables of B and C go to positions 0 and 1; an
                        // entity cached without data contributes null. With a single dependency,
                        // null is passed instead of an array.
                        List<QuickBooksEntities> dependencies = m_simEntityAdapter.Dependencies;
                        DataSet baseDataSet = ArgsDictionary[dependencies[0].ToString()].DataSet;

                        // Load up dependant mappings
                        Array dependentTables = null;
                        if (dependencies.Count > 1)
                        {
                            dependentTables = Array.CreateInstance(typeof (DataTable), dependencies.Count - 1);

                            for (int i = 0; i < ((dependencies.Count) - 1); i++)
                            {
                                if (ArgsDictionary[dependencies[i + 1].ToString()].DataSet != null)
                                {
                                    dependentTables.SetValue(ArgsDictionary[dependencies[i + 1].ToString()].DataSet.Tables[0],
                                                             i);
                                }
                                else
                                {
                                    dependentTables.SetValue(null, i);
                                }
                            }
                        }
                        // Map Rules used to map QuickBooks table fields to Simply Tables
                        m_simEntityAdapter.ImportProgress +=
                            new ImportProgressHandler(SimplyEntityAdapter_ImportProgress);
            
                        // Pass in the main data table to add data, foreign key tables to perform lookup
                        m_simEntityAdapter.ImportRecords(baseDataSet, (DataTable[]) dependentTables);
                    }
                }
            }
            // Reached once every selected entity has been imported. The log is completed and its
            // group permission granted before the final ConversionComplete event at 100 percent.
            importProgressEventArgs.Status = ImportStatus.ConversionComplete;
            importProgressEventArgs.PercentComplete = 100;
            ConversionLog.Instance().WriteComplete();

            //Set proper file permission for all users to log file
            Simply.ConnectionManagerServiceClient.ConnectionManagerServiceClient cms = new Simply.ConnectionManagerServiceClient.ConnectionManagerServiceClient();
            string error = "";
            // The completion event is sent whatever GrantGroupNPermission writes into error.
            cms.GrantGroupNPermission(ConversionLog.Instance().FilePath, true, true, false, false, ref error);
            OnImportProgress(this, importProgressEventArgs);
        }
        private bool ConversionSelected(ConversionDateType entityType)
        {
            // Company, Currency, Accounts and Budgets are always converted, and Customers is
            // converted when either Customers or Jobs was selected. Every other type follows the
            // selection in QuickBooksConversionParameters.
            switch (entityType)
            {
                case ConversionDateType.Company:
                case ConversionDateType.Currency:
                case ConversionDateType.Accounts:
                case ConversionDateType.Budgets:
                    return true;
            }
            if (entityType == ConversionDateType.Customers)
            {
                return (QuickBooksConversionParameters.Instance().SelectedLists.Contains(ConversionDateType.Customers) ||
                        QuickBooksConversionParameters.Instance().SelectedLists.Contains(ConversionDateType.Jobs));
            }
            return (QuickBooksConversionParameters.Instance().SelectedLists.Contains(entityType));
        }

        private  void SimplyEntityAdapter_ImportProgress(Object sender, ImportProgressEventArgs e)
        {
            // Forwards only Started, InProgress and Complete; any other status raised by the
            // Simply adapters is not passed on.
            switch (e.Status)
            {
                case ImportStatus.Started:
                    OnMappingProgress(sender, e);
                    break;
                case ImportStatus.InProgress:
                    OnMappingProgress(sender, e);
                    break;
                case ImportStatus.Complete:
                    OnMappingProgress(sender, e);
                    break;
            }
        }

        public IntPtr WizardHandle
        {
            get { return s_WizardHandle; }
            set { s_WizardHandle = value; }
        }
    }
}
