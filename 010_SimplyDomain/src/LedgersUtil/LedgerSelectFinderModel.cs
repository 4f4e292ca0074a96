namespace Simply.Domain.LedgersUtil
{
  using Simply.Domain.General;

  /// <summary>
  /// This is the ledger list finder model.
  /// </summary>
  public class LedgerSelectFinderModel : GenericDialogModel
  {
    /// <summary>
    /// Whether byPassSearch is on or off.
    /// </summary>
    private bool m_byPassSearch;

    /// <summary>
    /// The underlying <see cref="LedgerListModel"/>
    /// </summary>
    private LedgerListModel m_ledgerList;

    /// <summary>
    /// Construct our ledger list finder model.
    /// </summary>
    /// <param name="ledgerList">Ledger list model.</param>
    public LedgerSelectFinderModel (LedgerListModel ledgerList)
    {
      m_ledgerList = ledgerList;
      // Starts from the ledger's saved preference; changes made in the dialog are saved only when
      // the form closes.
      m_byPassSearch = ledgerList.DefaultBypassSearch;
    }

    /// <summary>
    /// Flags option has been set to bypass the finder window
    /// </summary>
    public bool ByPassSearch
    {
      get
      {
        return m_byPassSearch;
      }

      set
      {
        if (m_byPassSearch != value)
        {
          PrePropertySet ("ByPassSearch", m_byPassSearch, value);
          try
          {
            m_byPassSearch = value;
          }
          finally
          {
            PostPropertySet ("ByPassSearch", m_byPassSearch);
          }
        }
      }
    }

    /// <summary>
    /// Gets the ledger list model.
    /// </summary>
    public LedgerListModel LedgerList
    {
      get { return m_ledgerList; }
    }

    /// <summary>
    /// Handles the FormClosed event.
    /// </summary>
    public override void FormClosed ()
    {
      base.FormClosed ();
      // Bypass flags are saved on every close, whether the dialog ended with OK or Cancel.
      SaveByPassFlags ();
    }

    /// <summary>
    /// Saves the by pass flags.
    /// </summary>
    protected virtual void SaveByPassFlags ()
    {
      // Subclasses override this to save extra flags along with the search bypass.
      m_ledgerList.SaveBypassSearch (m_byPassSearch);
    }
  }
}
