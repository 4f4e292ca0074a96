using System;

using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess.Collections
{
  /// <summary>
  /// Summary description for TaxableTaxDHODataSource
  /// </summary>
  public class TaxableTaxDHODataSource : SimplyDHODataSource
  {
    #region Constructor

    /// <summary>
    /// Defaults to non-async loading.
    /// </summary>
    public TaxableTaxDHODataSource()
      : this(false)
    {
    }

    public TaxableTaxDHODataSource(bool async)
      : base(async)
    {
    }

    #endregion Constructor

    #region SimplyDHODataSource Abstract Properties Implementation

    /// <summary>
    /// Items in this source are TaxableTaxDHO objects.
    /// </summary>
    protected override Type ItemType
    {
      get { return typeof(TaxableTaxDHO); }
    }

    protected override EntityDLO DLO
    {
      // The data source loads through the shared TaxableTaxDLO instance.
      get { return TaxableTaxDLO.Instance; }
    }

    #endregion SimplyDHODataSource Abstract Properties Implementation
  }
}
