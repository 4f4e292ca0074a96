using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;

using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// Abstract class for handling importing records from QuickBooks
  /// </summary>
  public abstract class QuickBooksEntityAdapter
  {
    #region Fields

    /// <summary>
    /// Interval in milliseconds between progress events raised by the monitor thread.
    /// </summary>
    private const int PROGRESS_MONITOR_INVERVAL = 500;

    private string m_schemaResourceFile = string.Empty;
    private bool m_mustCacheRecords = true;
    
    private Enum[] m_requiredColumns;
    private QuickBooksConnection m_qbConnection;
    private RepresentativeQBTables[] m_arrayQBEntityIdentifier;
    private DataSet m_containerDataSet;

    private bool m_isCaching;
    /// <summary>
    /// Volatile because worker threads, the monitor thread and the caller all read it; while true
    /// the DataSet property returns null.
    /// </summary>
    private volatile bool m_isRecordLoadInProgress;
    private bool m_isTypedDataSet;
    /// <summary>
    /// Decremented atomically by the workers of every table; the monitor reads it without locking,
    /// so percentages are approximate.
    /// </summary>
    private volatile int m_pendingRecords;
    private volatile int m_totalRecords;
    private DataCachingProgressEventArgs m_cachingProgressArgs = new DataCachingProgressEventArgs();
    private Thread m_kickStartMonitor;
    private volatile bool m_stopMonitor;
    private volatile bool m_stopLoading;
    /// <summary>
    /// Static, so every adapter adds to the same list until InitializeStaticObjects replaces it.
    /// </summary>
    private static List<string> m_usedCurrencyList = new List<string>();
    /// <summary>
    /// Static account-to-amount totals shared by all adapters and updated under m_syncLock; cleared
    /// only by ResetAccountAmountHash.
    /// </summary>
    private static Dictionary<int , double> m_accountAmountHash = new Dictionary<int , double>();
    /// <summary>
    /// Starts at 1 January 1900 so that any real transaction date is later than it.
    /// </summary>
    protected static DateTime m_latestTransactionDate = new DateTime(1900, 1, 1);
    private static object m_syncLock = new object();
    #endregion

    #region Events
    
    /// <summary>
    /// The event that is fired when the caching of records is in progress
    /// </summary>
    public event CachingProgressHandler CachingProgress;

    /// <summary>
    /// The event that is fired when the caching of records spanning several tables is in progress
    /// </summary>
    public event CachingProgressHandler CachingProgressWrapper;
    
    #endregion

    #region Properties

    /// <summary>
    /// Gets the usedCurrency list 
    /// </summary>
    public static List<string> UsedCurrencyList
    {
      get { return m_usedCurrencyList; }
    }
    /// <summary>
    /// Gets the account amount hash, specifically for calculation of Enhanced IIF transaction balances
    /// </summary>
    public static Dictionary<int, double> AccountAmountHash
    {
        get { return m_accountAmountHash; }
    }
    
    /// <summary>
    /// A friendly name for use on the user interface
    /// </summary>
    public virtual string FriendlyName
    {
      get { return string.Empty; }
    }

    /// <summary>
    /// The underlying container DataSet adapter
    /// </summary>
    public virtual DataSet DataSet
    {
      get 
      {
        // Returns null rather than a partly filled DataSet while worker threads are still adding
        // rows.
        if (m_isRecordLoadInProgress)
        {
          return null;
        }
        
        return m_containerDataSet; 
      }
    }

    /// <summary>
    /// Indicates if records are still being loaded asynchronously
    /// </summary>
    public virtual bool IsRecordLoadInProgress
    {
      get { return m_isRecordLoadInProgress; }
    }

    /// <summary>
    /// List of columns to be included when loading records
    /// </summary>
    public Enum[] RequiredColumns
    {
      get { return m_requiredColumns; }
      set { m_requiredColumns = value; }
    }

    /// <summary>
    /// The connection against which to load records
    /// </summary>
    public QuickBooksConnection QuickBooksConnection
    {
      get { return m_qbConnection; }
      set { m_qbConnection = value; }
    }

    /// <summary>
    /// Flag indicating if records should be locally cached upon load
    /// </summary>
    public virtual bool MustCacheRecords
    {
      get { return m_mustCacheRecords; }
      set 
      {
        m_mustCacheRecords = value;
        // Changing the caching policy forces the next retrieval to reload instead of returning the
        // cached DataSet.
        IsCaching = false; // Reset caching 
      }
    }

    /// <summary>
    /// Falg indicating if records had been cached locally or not
    /// </summary>
    public virtual bool IsCaching
    {
      get { return m_isCaching; }
      protected set { m_isCaching = value; }
    }

    /// <summary>
    /// Gets the date of the last transaction that the adapter encountered
    /// </summary>
    public static DateTime LatestTransactionDate
    {
      get { return m_latestTransactionDate; }
    }
    
    #endregion

    #region Interface

    /// <summary>
    /// Hook for a concrete adapter to return a QBEntityIdentifier
    /// which it would use to store a collection of records for that entity 
    /// </summary>
    /// <returns></returns>
    abstract protected RepresentativeQBTables[] GetEntityIdentifiers();

    #endregion

    #region Methods

    /// <summary>
    /// Re-initializes the static objects shared by all adapters
    /// </summary>
    public static void InitializeStaticObjects()
    {
        m_usedCurrencyList = new List<string>();
        m_latestTransactionDate = new DateTime(1900,1,1);
        // Replacing the lock object while a worker is inside lock(m_syncLock) lets two threads
        // hold different locks at once, so call this only when no load is running.
        m_syncLock = new object();
    }

    /// <summary>
    /// Clean up amount hash for next conversion
    /// </summary>
    public static void ResetAccountAmountHash()
    {
        // Assigns a new dictionary instead of clearing, so callers holding the old reference from
        // AccountAmountHash keep the previous totals.
        m_accountAmountHash = new Dictionary<int, double>();
    }
    /// <summary>
    /// Returns a mapping between a framework column (or) a set of framework columns to the
    /// corresponding QuickBooks columns
    /// </summary>
    /// <param name="columns"></param>
    protected virtual void GetFieldMapping(KeyValuePair<string, int> columns)
    {
    }

    /// <summary>
    /// Remove a field from subsequent retrievals
    /// </summary>
    /// <param name="column"></param>
    public virtual void RemoveColumn(Enum column)
    {
    }

    /// <summary>
    /// Include a field in subsequent retrievals
    /// </summary>
    /// <param name="column"></param>
    public virtual void AddColumn(Enum column)
    {
    }

    /// <summary>
    /// Resets the column retrieval mechanism so that either all
    /// columns are retrieved or only the required columns are
    /// </summary>
    /// <param name="reset"></param>
    public virtual void ResetIncludedColumns(bool reset)
    {
    }

    /// <summary>
    /// Create an array of columns
    /// </summary>
    /// <param name="columns"></param>
    public virtual void AddColumnSet(Enum[] columns)
    {
    }

    /// <summary>
    /// Returns the name of the internal schema file associated with this adapter
    /// </summary>
    /// <returns></returns>
    protected virtual string GetSchemaResourceFileName()
    {
      return string.Empty;
    }

    /// <summary>
    /// Creates or returns a previously created container DataSet
    /// </summary>
    /// <returns></returns>
    protected virtual DataSet GetContainerDataSet()
    {
      if (m_containerDataSet == null)
      {
        m_containerDataSet = new DataSet();
      }

      return m_containerDataSet;
    }

    /// <summary>
    /// Retrieves records from the underlying reader and populates the container dataset
    /// </summary>
    /// <returns></returns>
    public virtual DataSet RetrieveRecords()
    {
      return RetrieveRecords(false);   
    }

    /// <summary>
    /// Hook for class to provide specific handling for an array column
    /// </summary>
    /// <param name="row">the row to which the value should be set</param>
    /// <param name="column">the column within the row that should be set</param>
    /// <param name="record">the original QB record on which this column is modeled</param>
    protected virtual void HandleArrayColumn(DataRow row, DataColumn column, string record) 
    {
    }

    /// <summary>
    ///  Local hook for derived classed to provide special handling for Currency  information while loading. 
    /// </summary>
    /// <param name="columnName">the column whose value is being loaded</param>
    /// <param name="columnValue">the value being loaded</param>
    protected virtual void SetUsedCurrency(string columnName, string columnValue)
    {
    }

    /// <summary>
    ///  Local hook for base classed to provide special handling for date information while loading. 
    /// </summary>
    /// <param name="table">the table to which the value should be set</param>
    /// <param name="row">the row to which the value should be set</param>
    /// <param name="columnName">the column within the row that should be set</param>
    protected virtual void GetLastestTransactionDate(DataTable table,DataRow row,string columnName)
    {
    }

    /// <summary>
    /// Retrieves records from the underlying reader and populates the container dataset.
    /// The loadDefaults flag provides a mechanism to inject default values to certain column types.
    /// This is particularly useful if data is to be retrieved an used in an asyncrhonous scenario.
    /// The default values will load the container dataset without having to retrieve data
    /// beforehand from QuickBooks 
    /// </summary>
    /// <returns></returns>
    public virtual DataSet RetrieveRecords(bool loadDefaults)
    {
      // Once the rows are cached, further calls return the same DataSet without reading again.
      if (IsCaching)
      {
        return m_containerDataSet;
      }
      DoCommonRetrievalTasks(loadDefaults);
      bool isCaching = this.QuickBooksConnection.Reader.IsStillCaching;
      // Only the first entity is checked; the remaining tables are assumed ready whenever this one
      // is.
      bool isDataAvailable = this.QuickBooksConnection.Reader.IsDataAvaliable(m_arrayQBEntityIdentifier[0]);

      // Data retrieval is still in progress so check again later
      if (isCaching && !isDataAvailable)
      {
        // Null means "not ready yet"; the caller is expected to call again later.
        return null;
      }

      // A read repeated while the reader was still caching starts again from empty tables.
      m_containerDataSet.Clear();
      // Record level manipulation
      int size = m_arrayQBEntityIdentifier.Length;
      int rows;
      for (int index = 0; index < size; ++index)
      {
        rows = this.QuickBooksConnection.Reader.GetRecordCount(m_arrayQBEntityIdentifier[index]);

        // Table order in the container must match the order of GetEntityIdentifiers, because table
        // index i receives the records of entity i.
        DataTable containerTable = m_containerDataSet.Tables[index];
        for (int row = 0; row < rows; ++row)
        {
          string record = string.Empty;
          this.QuickBooksConnection.Reader.FindRecordByPosition(m_arrayQBEntityIdentifier[index], row, ref record);

          DataRow loadRow = containerTable.NewRow();
          SetColumns(containerTable, loadRow, m_isTypedDataSet, record);

          containerTable.Rows.Add(loadRow);
        }
      }

      // Marks the data as cached only when the reader has finished, so a read taken while the
      // reader is still caching is repeated next time.
      if (!isCaching)
      {
        IsCaching = true;
      }

      return m_containerDataSet;
    }

    /// <summary>
    /// Fetches the entity identifiers and schema name, and builds the container DataSet once. A
    /// plain DataSet needs an embedded schema resource; a typed subclass brings its own columns.
    /// </summary>
    protected virtual void DoCommonRetrievalTasks(bool loadDefaults)
    {
      m_arrayQBEntityIdentifier = GetEntityIdentifiers();
      m_schemaResourceFile = GetSchemaResourceFileName();

      if (m_arrayQBEntityIdentifier.Length <= 0)
      {
        // At least one entity is required, because index 0 is read right after this call.
        throw new ArgumentException("QB Entity identifier must be supplied by the subclass... Override GetEntityIdentifiers()");
      }

      if (!MustCacheRecords || !IsCaching)
      {
        m_containerDataSet = GetContainerDataSet();

        if (loadDefaults)
        {
          LoadDefaults(m_containerDataSet);
        }

        // An exact type check, so any DataSet subclass counts as typed and its column captions are
        // used as reader field names.
        if (typeof(DataSet) == m_containerDataSet.GetType())
        {
          m_isTypedDataSet = false;

          if (string.IsNullOrEmpty(m_schemaResourceFile))
          {
            throw new InvalidOperationException("Subclasses either must supply a schema file (Or) a typed dataset");
          }
          else
          {
            // Schema load
            using (Stream schemaStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(m_schemaResourceFile))
            {
              // The resource name must match the embedded name exactly; if it does not, the stream
              // is null.
              m_containerDataSet.ReadXmlSchema(schemaStream);
            }
          }
        }
        else
        {
          m_isTypedDataSet = true;
        }
      }
    }
    
    #region Asynchronous Version
    /// <summary>
    /// Retrieves records asynchronously without loading default values
    /// </summary>
    public void RetrieveRecordsAsync()
    {
      RetrieveRecordsAsync(false);
    }

    /// <summary>
    /// Retrieves records from the underlying reader and populates the container
    /// dataset in a multi-threaded manner for optimal performance. The loadDefaults
    /// flag provides a mechanism to inject default values to certain column types.
    /// This is particularly useful if data is to be retrieved an used in an asyncrhonous 
    /// scenario. The default values will load the container dataset without having to
    /// retrieve data beforehand from QuickBooks 
    /// </summary>
    /// <returns></returns>
    public virtual void RetrieveRecordsAsync(bool loadDefaults)
    {
      if (m_stopLoading)
      {
        return;
      }

      if (m_isRecordLoadInProgress)
      {
        return;
      }
      
      if (m_isCaching)
      {
        // Data that is already cached is reported complete at once and not loaded again.
        m_cachingProgressArgs.Status = CachingStatus.Complete;
        m_cachingProgressArgs.StatusText = GetStatusText(m_cachingProgressArgs.Status);
        m_cachingProgressArgs.DataSet = m_containerDataSet;
        OnCachingProgress(this, m_cachingProgressArgs);
        return;
      }

      DoCommonRetrievalTasks(loadDefaults);
      bool isCaching = this.QuickBooksConnection.Reader.IsStillCaching;
      bool isDataAvailable = this.QuickBooksConnection.Reader.IsDataAvaliable(m_arrayQBEntityIdentifier[0]);

      // Data retrieval is still in progress so check again later
      if (isCaching && !isDataAvailable)
      {
        return;
      }

      m_isRecordLoadInProgress = true;
      // Record level manipulation
      int index, rows;
      for (index = 0; index < m_arrayQBEntityIdentifier.Length; ++index)
      {
        rows = this.QuickBooksConnection.Reader.GetRecordCount(m_arrayQBEntityIdentifier[index]);

        // The counters add to any earlier totals and are never reset here; progress is measured
        // against m_totalRecords.
        m_totalRecords += rows;
        m_pendingRecords += rows;
      }

      // With no rows the monitor is never started: the empty list is complete at once.
      if (m_totalRecords == 0)
      {
        m_cachingProgressArgs.Status = CachingStatus.Complete;
        m_cachingProgressArgs.PercentComplete = 100;
        m_cachingProgressArgs.DataSet = m_containerDataSet;
        m_cachingProgressArgs.StatusText = GetStatusText(CachingStatus.Complete);
        m_isRecordLoadInProgress = false;
        OnCachingProgress(this, m_cachingProgressArgs);
        IsCaching = true;
        return;
      }

      WaitCallback invokeLoader = new WaitCallback(LoadRecords);
      for (index = 0; index < m_arrayQBEntityIdentifier.Length && !m_stopLoading; ++index)
      {
        int rowCount = this.QuickBooksConnection.Reader.GetRecordCount(m_arrayQBEntityIdentifier[index]);

        DataTable containerTable = m_containerDataSet.Tables[index];

        // Kick start the monitor thread....which does nothing except spew out events...not to eat away precious threads..
        if (m_kickStartMonitor == null || !m_kickStartMonitor.IsAlive)
        {
          m_kickStartMonitor = new Thread(KickStartMonitor);
          m_kickStartMonitor.Start();
        }

        for (int row = 0; row < rowCount && !m_stopLoading; ++row)
        {
          string record = string.Empty;
          this.QuickBooksConnection.Reader.FindRecordByPosition(m_arrayQBEntityIdentifier[index], row, ref record);

          ThreadStateInfo stateInfo = new ThreadStateInfo();
          stateInfo.Table = containerTable;
          stateInfo.Record = record;
          stateInfo.IsTyped = m_isTypedDataSet;

          // Each row is handled by its own pool work item, so rows can be added to the table in
          // any order.
          ThreadPool.QueueUserWorkItem(invokeLoader, stateInfo);
        }
      }
    }

    /// <summary>
    /// This method does nothing except report the status of the caching from time to time.
    /// This is done to avoid further eating up of the work threads by having an explicit thread
    /// for this function.
    /// </summary>
    protected virtual void KickStartMonitor()
    {
      // A container with more than one table reports through CachingProgressWrapper with fixed
      // transaction text; a single table uses CachingProgress.
      if (m_containerDataSet.Tables.Count > 1)
      {
        m_cachingProgressArgs.StatusText = "Loading Transaction data";
        m_cachingProgressArgs.Status = CachingStatus.Started;
        m_cachingProgressArgs.PercentComplete = 0;
        OnCachingProgressWrapper(this, m_cachingProgressArgs);
      }
      else
      {
        m_cachingProgressArgs.Status = CachingStatus.Started;
        m_cachingProgressArgs.StatusText = GetStatusText(m_cachingProgressArgs.Status);
        m_cachingProgressArgs.PercentComplete = 0;
        OnCachingProgress(this, m_cachingProgressArgs);
      }

      do
      {
        if (!m_stopMonitor)
        {
          m_cachingProgressArgs.Status = CachingStatus.InProgess;
          m_cachingProgressArgs.StatusText = GetStatusText(m_cachingProgressArgs.Status);
          // Worked example: 1000 total and 250 pending gives (750*100)/1000 = 75. Integer division
          // means it reaches 100 only when no rows are pending.
          m_cachingProgressArgs.PercentComplete = ((m_totalRecords - m_pendingRecords) * 100) / m_totalRecords;
          OnCachingProgress(this, m_cachingProgressArgs);
          Thread.Sleep(PROGRESS_MONITOR_INVERVAL);
        }
      }
      while (m_cachingProgressArgs.PercentComplete < 100 && !m_stopMonitor);

      // No point in reporting 100 percent if it has been aborted due to errors...just return...
      if (m_stopMonitor)
      {
        return;
      }
      // If really, complete then it is going to just same thing once again...But
      // this way we eliminate the synchrnoization overheard
      if (m_cachingProgressArgs.PercentComplete == 100)
      {
        if (m_containerDataSet.Tables.Count > 1)
        {
          m_cachingProgressArgs.Status = CachingStatus.Complete;
          m_cachingProgressArgs.StatusText = "Loading Transactions Complete";
          // The in-progress flag is cleared before IsCaching is set, so for a short time DataSet
          // returns rows while IsCaching is still false.
          m_isRecordLoadInProgress = false;
          m_cachingProgressArgs.DataSet = m_containerDataSet;
          OnCachingProgressWrapper(this, m_cachingProgressArgs);
          IsCaching = true;
        }
        else
        {
          m_cachingProgressArgs.Status = CachingStatus.Complete;
          m_cachingProgressArgs.StatusText = GetStatusText(m_cachingProgressArgs.Status);
          m_isRecordLoadInProgress = false;
          m_cachingProgressArgs.DataSet = m_containerDataSet;
          OnCachingProgress(this, m_cachingProgressArgs);
          IsCaching = true;
        }
      }
    }

    /// <summary>
    /// The method that performs the actual asynchronous loading
    /// of the records from the underlying reader...
    /// </summary>
    /// <param name="state"></param>
    private void LoadRecords(object state)
    {
      // Work items that were already queued when an error stopped loading exit here without adding
      // their row.
      if (m_stopLoading)
      {
        return;
      }

      ThreadStateInfo stateInfo = (ThreadStateInfo) state;      
      LoadRecordsConcurrently(stateInfo.Table, stateInfo.Record, stateInfo.IsTyped);
    }

    /// <summary>
    /// The function hook that sets the appropriate columns for each
    /// record
    /// </summary>
    /// <param name="table">The datatable</param>
    /// <param name="row">the datarow within the table</param>
    /// <param name="isTyped">flag indicating if the column names are to be obtained from the datatype's caption or column name</param>
    /// <param name="record">The underlying record</param>
    protected virtual void SetColumns(DataTable table, DataRow row, bool isTyped, string record)
    {
      string drivingName = string.Empty;
      string columnValue = string.Empty;
      string column = string.Empty;
      double amount=0;
      int account=0;
      // account and amount carry over between columns of the same row, so a total is added only
      // once both an Account and an Amount column have produced a nonzero value.
      foreach (DataColumn dataColumn in table.Columns)
      {
        if (dataColumn.DataType.IsArray)
        {
          HandleArrayColumn(row, dataColumn, record);
        }
        else
        {
          column = dataColumn.ColumnName;

          if (isTyped)
          {
            drivingName = dataColumn.Caption;
          }
          else
          {
            drivingName = dataColumn.ColumnName;
          }

          columnValue = this.QuickBooksConnection.Reader.GetColumnValue(record, drivingName);

          if (columnValue == null)
          {
            // A null reader value means the field is absent, so the column default is used;
            // LoadDefaults may have set that default.
            row[column] = dataColumn.DefaultValue;
          }
          else
          {
            try
            {
              row[column] = columnValue;
              SetUsedCurrency(dataColumn.ColumnName, columnValue);
              GetLastestTransactionDate(table, row, column);
              if (table is Schema.TransactionDataSet.TranLinesDataTable)
              {
                // Only a uint Account value and a decimal Amount value are used, and the column
                // names are compared without regard to case.
                if (row[column] is uint&&String.Compare(column, "Account", true)==0)
                    account = Convert.ToInt32(row[column]);
                else if (row[column] is decimal && String.Compare(column, "Amount", true) == 0)
                    amount = Convert.ToDouble(row[column]);
                if (account != 0 && amount != 0)
                {
                    lock(m_syncLock)
                    {
                        if (m_accountAmountHash.ContainsKey(account))
                        {
                            m_accountAmountHash[account] += amount;
                        }
                        else
                            m_accountAmountHash.Add(account, amount);
                    }
                    account = 0;
                    amount = 0.0;
                }
                
              }

            }
            catch (Exception e)
            {
              // On any failure in a column, all loading stops and this thread waits for the
              // monitor to finish before the abort event is raised.
              m_stopMonitor = true;
              m_stopLoading = true;
              if (m_kickStartMonitor != null)
              {
                m_kickStartMonitor.Join();
              }
              m_cachingProgressArgs.Status = CachingStatus.Aborted;
              // The status text is set to the value that failed, not to a status message.
              m_cachingProgressArgs.StatusText = columnValue;
              // If the assignment itself threw, row[column] still holds the old value, so this
              // test reflects the column's earlier contents.
              if (row[column] is DateTime)
              {
                m_cachingProgressArgs.Exception = new InvalidDateFormatException(e.Message, columnValue);
              }
              else
              {
                m_cachingProgressArgs.Exception = new QBLoadingErrorException(e.Message);
              }
              OnCachingProgress(this, m_cachingProgressArgs);
              return;
            }
          }
        }
      }
    }

    /// <summary>
    /// Loading the actual record 
    /// </summary>
    /// <param name="table">The table into which the row will be inserted</param>
    /// <param name="record">The actual QB record as an XML</param>
    /// <param name="isTyped">flag indicating if the column names are to be obtained from the datatype's caption or column name</param>
    protected virtual void LoadRecordsConcurrently(DataTable table, string record, bool isTyped)
    {
      DataRow loadRow = null;
      // NewRow, the row's values (kept in the table's column storage) and Rows.Add all touch the
      // table's shared state, so the whole row is built under the per-table lock.
      lock (table)
      {
        loadRow = table.NewRow();
        SetColumns(table, loadRow, isTyped, record);
        table.Rows.Add(loadRow);
        // This decrement drives the monitor's percentage; rows that fail in SetColumns are still
        // added and still counted here. The lock is per table, so the decrement is atomic on its own.
        Interlocked.Decrement(ref m_pendingRecords);
      }
    }

    /// <summary>
    /// Gets or creates a caching progress status message from
    /// the passed in values
    /// </summary>
    /// <param name="status"></param>
    /// <returns></returns>
    protected virtual string GetStatusText(CachingStatus status)
    {
      string text = string.Empty;
      switch (status)
      {
        case CachingStatus.Complete:
          text = String.Format("Loading {0} complete", FriendlyName);
          break;
        case CachingStatus.InProgess:
          text = String.Format("Loading {0} data", FriendlyName);
          break;
        case CachingStatus.Started:
          text = String.Format("Loading {0} data", FriendlyName);
          break;
        case CachingStatus.Error:
          text = String.Format("{0} caching aborted due to exceptions in the process...", FriendlyName);
          break;
        case CachingStatus.Aborted:
          text = String.Format("{0} caching aborted...", FriendlyName);
          break;
        case CachingStatus.Cancelled:
          text = String.Format("{0} caching cancelled by user!", FriendlyName);
          break;
        default:
          break;
      }

      return text;
    }

    /// <summary>
    /// Hook for events ... (wrapper)
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected virtual void OnCachingProgressWrapper(object sender, DataCachingProgressEventArgs e)
    {
      // The delegate is copied to a local first, so a handler that unsubscribes at the same moment
      // cannot cause a null call.
      CachingProgressHandler handler = CachingProgressWrapper;
      if (handler != null)
      {
        handler(sender, e);
      }
    }
    /// <summary>
    /// Hook for events ...
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected virtual void OnCachingProgress(object sender, DataCachingProgressEventArgs e)
    {
      CachingProgressHandler handler = CachingProgress;
      if (handler != null)
      {
        handler(sender, e);
      }
    }
    #endregion

    #region Protected Methods

    /// <summary>
    /// Method that is responsible for loading the defaults in certain column types
    /// </summary>
    /// <param name="containerDataSet"></param>
    protected virtual void LoadDefaults(DataSet containerDataSet)
    {
      foreach (DataTable table in containerDataSet.Tables)
      {
        foreach (DataColumn column in table.Columns)
        {
          // The match uses the type's full name. Booleans and string arrays keep their existing
          // defaults; any other type not listed gets 0.
          switch (column.DataType.ToString())
          {
            case("System.Boolean"):
              break;
            case("System.String[]"):
              break;
            case("System.String"):
              column.DefaultValue = string.Empty;
              break;
            case("System.DateTime"):
              column.DefaultValue = DateTime.MinValue;
              break;
            default:
              column.DefaultValue = 0;
              break;
          }
        }
      }
    }

    #endregion

    #endregion

    #region Nested Types

    /// <summary>
    /// Bundles the arguments for one thread-pool work item: the target table, the raw record, and
    /// the typed flag.
    /// </summary>
    protected struct ThreadStateInfo
    {
      private DataTable table;
      private string record;
      private bool isTyped;

      public DataTable Table
      {
        get { return table; }
        set { table = value; }
      }
      
      public string Record
      {
        get { return record; }
        set { record = value; }
      }
      
      public bool IsTyped
      {
        get { return isTyped; }
        set { isTyped = value; }
      }
    }

    #endregion
  }
}
