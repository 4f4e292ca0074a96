/*
 * Connects the SimplyDHODataSource base to report groups: ReportGroupDHO is the item type and the
 * shared ReportGroupDLO.Instance is the DLO. The parameterless constructor passes false for async.
 */
namespace Sage.Simply.DataAccess.Collections
{
    public class ReportGroupDHODataSource : SimplyDHODataSource
    {
        public ReportGroupDHODataSource() : this(false) { }

        public ReportGroupDHODataSource(bool async) : base(async) { }

        protected override System.Type ItemType
        {
            get { return typeof(ReportGroupDHO); }
        }

        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get { return ReportGroupDLO.Instance; }
        }
    }
}
