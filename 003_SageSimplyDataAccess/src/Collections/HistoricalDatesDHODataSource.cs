/*
 * Gives the SimplyDHODataSource base its item type, HistoricalDatesDHO, and the HistoricalDatesDLO
 * that does its database work. Constructing without arguments passes false for async.
 */
using System;
namespace Sage.Simply.DataAccess.Collections
{
    public class HistoricalDatesDHODataSource : SimplyDHODataSource
    {
        public HistoricalDatesDHODataSource() : this(false) { }
        public HistoricalDatesDHODataSource(bool async) : base(async) { }
        protected override Type ItemType
        {
            get
            {
                return typeof(HistoricalDatesDHO);
            }
        }
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get
            {
                return HistoricalDatesDLO.Instance;
            }
        }
    }
}
