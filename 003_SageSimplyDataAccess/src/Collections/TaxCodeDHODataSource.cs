using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System;

namespace Sage.Simply.DataAccess.Collections
{
  /// <summary>
  /// Represents an collection of TaxCodeDHO objects.
  /// </summary>
  public class TaxCodeDHODataSource : SimplyDHODataSource
  {
    /// <summary>
    /// Constructs a TaxCodeDHODataSource.
    /// </summary>
    public TaxCodeDHODataSource()
      : this(false)
    {
    }

    /// <summary>
    /// Constructs a TaxCodeDHODataSource.
    /// </summary>
    /// <param name="async">Whether the data source operates asynchronously.</param>
    public TaxCodeDHODataSource(bool async)
      : base(async)
    {
    }

    /// <summary>
    /// Gets the type of Simply DHO contained in the list.
    /// </summary>
    protected override Type ItemType
    {
      // Items are created and typed as TaxCodeDHO, and the list is loaded through the shared
      // TaxCodeDLO singleton.
      get { return typeof(TaxCodeDHO); }
    }

    /// <summary>
    /// Gets the TaxCodeDLO instance of the class.
    /// </summary>
    protected override EntityDLO DLO
    {
      get { return TaxCodeDLO.Instance; }
    }
  }
}
