namespace Simply.Domain.Journals.JournalSupport
{
  using System.ComponentModel;
  using System.Windows.Forms;

  using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
  using Sage.DALRONO.RALNONO.Framework.Common.Collections;
  using Sage.DALRONO.RALNONO.Framework.DataTypes;
  using Sage.Simply.Common;
  using Sage.Simply.Domain.Entities;
  using Sage.Simply.Domain.Entities.Collections;
  using Simply.Domain.General;
  using Simply.Domain.Journals.APARJournals;
  using Simply.Domain.Utility;
  
  /// <summary>
  /// TrackShipments model
  /// </summary>
  public class TrackShipmentsModel : GenericDialogModel
  {
    /// <summary>
    /// Max Length of the Track Number
    /// </summary>
    private const int LENGTH_TRACKNO = 35;

    /// <summary>
    /// The invoice related to these tracking numbers
    /// </summary>
    private InvoiceModel m_invoiceModel;

    /// <summary>
    /// The shipper list
    /// </summary>
    private ShipperList m_shipperList;

    /// <summary>
    /// The selected shipper ID
    /// </summary>
    private int m_selectedShipperID;

    /// <summary>
    /// The Shipper Name
    /// </summary>
    private string m_shipperName;
    
    /// <summary>
    /// The Shipper TrackNumber
    /// </summary>
    private string m_shipTrackNumber;

    /// <summary>
    ///  shipperWeb Site 
    /// </summary>
    private string m_shipperWebSite;

    /// <summary>
    /// Initializes a new instance of the TrackShipmentsModel class.
    /// </summary>
    /// <param name="invoiceModel">The invoice model.</param>
    public TrackShipmentsModel (InvoiceModel invoiceModel)
    {
      // The dialog edits copies of the invoice's shipper and tracking number; the invoice only
      // changes when OK is clicked.
      m_invoiceModel = invoiceModel;
      m_shipperName = m_invoiceModel.Shipper;
      m_shipTrackNumber = m_invoiceModel.ShipTrackingNumber;
      // Starts empty; IsShipperInList fills it in when a matching shipper with a web site is
      // found.
      m_shipperWebSite = "";
      m_shipperList = new ShipperList ();
      // Every shipper is loaded once, up front; the combo box and the web site lookup both read
      // this list.
      m_shipperList.LoadAll ();
    }

    /// <summary>
    /// Populate the contained list of shipper for the Combo Box
    /// </summary>
    public ListItemCollection ShipperListForCombobox
    {
      get
      {
        ListItemCollection items = new ListItemCollection ();
        for (int i = 0; i < m_shipperList.Count; i++)
        {
          Shipper sh = m_shipperList[i];
          // Each combo item shows the shipper name and carries the shipper Id as its value.
          items.AddOneDataLine (sh.ShipName, sh.Id);
        }
        return items;
      }
    }

    /// <summary>
    /// Gets or sets the selected shipper ID.
    /// </summary>
    public int SelectedShipperID
    {
      get
      {
        return m_selectedShipperID;
      }

      set
      {
        if (m_selectedShipperID != value)
        {
          // PrePropertySet and PostPropertySet wrap the assignment, and the finally block makes
          // sure PostPropertySet runs even if the assignment throws.
          PrePropertySet ("SelectedShipperID", m_selectedShipperID, value);
          try
          {
            m_selectedShipperID = value;
          }
          finally
          {
            PostPropertySet ("SelectedShipperID", m_selectedShipperID);
          }
        }
      }
    }

    /// <summary>
    /// Handles the Track Number Control Enablement logic.
    /// </summary>
    public bool TrackNumberEnabled
    {
      get
      {
        // Tracking numbers can be edited only on an invoice; orders, quotes and lookup mode are
        // read-only.
        return (!(m_invoiceModel.IsOrder || m_invoiceModel.IsQuote || m_invoiceModel.IsLookupMode) ? true : false);
      }
    }
    
    /// <summary>
    /// Enables/Disables the shipper combo box.
    /// </summary>
    public bool ShipperBoxEnabled
    {
      get
      {
        // The shipper can still be chosen on orders and quotes; only lookup mode locks it.
        return (!(m_invoiceModel.IsLookupMode) ? true : false);
      }
    }

    /// <summary>
    /// Gets a value indicating whether to enable the OK button..
    /// </summary>
    public override bool EnableOKButton
    {
      get
      {
        return true;
      }
    }
   
    /// <summary>
    /// Gets or sets the shipper name.
    /// </summary>
    /// <value>The shipper name.</value>
    public string ShipperName
    {
      get
      {
        return m_shipperName;
      }

      set
      {
        m_shipperName = value;
      }
    }

    /// <summary>
    /// Gets or sets the ship track number.
    /// </summary>
    /// <value>The ship track number.</value>
    [ValidateStringLength (MaxLength = LENGTH_TRACKNO)]
    public string ShipTrackNumber
    {
      get
      {
        return m_shipTrackNumber;
      }

      set
      {
        if (m_shipTrackNumber != value)
        {
          // The old value is passed through the getter, which here still returns the field before
          // it changes.
          PrePropertySet ("ShipTrackNumber", ShipTrackNumber, value);
          try
          {
            m_shipTrackNumber = value;
          }
          finally
          {
            PostPropertySet ("ShipTrackNumber", ShipTrackNumber);
          }
        }
      }
    }

    /// <summary>
    /// Gets and Sets the ship track WebSite
    /// </summary>
    public string ShipperWebSite
    {
      get
      {
        // Reading this getter has side effects. It can show an alert or write to the clipboard,
        // and it refreshes m_shipperWebSite as a by-product.
        if (IsShipperInList ())
        {
          // The user is offered a copy of the tracking number only when one is present, is not
          // just whitespace, and the user answers Yes.
          if( (null != m_shipTrackNumber) && (0 < m_shipTrackNumber.Trim().Length) && ( SimplySystem.Instance.AlertInstance.AskAlert (
                     new SimplyMessage (SimplyMessageId.NoMessage, "Misc", "MISCSHPCOPYTRKNO")) == AlertResult.Yes))
          {
            Clipboard.SetDataObject (m_shipTrackNumber, true);
          }
        }
        else
        {
          // If the shipper has no web site on file, the user is warned and the empty string set by
          // IsShipperInList is returned.
          SimplySystem.Instance.AlertInstance.StopAlert (new SimplyMessage (SimplyMessageId.NoShipperWebSite, "Alert", "ALRTNOSHPSITE"));
        }
        return m_shipperWebSite;
      }

      set
      {
        m_shipperWebSite = value;
      }
    }

    /// <summary>
    /// The contained list of carriers
    /// </summary>
    public ShipperList ShipperList
    {
      get
      {
        return m_shipperList;
      }
    }

    /// <summary>
    /// Handles the OKClicked event.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
    public override void OnOKClicked (object sender, CancelEventArgs e)
    {
      base.OnOKClicked (sender, e);
      
      // Lookup mode throws away all edits so that a posted invoice is never changed.
      if (!m_invoiceModel.IsLookupMode)
      {
        m_invoiceModel.Shipper = m_shipperName;
        m_invoiceModel.ShipTrackingNumber = m_shipTrackNumber;
      }
    }

    /// <summary>
    /// Determines whether the current shipper name is in the list with a web site.
    /// </summary>
    /// <returns>True if the shipper is found with a web site.</returns>
    private bool IsShipperInList()
    {
      // A null or blank name never matches any shipper.
      if( (null != m_shipperName) && (0 < m_shipperName.Trim().Length) )
      {
        for( int i=0; i < m_shipperList.Count; ++i)
        {
          Shipper sh = m_shipperList[i];
          // The match ignores case, and a shipper counts only if its web site is non-blank. The
          // first match in list order is used.
          if( (0 == m_shipperName.ToUpper().CompareTo(sh.ShipName.ToUpper())) && ( 0 < sh.WebSite.Trim().Length ))
          {
            m_shipperWebSite = sh.WebSite;
            return true;
          }
        }
      }
      // Cleared on every miss, so a web site from an earlier match never lingers.
      m_shipperWebSite = "";
      return false;
    }
  }
}
