/*
 * Binds a SimplyDHODataSource to tCompTab records: ItemType reports CompTabDHO as the element type
 * and DLO hands back the shared CompTabDLO.Instance, while the parameterless constructor forwards
 * async as false.
 */
namespace Sage.Simply.DataAccess.Collections
{
    using System;

    public class CompTabDHODataSource : SimplyDHODataSource
    {
        #region Constructors
        
        public CompTabDHODataSource()
            : this(false)
        { }
        
        public CompTabDHODataSource(bool async)
            : base(async)
        { }
        
        #endregion
        
    #region Protected Methods

    protected override Type ItemType
    {
        get { return typeof(CompTabDHO); }
    }

    protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
    {
        get { return CompTabDLO.Instance; }
    }

    #endregion
    }
}
