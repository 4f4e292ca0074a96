/*
 * Ties the shared SimplyDHODataSource behaviour to ITRecDHO items by giving the base class the
 * item type and the ITRecDLO singleton. The parameterless constructor passes false as the async
 * flag.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
  public class ITRecDHODataSource : SimplyDHODataSource
  {
    #region Constructor

    public ITRecDHODataSource() : this(false)
    {
    }

    public ITRecDHODataSource(bool async) : base(async)
    {
    }

    #endregion

    #region Overrides and properties

    protected override Type ItemType
    {
      get { return typeof(ITRecDHO); }
    }

    protected override EntityDLO DLO
    {
      get { return ITRecDLO.Instance; }
    }

    #endregion
  }
}
