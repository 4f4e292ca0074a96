/*
 * Supplies a SimplyDHODataSource with CompTermDHO as its item type and CompTermDLO.Instance as its
 * data-access object through the two overrides; the parameterless constructor passes false for
 * async.
 */
namespace Sage.Simply.DataAccess.Collections
{
    using System;

    public class CompTermDHODataSource : SimplyDHODataSource
    {
        #region Constructors
        
        public CompTermDHODataSource()
            : this(false)
        { }
        
        public CompTermDHODataSource(bool async)
            : base(async)
        { }
        
        #endregion
        
    #region Protected Methods

    protected override Type ItemType
    {
        get { return typeof(CompTermDHO); }
    }

    protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
    {
        get { return CompTermDLO.Instance; }
    }

    #endregion
    }
}
