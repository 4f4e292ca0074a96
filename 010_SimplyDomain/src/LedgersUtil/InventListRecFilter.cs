namespace Simply.Domain.LedgersUtil
{
  using Sage.Simply.Domain.Entities;

  /// <summary>
  /// This class enforces a filter on list recs that still need filling
  /// </summary>
  public class InventListRecFilter : ListRecFilter
  {
    /// <summary>
    /// Inventory type flag for goods
    /// </summary>
    private const int INVENT_GOODS = 1;

    /// <summary>
    /// Inventory type flag for non-activity services
    /// </summary>
    private const int INVENT_NONACT = 2;

    /// <summary>
    /// Inventory type flag for activity services
    /// </summary>
    private const int INVENT_SERVACT = 4;

    /// <summary>
    /// All inventory type flags
    /// </summary>
    private const int INVENT_ALL = 7;

    /// <summary>
    /// Also include internal servs
    /// </summary>
    private bool m_includeInternal = true;

    /// <summary>
    /// Must match one of the standard inventory types
    /// </summary>
    private int m_inventTypes = INVENT_ALL;

    /// <summary>
    /// Initializes a new instance of the ListRecFilter class
    /// </summary>
    /// <param name="includeInactive">Include inactive</param>
    public InventListRecFilter (bool includeInactive) : base (includeInactive)
    {
    }

    /// <summary>
    /// Initializes a new instance of the InventListRecFilter class
    /// </summary>
    /// <param name="includeInactive">Whether to include inactive list recs</param>
    /// <param name="includeInternal">Whether to include internal servs</param>
    /// <param name="inventTypes">Types to include</param>
    public InventListRecFilter (bool includeInactive, bool includeInternal, int inventTypes)
      : base (includeInactive)
    {
      m_includeInternal = includeInternal;
      m_inventTypes = inventTypes;
    }

    /// <summary>
    /// Initializes a new instance of the InventListRecFilter class
    /// </summary>
    /// <param name="includeInactive">Whether to include inactive list recs</param>
    /// <param name="inventTypes">Types to include</param>
    public InventListRecFilter (bool includeInactive, int inventTypes)
      : this (includeInactive, true, inventTypes)
    {
    }

    /// <summary>
    /// Gets / Sets whether to include the internal servs
    /// </summary>
    public bool IncludeInternal
    {
      get { return m_includeInternal; }
      set { m_includeInternal = value; }
    }

    /// <summary>
    /// Gets/ Sets the inventory types
    /// </summary>
    public int InventTypes
    {
      get { return m_inventTypes; }
      set { m_inventTypes = value; }
    }

    /// <summary>
    /// Determines whether the given list rec is OK to add
    /// </summary>
    /// <param name="listRec">The listRec to check</param>
    /// <returns>True if it is good to go</returns>
    public override bool IsValidListRecToFill (ListRec listRec)
    {
      // The base filter, such as the inactive check, runs first; this class only narrows it
      // further.
      if (!base.IsValidListRecToFill (listRec))
      {
        return false;
      }
      // This cast assumes the filter is used only on inventory list records; any other record type
      // throws here.
      InventListRec invRec = (InventListRec)listRec;
      // Internal services are dropped before the type check, whatever the type bits say.
      if (!m_includeInternal && invRec.InternalServ)
      {
        return false;
      }
      // The types form a bitmask: 1 for goods, 2 for services without activity, 4 for activity
      // services, 7 for all. Each class of item is dropped when its bit is clear. For example, 3
      // keeps goods and services without activity.
      if (((m_inventTypes & INVENT_GOODS) == 0) && !invRec.Service)
      {
        return false;
      }
      if (((m_inventTypes & INVENT_NONACT) == 0) && (invRec.Service && !invRec.ServActivity))
      {
        return false;
      }
      if (((m_inventTypes & INVENT_SERVACT) == 0) && (invRec.Service && invRec.ServActivity))
      {
        return false;
      }
      return true;
    }
  }
}
