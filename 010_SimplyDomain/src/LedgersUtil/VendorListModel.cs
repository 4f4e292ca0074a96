namespace Simply.Domain.LedgersUtil
{
  using Sage.Simply.Domain.Entities;
  using System;

  /// <summary>
  /// This is our Vendor used for the VendorListDialog
  /// </summary>
  public class VendorListModel : LedgerListModel
  {
    /// <summary>
    /// Construct the vendor list model
    /// </summary>
    public VendorListModel ()
      : base (VendorListRecMgr.Instance)
    {
    }

    /// <summary>
    /// Construct the Vendor List Model
    /// </summary>
    /// <param name="includeInactive">Include inactive vendors in the list</param>
    public VendorListModel (bool includeInactive)
      : base (VendorListRecMgr.Instance, includeInactive)
    {
    }
    
    /// <summary>
    /// Construct the vendor list model
    /// </summary>
    /// <param name="filter">the list filter</param>
    public VendorListModel (IListRecFilter filter)
      : base (VendorListRecMgr.Instance, filter)
    {
    }

    /// <summary>
    /// Construct the list model
    /// </summary>
    /// <param name="filter">The filter</param>
    /// <param name="hasOneTime">Whether has OneTime or not</param>
    public VendorListModel (IListRecFilter filter, bool hasOneTime)
      : base (VendorListRecMgr.Instance, filter, hasOneTime)
    {
    }

    /// <summary>
    /// Gets the ledger observer
    /// </summary>
    public override LedgerObserver LedgerObserver
    {
      // The vendor-specific pieces below are supplied to LedgerListModel through overrides.
      get { return VendorLedgerObserver.Instance; }
    }

    /// <summary>
    /// Gets/ Sets the default bypass  search flag
    /// </summary>
    public override bool DefaultBypassSearch
    {
      get
      {
        // Reading and writing the bypass flag goes straight to the vendor setting in user
        // preferences.
        return UserPreference.Instance.BypassSearchVendor;
      }

      set
      {
        UserPreference.Instance.BypassSearchVendor = value;
      }
    }

    /// <summary>
    /// Gets the model id
    /// </summary>
    public override int ModuleID
    {
      get { return (int)HelpModuleIDTypes.Vendor; }
    }

    /// <summary>
    /// Gets the bind class type
    /// </summary>
    protected override Type BindingClassType
    {
      get { return typeof (VendorListRec); }
    }

    /// <summary>
    /// Gets the add on string for windo title
    /// </summary>
    protected override string AddOnStringID
    {
      get
      {
        // This is a string resource ID, not display text.
        return "FINDCREATEVEN";    
      }
    }

    /// <summary>
    /// Gets the name of the one time rec
    /// </summary>
    protected override string OneTimeRecName
    {
      get
      {
        // A throwaway record is created only to ask for the one-time vendor's name.
        return new VendorListRec ().GetOneTimeLedgerRecName ();
      }
    }

    /// <summary>
    /// Gets the list record manager
    /// </summary>
    protected override ListRecMgr ListRecManager
    {
      get { return VendorListRecMgr.Instance; }
    }

    /// <summary>
    /// Gets the string used for cannot set active message
    /// </summary>
    /// <returns>String id</returns>
    protected override string StringIDForSetActiveMsg ()
    {
      // A string resource ID for the alert shown when an inactive vendor cannot be made active.
      return "ALRTNOLOADVENINACT";    
    }
  }
}
