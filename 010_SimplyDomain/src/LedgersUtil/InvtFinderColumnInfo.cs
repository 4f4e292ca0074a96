namespace Simply.Domain.LedgersUtil
{
  using Simply.Domain.Utility;
  
  /// <summary>
  /// Each column has this information
  /// </summary>
  public class InvtFinderColumnInfo
  {
    /// <summary>
    /// returns column type (needs to match the view)
    /// </summary>
    private InventFinderColumnType m_type;

    /// <summary>
    /// Column width (in charaters)
    /// </summary>
    private int m_width;

    /// <summary>
    /// The property from where the data comes
    /// </summary>
    private string m_propertyName;

    /// <summary>
    /// The French property from where the data comes
    /// </summary>
    private string m_propertyFrench;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="type">The column type</param>
    /// <param name="width">Column width</param>
    /// <param name="propertyName">Property name</param>
    /// <param name="propertyFrench">The french property name</param>
    public InvtFinderColumnInfo (InventFinderColumnType type, int width, string propertyName, string propertyFrench)
    {
      m_type = type;
      m_width = width;
      m_propertyName = propertyName;
      m_propertyFrench = propertyFrench;
    }

    /// <summary>
    /// Gets the Type
    /// </summary>
    public InventFinderColumnType Type
    {
      get { return m_type; }
      set { m_type = value; }
    }

    /// <summary>
    /// Gets the width
    /// </summary>
    public int Width
    {
      get { return m_width; }
      set { m_width = value; }
    }

    /// <summary>
    /// Gets the Property Name
    /// </summary>
    public string PropertyName
    {
      get { return m_propertyName; }
      set { m_propertyName = value; }
    }

    /// <summary>
    /// Gets and sets the French Property Name
    /// </summary>
    public string PropertyFrench
    {
      get { return m_propertyFrench; }
      set { m_propertyFrench = value; }
    }

    /// <summary>
    /// Gets the Property Name according to language selected
    /// </summary>
    public string PropertyNameInCurrentLanguage
    {
      // Any language other than English falls back to the French property name.
      get { return SimplyLanguage.Instance.UseEnglish () ? PropertyName : PropertyFrench; }
    }
  }
}
