namespace Simply.Domain.LedgersUtil
{
  using Sage.Simply.Common;
  using Simply.Domain.General;

  /// <summary>
  /// This is the select inventory finder dialog model.
  /// </summary>
  public class InventSelectFinderModel : LedgerSelectFinderModel
  {
    /// <summary>
    /// A state flag to tell whether sorting is currently by number or by description
    /// </summary>
    private bool m_sortByNumber = true;

    /// <summary>
    /// Constructor accepting a <see cref="InventListModel"/>
    /// </summary>
    /// <param name="listModel">The inventory list model.</param>
    public InventSelectFinderModel (InventListModel listModel)
      : base (listModel)
    {
    }

    /// <summary>
    /// Gets or sets a value indicating whether [SortByNumber]. true for sorting by Number otherwise false for sorting by description.
    /// </summary>
    public bool SortByNumber
    {
      get
      {
        return m_sortByNumber;
      }

      set
      {
        if (m_sortByNumber != value)
        {
          PrePropertySet ("SortByNumber", m_sortByNumber, value);
          try
          {
            // These calls assume LedgerList is an InventListFinderModel. A plain InventListModel
            // makes the cast return null, which throws here. The list is re-sorted first and then
            // refilled.
            m_sortByNumber = value;
            (LedgerList as InventListFinderModel).ResortListBySortChange (m_sortByNumber);
            (LedgerList as InventListFinderModel).RefillInventoryListByLocation ();
          }
          finally
          {
            PostPropertySet ("SortByNumber", m_sortByNumber);
          }
        }
      }
    }
  }
}
