namespace Sage.Simply.DataAccess.Collections
{
  using System;

  using Sage.DALRONO.RALNONO.Framework.DataAccess;
  using Sage.Simply.DataTypes;

  /// <summary>StatusDHODataSource is a convenient and fast in-memory repository of StatusDHO objects.  It supports simple sorting, searching and change notifications for clients wishing to use this DHO's data.  DHODataSources should generally be used in a read-only fashion, and never accessed unlocked from multiple threads.</summary>
  public class StatusDHODataSource : SimplyDHODataSource
  {
    #region Constructors

    /// <summary>
    /// Defaults to synchronous loading.
    /// </summary>
    public StatusDHODataSource() : this(false)
    {
    }

    public StatusDHODataSource(bool async) : base(async)
    {
    }

    #endregion

    #region Properties

    /// <summary>The Type of item (DHO) that is nominally contained in this DataSource (cached for long create situations).</summary>
    protected override Type ItemType
    {
      // Items are created as StatusDHO; this must stay in step with the DLO below, which loads and
      // saves them.
      get { return typeof(StatusDHO); }
    }

    /// <summary>The DLO implementation that represents this DataSource and to load, fetch, save, and delete the given objects contained herein.</summary>
    protected override EntityDLO DLO
    {
      // All loading, saving and deleting go through the shared StatusDLO singleton.
      get { return StatusDLO.Instance; }
    }

    #endregion
  }
}
