namespace Simply.Domain.Journals.RcEntries
{
  using System.ComponentModel;
  using Sage.Simply.Common;
  using Sage.Simply.DataTypes;
  using Sage.Simply.Domain.Entities;
  using Simply.Domain.General;
  using Simply.Domain.Utility;

  /// <summary>
  /// This is the <see cref="StoreRcEntryModel"/> class.
  /// </summary>
  public class StoreRcEntryModel : GenericDialogModel
  {
    /// <summary>
    /// The model.
    /// </summary>
    private RcEntryModelBase m_rcModel;

    /// <summary>
    /// The frequency type.
    /// </summary>
    private RC_FREQUENCY_TYPES m_frequency;
    
    /// <summary>
    /// The name of the RC entry.
    /// </summary>
    private string m_name = "";    
    
    /// <summary>
    /// Whether to overwrite or not.
    /// </summary>
    private bool m_overwrite;
    
    /// <summary>
    /// Whether to invlookup.
    /// </summary>
    private bool m_invLookup;

    /// <summary>
    /// Initializes a new instance of the <see cref="StoreRcEntryModel"/> class.
    /// </summary>
    /// <param name="rcModel">The rc entry model.</param>
    public StoreRcEntryModel (RcEntryModelBase rcModel)
    {
      m_rcModel = rcModel;
      m_overwrite = false;
      // When editing an existing recurring entry, its name and frequency are reused. A new entry
      // gets the journal's default name and Monthly.
      if (null != m_rcModel.CurrentRcEntry)
      {
        m_name = m_rcModel.CurrentRcEntry.RcEntryName;
        m_frequency = m_rcModel.CurrentRcEntry.Frequency;
      }
      else
      {
        m_name = m_rcModel.Journal.GetDefaultStoreName ();
        m_frequency = RC_FREQUENCY_TYPES.Monthly;
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="T:StoreRcEntryModel"/> is dirty.
    /// </summary>
    /// <value><c>true</c> if dirty; otherwise, <c>false</c>.</value>
    public override bool IsDirty
    {
      get
      {
        // Always reported dirty, so the dialog treats every close as having changes to save.
        return true;
      }

      set
      {
        base.IsDirty = value;
      }
    }

    /// <summary>
    /// Gets or sets the name of the store.
    /// </summary>
    [Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength (MaxLength = 40)]
    public string StoreName
    {
      get
      {
        return m_name;
      }

      set
      {
        if (m_name != value)
        {
          PrePropertySet ("StoreName", StoreName, value);
          m_name = value;
          PostPropertySet ("StoreName", value);
        }
      }
    }

    /// <summary>
    /// Gets or sets the frequency.
    /// </summary>
    public RC_FREQUENCY_TYPES Frequency
    {
      get
      {
        return m_frequency;
      }

      set
      {
        if (m_frequency != value)
        {
          PrePropertySet ("Frequency", Frequency, value);
          m_frequency = value;
          PostPropertySet ("Frequency", value);
        }
      }
    }

    /// <summary>
    /// Gets the rc entry model.
    /// </summary>
    public RcEntryModelBase RcEntryModel
    {
      get { return m_rcModel; }
    }

    /// <summary>
    /// Gets or sets a value indicating whether [jour inv lookup].
    /// </summary>
    public bool JourInvLookup
    {
      get
      {
        return m_invLookup;
      }

      set
      {
        m_invLookup = value;
      }
    }

    /// <summary>
    /// Gets the frequency collection.
    /// </summary>
    public ListItemCollection GetFrequencyCollection ()
    {
      ListItemCollection c = new ListItemCollection ();
      // This array sets the order of the dropdown, so Bimonthly is listed last. Each item's value
      // is the enum cast to int.
      foreach (RC_FREQUENCY_TYPES frequency in new RC_FREQUENCY_TYPES[] { RC_FREQUENCY_TYPES.Once,
                                                              RC_FREQUENCY_TYPES.Daily, 
                                                              RC_FREQUENCY_TYPES.SemiWeekly, 
                                                              RC_FREQUENCY_TYPES.Weekly,
                                                              RC_FREQUENCY_TYPES.Biweekly,
                                                              RC_FREQUENCY_TYPES.Semimonthly, 
                                                              RC_FREQUENCY_TYPES.Monthly, 
                                                              RC_FREQUENCY_TYPES.Quarterly, 
                                                              RC_FREQUENCY_TYPES.Semiannually, 
                                                              RC_FREQUENCY_TYPES.Annually,
                                                              RC_FREQUENCY_TYPES.Bimonthly })
      {
        c.AddOneDataLine (RcFrequency.Create (frequency).GetFrequencyString (), (int)frequency);
      }

      return c;
    }

    /// <summary>
    /// Called on ok clicked.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The events</param>
    public override void OnOKClicked (object sender, CancelEventArgs e)
    {
      // Saving is cancelled if the name is blank, is a duplicate, or the user declines to
      // overwrite.
      if (!IsRCValidName())
      {
        e.Cancel = true;
        return;
      }
      StoreRcEntry ();
    }

    /// <summary>
    /// Determines whether the name for the RC is valid.
    /// </summary>
    private bool IsRCValidName ()
    {
      if (MiscDll.IsStringAllBlanks (m_name))
      {
        SimplySystem.Instance.AlertInstance.StopAlert (new SimplyMessage (SimplyMessageId.NoRcentryName, "Rcentry", "ALRTRCNONAME"));
        return false;
      }
      // If this name matches with a pre-existing RC (look it up)
      RcEntryHeader rcExisting = m_rcModel.FindRcEntryByName (m_name);
      // A name that does not exist yet is always accepted.
      if (null == rcExisting)
      {
        return true;
      }
      else
      {
        // Matching the name of the entry being edited means an overwrite, which the user must
        // confirm. The flag is set before asking, so it stays set even if the user says No.
        if (null != m_rcModel.CurrentRcEntry && m_rcModel.CurrentRcEntry.RcEntryName == m_name)
        {
          m_overwrite = true;
          return (SimplySystem.Instance.AlertInstance.AskAlert (new SimplyMessage (SimplyMessageId.NoMessage, "Rcentry", "RCALRTOVERWRITE")) == AlertResult.Yes);
        }
      }
      // A name used by any other entry is rejected.
      SimplySystem.Instance.AlertInstance.StopAlert (new SimplyMessage (SimplyMessageId.NoRcentryName, "Rcentry", "ALRTRCSAMENAME"));
      return false;
    }

    /// <summary>
    /// Add or update the RC entry.
    /// </summary>
    private void StoreRcEntry ()
    {
      // The current entry is kept so it can be restored if the save transaction fails.
      RcEntryHeader storedRcEntry = m_rcModel.CurrentRcEntry;
      m_rcModel.CurrentRcEntry = m_rcModel.CreateRcEntryBlockRecord ();
      if (storedRcEntry != null)
      {
        // A new record is built and then given the old header's info, so the original object is
        // not mutated before the save succeeds.
        m_rcModel.CurrentRcEntry.CopyHeaderInfoFrom (storedRcEntry);
      }

      m_rcModel.CurrentRcEntry.RcEntryName = StoreName;
      m_rcModel.CurrentRcEntry.Frequency = Frequency;
      // FillDates depends on the overwrite flag set during name validation, so validation must run
      // first.
      m_rcModel.CurrentRcEntry.FillDates (m_overwrite, m_invLookup);
      // The next due date is set after FillDates, so it always ends up as the journal date.
      m_rcModel.CurrentRcEntry.NextDue = ((JournalModel)m_rcModel.Journal).JournalDate;
      m_rcModel.Journal.StoreRcEntryDetails (m_rcModel.CurrentRcEntry);
      // The save runs inside the transaction manager; a false result leads to the rollback below.
      bool ok = SimplySystem.Instance.TransactionManager.DoTransaction (new Sage.DALRONO.RALNONO.Framework.BusinessLogic.BoolTransactionMethod (SaveRcEntry));

      if (ok)
      {
        m_rcModel.ReloadRcEntries ();
        // Selects the first header after reload; this assumes the reload left at least one header.
        m_rcModel.SelectedHeader = m_rcModel.Headers[0] as RcEntryHeader;
        m_rcModel.SetRecurrJourWindowTitle ();
        m_rcModel.Journal.AfterRcEntryStored ();
      }
      else
      {
        m_rcModel.CurrentRcEntry = storedRcEntry;
      }
    }

    /// <summary>
    /// Saves the RC entry.
    /// </summary>
    /// <returns>True/False operation sucess.</returns>
    private bool SaveRcEntry ()
    {
      m_rcModel.CurrentRcEntry.SaveRcEntry ();
      return true;
    }
  }
}
