/*
 * Matches each ledger kind (account, vendor, customer, employee, inventory, project) to a factory
 * that hands out its list record manager, its ledger observer, a new list record and a new ledger
 * record. Six shared factory objects are built once in static fields, and each Create...Factory
 * method returns one of those same objects instead of a new one. Callers choose a factory and then
 * use only the abstract members, so code that handles any ledger kind never names the concrete
 * types.
 */
namespace Sage.Simply.Domain.Entities
{
  public abstract class LedgerFactory
  {
    #region Factory Methods
    /// <summary>
    /// These are built when the class is first used; each matching Create method then hands back
    /// this same object.
    /// </summary>
    static private LedgerFactory m_account = new AccountFactory();
    static private LedgerFactory m_vendor = new VendorFactory();
    static private LedgerFactory m_customer = new CustomerFactory();
    static private LedgerFactory m_employee = new EmployeeFactory();
    static private LedgerFactory m_invent = new InventFactory();
    static private LedgerFactory m_project = new ProjectFactory();

    

    /// <summary>
    /// In every factory here these two return the shared Instance singletons, while the two Create
    /// methods return new objects on each call.
    /// </summary>
    public abstract ListRecMgr ListRecManager { get; }
    public abstract LedgerObserver LedgerObserver { get; }
    public abstract ListRec CreateListRec();
    public abstract Ledger CreateLedgerRecord();

    public static LedgerFactory CreateAccountFactory()
    {
      return m_account;
    }

    public static LedgerFactory CreateVendorFactory()
    {
      return m_vendor;

    }

    public static LedgerFactory CreateCustomerFactory()
    {
      return m_customer;
    }

    public static LedgerFactory CreateEmployeeFactory()
    {
      return m_employee;
    }

    public static LedgerFactory CreateInventFactory()
    {
      return m_invent;
    }

    public static LedgerFactory CreateProjectFactory()
    {
      return m_project;
    }
    #endregion

    #region Classes
    /// <summary>
    /// The nested factories are protected, so only LedgerFactory and types derived from it can name
    /// them; other code reaches them through the static Create methods.
    /// </summary>
    protected class AccountFactory : LedgerFactory
    {
      public override ListRecMgr ListRecManager
      {
        get { return AccountListRecMgr.Instance; }
      }

      public override LedgerObserver LedgerObserver
      {
        get { return AccountLedgerObserver.Instance; }
      }

      public override ListRec CreateListRec()
      {
        // Account list records come from VersionFactoryDomainData, while every other kind here
        // calls a constructor directly.
        return VersionFactoryDomainData.Instance.CreateAccountListRec(); 
      }

      public override Ledger CreateLedgerRecord()
      {
        return new Account();
      }
    }

    protected class VendorFactory : LedgerFactory
    {
      public override ListRecMgr ListRecManager
      {
        get { return VendorListRecMgr.Instance; }
      }

      public override LedgerObserver LedgerObserver
      {
        get { return VendorLedgerObserver.Instance; }
      }

      public override ListRec CreateListRec()
      {
        return new VendorListRec();
      }

      public override Ledger CreateLedgerRecord()
      {
        return new Vendor();
      }
    }

    protected class CustomerFactory : LedgerFactory
    {
      public override ListRecMgr ListRecManager
      {
        get { return CustomerListRecMgr.Instance; }
      }

      public override LedgerObserver LedgerObserver
      {
        get { return CustomerLedgerObserver.Instance; }
      }

      public override ListRec CreateListRec()
      {
        return new CustomerListRec();
      }

      public override Ledger CreateLedgerRecord()
      {
        return new Customer();
      }
    }

    protected class EmployeeFactory : LedgerFactory
    {
      public override ListRecMgr ListRecManager
      {
        get { return EmployeeListRecMgr.Instance; }
      }

      public override LedgerObserver LedgerObserver
      {
        get { return EmployeeLedgerObserver.Instance; }
      }

      public override ListRec CreateListRec()
      {
        // This is the same list record type that EmployeeListRecMgr.CreateListRecInstance returns.
        return new EmployeeListRecCdn();
      }

      public override Ledger CreateLedgerRecord()
      {
        // Uses the parameterless constructor, while EmployeeListRecMgr.CreateLedgerInstance passes
        // an ID.
        return new Employee();
      }
    }

    protected class InventFactory : LedgerFactory
    {
      public override ListRecMgr ListRecManager
      {
        get { return InventListRecMgr.Instance; }
      }

      public override LedgerObserver LedgerObserver
      {
        get { return InventoryLedgerObserver.Instance; }
      }

      public override ListRec CreateListRec()
      {
        return new InventListRec();
      }

      public override Ledger CreateLedgerRecord()
      {
        return new Invent();
      }
    }

    protected class ProjectFactory : LedgerFactory
    {
      public override ListRecMgr ListRecManager
      {
        get { return ProjectListRecMgr.Instance; }
      }

      public override LedgerObserver LedgerObserver
      {
        get { return ProjectLedgerObserver.Instance; }
      }

      public override ListRec CreateListRec()
      {
        return new ProjectListRec();
      }

      public override Ledger CreateLedgerRecord()
      {
        return new Project();
      }
    }
    #endregion
  }
}
