namespace Simply.Domain.LedgersUtil
{
  /// <summary>
  /// This is our model for the Inventory Select with category.
  /// </summary>
  public class InventSelectCategoryModel : InventSelectFinderModel
  {
    /// <summary>
    /// Lets us know if we are supposed to by pass the category dialog
    /// </summary>
    private bool m_byPassCategory;

    /// <summary>
    /// No Selection is -1 and category selection is determined by an index into a ListItemCollection which is 0 based.
    /// </summary>
    private int m_selectedCategory;

    /// <summary>
    /// Construct our model.
    /// </summary>
    /// <param name="listModel">The inventory list model.</param>
    public InventSelectCategoryModel (InventListFinderModel listModel)
      : base (listModel)
    {
      // As in the base, the bypass state starts from the saved default and is written back when
      // the form closes.
      m_byPassCategory = (LedgerList as InventListFinderModel).DefaultBypassCategory;
      // -1 means no category is selected; real selections are 0-based indexes into the category
      // list.
      m_selectedCategory = -1;
      // Pushed into the list model at once so its filter starts with no category selected.
      listModel.SelectedCategory = m_selectedCategory;
    }

    /// <summary>
    /// Gets/sets the bypassing flag.
    /// </summary>
    public bool ByPassCategory
    {
      get
      {
        return m_byPassCategory;
      }

      set
      {
        if (m_byPassCategory != value)
        {
          PrePropertySet ("ByPassCategory", m_byPassCategory, value);
          try
          {
            m_byPassCategory = value;
          }
          finally
          {
            PostPropertySet ("ByPassCategory", m_byPassCategory);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the selected category.
    /// </summary>
    /// <value>The selected category.</value>
    public int SelectedCategory
    {
      get
      {
        return m_selectedCategory;
      }

      set
      {
        if (m_selectedCategory != value)
        {
          PrePropertySet ("SelectedCategory", m_selectedCategory, value);
          try
          {
            // The list model's category is updated before the refill, so the refill uses the new
            // selection.
            m_selectedCategory = value;
            (LedgerList as InventListFinderModel).SelectedCategory = m_selectedCategory;
            (LedgerList as InventListFinderModel).RefillInventoryListByLocation ();
          }
          finally
          {
            PostPropertySet ("SelectedCategory", m_selectedCategory);
          }
        }
      }
    }

    /// <summary>
    /// Saves the by pass flags.
    /// </summary>
    protected override void SaveByPassFlags ()
    {
      (LedgerList as InventListFinderModel).SaveBypassSearchAndCategory (ByPassSearch, m_byPassCategory);
    }
  }
}
