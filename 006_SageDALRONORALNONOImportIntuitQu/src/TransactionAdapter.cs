using System;
using System.Data;
using System.IO;

using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// The TransactionAdapter class is the main class that retrieves and caches the 
    /// all transactional entities from a connected Intuit QuickBooks data file
    /// </summary>
    public class TransactionAdapter : QuickBooksEntityAdapter
    {
        /// <summary>
        /// Whether the transactions are cached.
        /// </summary>
        private static bool s_isCachingTransactions;

        /// <summary>
        /// The s_transaction data set
        /// </summary>
        public static TransactionDataSet s_transDataSet;

        /// <summary>
        /// Guards the latest transaction date.
        /// </summary>
        private static object m_syncLock = new object();

        /// <summary>
        /// The container DataSet - will be cached after initial load
        /// for all QB transactional entities.
        /// </summary>
        private DataSet m_cachedFilterDataSet = null;

        private DataSet m_filterDataSet = null;

        private string m_filterCriteria = null;

        private bool m_recordLoadInProgress = false;

        private bool m_mustCacheTransactions = true;

        private bool m_isCachingFilteredTransactions = false;
             
       
        /// <summary>
        /// Resets the static values.
        /// </summary>
        public static void ResetStaticValues()
        {
            // Clearing the shared set first drops its rows for any holder of the old reference,
            // not just for this class.
            if(s_transDataSet != null)
            {
                s_transDataSet.Clear();
                s_transDataSet = null;
            }
            IsCachingTransactions = false;
            // A new lock object lets a later date update run without waiting on a lock still held
            // on the old one.
            m_syncLock = new object();
        }
        /// <summary>
        /// Gets a value indicating whether this instance is caching transactions.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is caching transactions; otherwise, <c>false</c>.
        /// </value>
        public static bool IsCachingTransactions
        {
            get
            {
                return s_isCachingTransactions;
            }
            protected set
            {
                s_isCachingTransactions = value;
            }
        }
        /// <summary>
        /// Gets the cached items.
        /// </summary>
        /// <value></value>
        public override DataSet DataSet
        {
            get
            {
                // While a load is in progress this returns null rather than a partly built
                // filtered set.
                if (IsRecordLoadInProgress == true)
                    return null;

                return m_cachedFilterDataSet;
            }
        }


        /// <summary>
        /// Gets a value indicating whether the adapter is
        ///  loading records asynchronously
        ///  or locating records in the cache.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is record load in progress until all records are found; otherwise, <c>false</c>.
        /// </value>
        public override bool IsRecordLoadInProgress
        {
            get
            {
                // The base class flag wins; this class's own flag is only consulted when the base
                // reports no load.
                bool retVal = base.IsRecordLoadInProgress;
                if (retVal == false)
                {
                    retVal = m_recordLoadInProgress;
                }
                return retVal;
            }

        }

        /// <summary>
        /// Gets or sets the filter data set.
        /// </summary>
        /// <value>The filter data set.</value>
        protected DataSet FilterDataSet
        {
            get { return m_filterDataSet; }
            set { m_filterDataSet = value; }
        }


        /// <summary>
        /// Gets or sets the filter criteria.
        /// </summary>
        /// <value>The filter criteria.</value>
        protected string FilterCriteria
        {
            get { return m_filterCriteria; }
            set { m_filterCriteria = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [must cache transactions].
        /// When set, this causes the cache to be cleared and reloaded again.
        /// </summary>
        /// <value><c>true</c> if [must cache transactions]; otherwise, <c>false</c>.</value>
        public bool MustCacheTransactions
        {
            get 
            { 
                return m_mustCacheTransactions; 
            }
            set 
            {
                m_mustCacheTransactions = value;
                //force a reload of the cached transactions
                s_isCachingTransactions = false;
                m_isCachingFilteredTransactions = false;
            }
        }
        /// <summary>
        /// Gets a value indicating whether [pay checks present].
        /// </summary>
        /// <value><c>true</c> if [pay checks present]; otherwise, <c>false</c>.</value>
        public static bool IsPayChecksPresent
        {
            get
            {
                // Returns false before anything is cached, which also keeps the Select below from
                // running on a null set.
                if (IsCachingTransactions == false)
                    return false;

                DataRow[] tranDocRows = s_transDataSet.Tables["TranDocs"].Select("TransactionType = 'Paycheck'");
                return tranDocRows.Length > 0;
            }
        }

      
       /// <summary>
       /// Used to synchronously retrieve records and caches the
       /// entire set of transactions
       /// May request and store this data multiple times 
       /// over the course of a migration.  Unfortunately the CAPI
       /// calls are slow so the cache is preferred.
       /// 
       /// Each call will filter the cached data set based
       /// the FilterDataSet criteria (if any have been applied).
       /// </summary>
       /// <param name="loadDefaults">if set to <c>true</c> [load defaults].</param>
       /// <returns></returns>
        public override DataSet RetrieveRecords(bool loadDefaults)
        {
            SetFilters();            
            // The cache is reused only when base caching is on, the shared set is marked cached
            // and this instance wants caching; otherwise the cached flags are reset here.
            if (IsCaching == false || IsCachingTransactions == false || MustCacheTransactions == false)
            {
                IsCachingTransactions = false;
                m_isCachingFilteredTransactions = false;
                // An existing shared set is reused rather than reread, so a reset leads to a fresh
                // read only once ResetStaticValues has nulled it.
                if (s_transDataSet == null)
                {
                    s_transDataSet = (TransactionDataSet)base.RetrieveRecords(loadDefaults);
                    IsCachingTransactions = true;
                }
                else
                {
                    IsCachingTransactions = true;
                }
            }
            return GetFilteredDataSet();
        }

        /// <summary>
        /// Called during the transaction cach'ng or when there are no records
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnCachingProgress(object sender, DataCachingProgressEventArgs e)
        {
            switch (e.Status)
            {
                case CachingStatus.Complete:
                    //copy returned data set to cache
                    if (s_transDataSet != null)
                    {
                        s_transDataSet = (TransactionDataSet)e.DataSet;
                        IsCachingTransactions = true;
                    }
                    // Marking the load as in progress makes DataSet return null until
                    // GetFilteredDataSet finishes and clears this flag.
                    m_recordLoadInProgress = true;
                    // Subscribers first see an in-progress step at zero percent while filtering
                    // runs, then a second Complete event carrying the filtered set.
                    e.Status = CachingStatus.InProgess;
                    e.StatusText = GetStatusText(CachingStatus.InProgess);
                    e.PercentComplete = 0;
                    base.OnCachingProgress(sender, e);

                    // Get the DataSet to be returned    
                    e.DataSet = GetFilteredDataSet();
                    // Return to subscriber with final result   
                    e.Status = CachingStatus.Complete;              
                    e.StatusText = GetStatusText(e.Status);
                    e.PercentComplete = 100;
                    base.OnCachingProgress(this, e);
                    break;
                case CachingStatus.Started:
                    e.StatusText = "Loading Transaction data";
                    base.OnCachingProgress(this, e);
                    break;
                case CachingStatus.Aborted:
                    base.OnCachingProgress(this, e);
                    break;
            }
        }


        #region Transaction Data Set Management

        /// <summary>
        /// Gets a value indicating whether this instance is caching the filtered transaction data set.
        /// Used to prevent recursion with the GetFilteredDataSet method since the DataSet is referenced 
        /// in two places.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is caching the filtered transaction data set; otherwise, <c>false</c>.
        /// </value>
        /// <returns></returns>
        public bool IsCachingFilteredTransactions
        {
            get
            {
                return m_isCachingFilteredTransactions;
            }
            set
            {
                m_isCachingFilteredTransactions = value;
            }
        }

        /// <summary>
        /// Returns a DataSet based on the original
        /// cached data set using the FilterDataSet
        /// and FilterCriteria if any have been set.
        /// </summary>
        /// <returns>Built filter DataSet</returns>
        protected virtual DataSet GetFilteredDataSet()
        {
            // Without a cached set there is nothing to filter, so the shared reference (possibly
            // null) is handed back.
            if (s_transDataSet == null || IsCachingTransactions == false)
            {
                return s_transDataSet;
            }

            // A null FilterCriteria with no FilterDataSet is not caught here; Select then receives
            // null.
            if (FilterCriteria == string.Empty && FilterDataSet == null)
            { 
                return s_transDataSet;
            }

            // Once filtered, the cached copy is returned through DataSet so rows are not imported
            // a second time.
            if (IsCachingFilteredTransactions == true)
            {
                return DataSet;
            }

            if (FilterDataSet == null)
            {
                // Copying the schema through XML gives the filter set the same tables in the same
                // order, which the table-by-index import below depends on.
                FilterDataSet = new DataSet();


                using (MemoryStream memStream = new MemoryStream())
                {
                    s_transDataSet.WriteXmlSchema(memStream);
                    memStream.Seek(0, SeekOrigin.Begin);
                    FilterDataSet.ReadXmlSchema(memStream);
                    memStream.Close();
                }
                
         
            }
            

            FilterDataSet.Clear();
            // Tables are matched by position, so FilterDataSet must list its tables in the same
            // order as the shared set.
            for (int tableIdx = 0; tableIdx < s_transDataSet.Tables.Count; tableIdx++)
            {
                DataTable table = s_transDataSet.Tables[tableIdx];

                // The same criteria applies to every table, so each table must have the columns it
                // names.
                DataRow[] origRows = table.Select(FilterCriteria);

                for (int rowIdx = 0; rowIdx < origRows.Length; rowIdx++)
                {
                    // Transfer to filtered data set
                    FilterDataSet.Tables[tableIdx].ImportRow(origRows[rowIdx]);
                }
            }
            // Setting MustCacheTransactions also clears both cached flags through its setter, so
            // the two flags are set again just after it.
            MustCacheTransactions = true;
            IsCachingTransactions = true;
            // Clearing this flag here makes DataSet return the cached filter set instead of null.
            m_recordLoadInProgress = false;

            IsCachingFilteredTransactions = true;
            // The filtered set is kept so later calls return it without filtering again.
            m_cachedFilterDataSet = m_filterDataSet;
            return FilterDataSet;
        }
        #endregion


        /// <summary>
        /// Gets the entity (unique) identifiers.
        /// </summary>
        /// <returns>An array of UniqueQBTables.
        /// This is needed to create a valid Framework
        /// data set without dupliating native Framework tables.
        /// NOTE:: these tables must be in the CAPI
        /// SchemaToRequest call or an error is triggered.</returns>
        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            // We need the following tables for transactional entities
            return new RepresentativeQBTables[] { RepresentativeQBTables.TransactionHeaders, RepresentativeQBTables.TransactionDetails,
                                                 RepresentativeQBTables.TransactionLinks
                                                }; 
        }

        /// <summary>
        /// Gets the container DataSet.
        /// </summary>
        /// <returns>The DataSet all QB entities</returns>
        protected override DataSet GetContainerDataSet()
        {
            // Created lazily so every adapter shares one static set, which is also what
            // RetrieveRecords caches.
            if (s_transDataSet == null)
            {
                s_transDataSet = new TransactionDataSet();
            }

            return s_transDataSet;
        }

        /// <summary>
        /// Retrieves the entities asynchronously.
        /// </summary>
        /// <param name="loadDefaults">if set to <c>true</c> [load defaults].</param>
        public override void RetrieveRecordsAsync(bool loadDefaults)
        {
            SetFilters();            
            // Any handler added by an earlier call is removed first, so OnCachingProgress runs
            // once per event.
            CachingProgressWrapper -= new CachingProgressHandler(OnCachingProgress);
            CachingProgressWrapper += new CachingProgressHandler(OnCachingProgress);
            // Unlike RetrieveRecords, a cache hit here needs only the shared set and the flags,
            // not IsCaching.
            if (s_transDataSet == null || IsCachingTransactions == false || MustCacheTransactions == false)
            {
                m_isCachingFilteredTransactions = false;
                base.RetrieveRecordsAsync(loadDefaults);
                // This is set right after the asynchronous load starts, before the data has
                // arrived.
                IsCachingTransactions = true;
            }
            else
            {
                DataCachingProgressEventArgs args = new DataCachingProgressEventArgs();
                // On a cache hit, Started and Complete are raised straight from the base handler,
                // bypassing the Started branch of OnCachingProgress.
                args.Status = CachingStatus.Started;
                args.StatusText = GetStatusText(CachingStatus.InProgess);
                args.PercentComplete = 0;
                base.OnCachingProgress(this, args);

                // Get the DataSet to be returned    
                args.DataSet = GetFilteredDataSet();

                // Return to subscriber with final result   
                args.Status = CachingStatus.Complete;
                args.StatusText = GetStatusText(args.Status);
                args.PercentComplete = 100;
                base.OnCachingProgress(this, args);
            }
        }
        /// <summary>
        /// Sets the filters.
        /// </summary>
        protected virtual void SetFilters()
        {           
        }

        /// <summary>
        /// Gets the lastest transaction date.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="row">The row.</param>
        /// <param name="columnName">The column name.</param>
        protected override void GetLastestTransactionDate(DataTable table, DataRow row, string columnName)
        {
            // Only Date values from the document header table are tracked; the column name is
            // matched ignoring case.
            if (table is TransactionDataSet.TranDocsDataTable && row[columnName] is DateTime && string.Compare(columnName,"Date", true)  == 0)
            {
                // make this thread safe in the event multi-threads are getting data at any time.
                lock (m_syncLock)
                {
                    if (DateTime.Compare((DateTime)row[columnName], m_latestTransactionDate) > 0)
                    {
                        m_latestTransactionDate = (DateTime)row[columnName];
                    }
                }
            }
        }
    }
}
