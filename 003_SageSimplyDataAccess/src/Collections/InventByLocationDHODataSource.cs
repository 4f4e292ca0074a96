/*
 * Binds a SimplyDHODataSource to location-level inventory rows by reporting InventByLocationDHO as
 * the item type and the shared InventByLocationDLO instance as the data logic object; the
 * parameterless constructor passes async as false.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
  public class InventByLocationDHODataSource : SimplyDHODataSource
  {
    public InventByLocationDHODataSource()
        : this(false)
    {
    }

    public InventByLocationDHODataSource(bool async)
        : base(async)
    {
    }

    protected override Type ItemType
    {
      get { return typeof(InventByLocationDHO); }
    }

    protected override EntityDLO DLO
    {
      get { return InventByLocationDLO.Instance; }
    }
  }
}
