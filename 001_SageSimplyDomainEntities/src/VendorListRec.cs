/*
 * Holds a vendor's list-view record, passing each stored property straight through to a
 * VendorListRecDHO kept as the transient data object. The Money properties combine a stored amount
 * with CurrncyId and write both back on assignment. ZeroLstRecord swaps in a fresh data object
 * before the base reset, and SetFromLedgRec refills the identity fields from a Vendor.
 */
using Sage.Simply.Common;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  public class VendorListRec : APARListRec
  {
    #region Constructor
    public VendorListRec()
    {
      // Installs a fresh data object so every accessor has a VendorListRecDHO to reach through
      // MyTransientDHO.
      TransientDHO = new VendorListRecDHO();
    }

    public VendorListRec(VendorListRecDHO dho) : base(dho)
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

    public bool Misc1099
    {
      get { return MyTransientDHO.bMisc1099; }
      set { MyTransientDHO.bMisc1099 = value; }
    }

    public bool PayAuth
    {
      get { return MyTransientDHO.bPayAuth; }
      set { MyTransientDHO.bPayAuth = value; }
    }
    
    public override int CurrncyId
    {
      get { return MyTransientDHO.lCurrncyId; }
      set { MyTransientDHO.lCurrncyId = value; }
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

    /// <summary>
    /// Setting this also overwrites CurrncyId, which Balance shares; assigning 20.0 in currency 3
    /// makes Balance report BalanceOwing in currency 3 too.
    /// </summary>
    public override Money BalanceAsAt
    {
      get 
      {
        Money money = new Money(BalanceOwingAsAt, CurrncyId);
        return money; 
      }

      set 
      { 
        BalanceOwingAsAt = value.Amount; CurrncyId = value.Currency.ID; 
      }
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
    /// The as cast yields null if the base holds a different type; every property above reads
    /// through it.
    /// </summary>
    public VendorListRecDHO MyTransientDHO
    {
      get { return TransientDHO as VendorListRecDHO; }
    }

    protected override string OneTimeRecNameStringID
    {
      // The vendor string ID for one-time record names; CustomerListRec returns its own.
      get { return "ONETIMEVNAME"; }
    }

    #endregion

    public override void ZeroLstRecord()
    {
      // Discards every stored field by replacing the data object, then runs the base reset.
      TransientDHO = new VendorListRecDHO();
      base.ZeroLstRecord();
    }

    /// <summary>
    /// ledgerRec must be a Vendor, because the as cast gives null otherwise. Only ID, Inactive and
    /// Name are copied; unlike the customer version, balances and currency are left unchanged.
    /// </summary>
    public override void SetFromLedgRec(object ledgerRec)
    {
      Vendor pVendor = ledgerRec as Vendor;

      ID = pVendor.ID;
      Inactive = pVendor.Inactive;
      Name = pVendor.Name;
    }
  }
}
