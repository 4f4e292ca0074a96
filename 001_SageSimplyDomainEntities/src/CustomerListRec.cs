/*
 * Holds a customer's list-view record, with every stored property reading and writing straight
 * through to a CustomerListRecDHO kept as the transient data object. The Money properties pair a
 * stored amount with the record's single currency id, so assigning one also changes CurrncyId for
 * the others. ZeroLstRecord and SetFromLedgRec reset or refill the record, and Internal exposes
 * the internal-customer flag to ILedgerWithInternalFlag.
 */
using Sage.Simply.Common;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  public class CustomerListRec : APARListRec, ILedgerWithInternalFlag
  {

    #region Constructors
    public CustomerListRec()
    {
      // Installs a fresh data object so every accessor has a CustomerListRecDHO to reach through
      // MyTransientDHO.
      TransientDHO = new CustomerListRecDHO();
    }

    public CustomerListRec(CustomerListRecDHO dho) : base(dho)
    { }

    #endregion

    #region Properties

    public override int ID
    {
      get { return MyTransientDHO.lId; }
      set { MyTransientDHO.lId = value; }
    }

    public override string Name
    {
      get { return MyTransientDHO.sName; }
      set { MyTransientDHO.sName = value; }
    }

    public override string Phone
    {
      get { return MyTransientDHO.Phone; }
      set { MyTransientDHO.Phone = value; }
    }

    public override bool Inactive
    {
      get { return MyTransientDHO.bInactive; }
      set { MyTransientDHO.bInactive = value; }
    }

    public override double AmtYtd
    {
      get { return MyTransientDHO.dAmtYtd; }
      set { MyTransientDHO.dAmtYtd = value; }
    }

    public override double AmtYtdHm
    {
      get { return MyTransientDHO.dAmtYtdHm; }
      set { MyTransientDHO.dAmtYtdHm = value; }
    }
    
    public override int CurrncyId
    {
      get { return MyTransientDHO.lCurrncyId; }
      set { MyTransientDHO.lCurrncyId = value; }
    }

    public bool Statement
    {
      get { return MyTransientDHO.bStatement; }
      set { MyTransientDHO.bStatement = value; }
    }

    public bool IntCust
    {
      get { return MyTransientDHO.bIntCust; }
      set { MyTransientDHO.bIntCust = value; }
    }

    public double CrLimit
    {
      get { return MyTransientDHO.dCrLimit; }
      set { MyTransientDHO.dCrLimit = value; }
    }

    public double CrLimitHm
    {
      get { return MyTransientDHO.dCrLimitHm; }
      set { MyTransientDHO.dCrLimitHm = value; }
    }

    public override double BalanceOwing
    {
      get { return MyTransientDHO.BalanceOwing; }
      set { MyTransientDHO.BalanceOwing = value; }
    }

    public override int DfltDptId
    {
      get { return MyTransientDHO.lDfltDptId; }
      set { MyTransientDHO.lDfltDptId = value; }
    }
    
    /// <summary>
    /// The getter builds a new Money on each read from BalanceOwing and CurrncyId. The setter
    /// writes both, so assigning 50.0 in currency 2 also switches CurrncyId to 2, which BalanceAsAt
    /// then reports as well.
    /// </summary>
    public override Money Balance
    {
      get { return new Money(BalanceOwing, CurrncyId); }
      set { BalanceOwing = value.Amount; CurrncyId = value.Currency.ID; }
    }

    public override double BalanceOwingAsAt
    {
      get { return MyTransientDHO.BalanceOwingAsAt; }
      set { MyTransientDHO.BalanceOwingAsAt = value; }
    }

    public override Money BalanceAsAt
    {
      get { return new Money(BalanceOwingAsAt, CurrncyId); }
      set { BalanceOwingAsAt = value.Amount; CurrncyId = value.Currency.ID; }
    }

    public override double AmtAsAt
    {
      get { return MyTransientDHO.AmtAsAt; }
      set { MyTransientDHO.AmtAsAt = value; }
    }

    public override double AmtAsAtHm
    {
      get { return MyTransientDHO.AmtAsAtHm; }
      set { MyTransientDHO.AmtAsAtHm = value; }
    }

    /// <summary>
    /// Uses an as cast on the base TransientDHO, so it yields null if the base holds some other
    /// type; every property above reads through it.
    /// </summary>
    public CustomerListRecDHO MyTransientDHO
    {
      get { return TransientDHO as CustomerListRecDHO; }
    }
   #endregion

    protected override string OneTimeRecNameStringID
    {
      get { return "ONETIMECNAME"; }
    }

    /// <summary>
    /// Swaps in a new data object first, discarding every stored field, then lets the base class
    /// run its own reset.
    /// </summary>
    public override void ZeroLstRecord()
    {
      TransientDHO = new CustomerListRecDHO();
      base.ZeroLstRecord();
    }

    /// <summary>
    /// ledgerRec must be a Customer, because the as cast gives null otherwise. Only ID, Inactive
    /// and Name are copied. The as-at balance is zeroed in the home currency, and through
    /// BalanceAsAt's setter this also sets CurrncyId to the home currency's id.
    /// </summary>
    public override void SetFromLedgRec(object ledgerRec)
    {
      Customer pCustomer = ledgerRec as Customer;

      ID = pCustomer.ID;
      Inactive = pCustomer.Inactive;
      Name = pCustomer.Name;
      BalanceAsAt = new Money(0.0, Currencies.Instance.GetHomeCurrency());
    }

    #region ILedgerWithInternalFlag Members

    /// <summary>
    /// Maps the interface's internal flag onto IntCust, so both names share one stored value.
    /// </summary>
    public bool Internal
    {
      get
      {
        return IntCust;
      }
      set
      {
        IntCust = value;
      }
    }

    #endregion
  }
}
