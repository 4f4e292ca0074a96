using System;
using System.Collections.Generic;
using System.Threading;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
  /// <summary>
  /// Entry point of the import: holds the connection to one data file and hands out one entity
  /// adapter per entity, all reading through that connection.
  /// </summary>
  public class QuickBooksAdapter
  {
    private readonly string m_dataFile;
    private QuickBooksConnection m_connection;
    private bool m_isSilentModeOn;
    private readonly Dictionary<QuickBooksEntities, QuickBooksEntityAdapter> m_adapters = new Dictionary<QuickBooksEntities, QuickBooksEntityAdapter>();
    private readonly object m_syncRoot = new object();

    /// <summary>
    /// A new data file: the caches the adapters share start empty
    /// </summary>
    public QuickBooksAdapter(string dataFile)
    {
      m_dataFile = dataFile;
      TransactionAdapter.ResetStaticValues();
      QuickBooksEntityAdapter.InitializeStaticObjects();
      QuickBooksEntityAdapter.ResetAccountAmountHash();
    }

    /// <summary>
    /// Set when the connection is made without the user at hand
    /// </summary>
    public bool IsSilentModeOn
    {
      get { return m_isSilentModeOn; }
      set { m_isSilentModeOn = value; }
    }

    /// <summary>
    /// The open connection, made on first use; throws the connection's error for a file that can't be read
    /// </summary>
    public QuickBooksConnection Connection
    {
      get
      {
        lock (m_syncRoot)
        {
          if (m_connection == null || !m_connection.IsOpen)
          {
            m_connection = new QuickBooksConnection(m_dataFile);
          }
          return m_connection;
        }
      }
    }

    /// <summary>
    /// Opens the connection on a worker thread and reports Started, then Complete or Error (with the
    /// exception) to the handler
    /// </summary>
    public void ConnectToCompanyAsync(CachingProgressHandler handler)
    {
      ThreadPool.QueueUserWorkItem(delegate
      {
        DataCachingProgressEventArgs args = new DataCachingProgressEventArgs();
        args.Status = CachingStatus.Started;
        handler(this, args);
        try
        {
          QuickBooksConnection connection = Connection;
          args.Status = CachingStatus.Complete;
          args.PercentComplete = 100;
        }
        catch (Exception e)
        {
          args.Status = CachingStatus.Error;
          args.Exception = e;
        }
        handler(this, args);
      });
    }

    /// <summary>
    /// The adapter of an entity, made once and bound to the connection
    /// </summary>
    public QuickBooksEntityAdapter GetEntityAdapter(QuickBooksEntities entity)
    {
      lock (m_syncRoot)
      {
        QuickBooksEntityAdapter adapter;
        if (!m_adapters.TryGetValue(entity, out adapter))
        {
          adapter = CreateEntityAdapter(entity);
          adapter.QuickBooksConnection = Connection;
          m_adapters.Add(entity, adapter);
        }
        return adapter;
      }
    }

    private static QuickBooksEntityAdapter CreateEntityAdapter(QuickBooksEntities entity)
    {
      switch (entity)
      {
        case QuickBooksEntities.Company: return new CompanyAdapter();
        case QuickBooksEntities.ChartOfAccount: return new ChartOfAccountAdapter();
        case QuickBooksEntities.Budget: return new BudgetAdapter();
        case QuickBooksEntities.CustomerJob: return new CustomerJobAdapter();
        case QuickBooksEntities.Vendor: return new VendorAdapter();
        case QuickBooksEntities.InventoryItem: return new InventoryItemAdapter();
        case QuickBooksEntities.Employee: return new EmployeeAdapter();
        case QuickBooksEntities.VendorType: return new VendorTypeAdapter();
        case QuickBooksEntities.PaymentTerms: return new PaymentTermsAdapter();
        case QuickBooksEntities.ShipVia: return new ShipViaAdapter();
        case QuickBooksEntities.PriceLevel: return new PriceLevelAdapter();
        case QuickBooksEntities.ToDoNote: return new ToDoNoteAdapter();
        case QuickBooksEntities.TaxCode: return new TaxCodeAdapter();
        case QuickBooksEntities.PayrollItem: return new PayrollItemAdapter();
        case QuickBooksEntities.PayrollYTD: return new PayrollYTDAdapter();
        case QuickBooksEntities.Journal: return new JournalAdapter();
        case QuickBooksEntities.ItemReceipts: return new ItemReceiptsAdapter();
        case QuickBooksEntities.OtherPayments: return new OtherPaymentsAdapter();
        case QuickBooksEntities.ReceiptsAgainstRevenues: return new ReceiptsAgainstRevenuesAdapter();
        case QuickBooksEntities.UnpaidAPInvoices: return new UnpaidAPInvoicesAdapter();
        case QuickBooksEntities.UnpaidARInvoices: return new UnpaidARInvoicesAdapter();
        default:
          // a list of the source the reader has no table of loads empty; a value outside the list is refused
          if (Enum.IsDefined(typeof(QuickBooksEntities), entity))
          {
            return new UnreadListAdapter(entity);
          }
          throw new QBAdapterNotSupportedException(entity.ToString());
      }
    }

    /// <summary>
    /// Closes the connection, if one is open
    /// </summary>
    public void CloseConnection()
    {
      lock (m_syncRoot)
      {
        if (m_connection != null)
        {
          m_connection.Close();
          m_connection = null;
        }
      }
    }
  }
}
