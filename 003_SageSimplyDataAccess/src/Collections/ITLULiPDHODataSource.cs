/*
 * Binds a data source to ITLULiPDHO items, with data access going through the shared
 * ITLULiPDLO.Instance; everything else comes from SimplyDHODataSource.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
  public class ITLULiPDHODataSource : SimplyDHODataSource
  {
    public ITLULiPDHODataSource() : this(false)
    {
    }

    public ITLULiPDHODataSource(bool async) : base(async)
    {
    }

    protected override Type ItemType
    {
      get
      {
        return typeof(ITLULiPDHO) ;
      }
    }

    protected override EntityDLO DLO
    {
      get
      {
        return ITLULiPDLO.Instance ;
      }
    }
  }
}
