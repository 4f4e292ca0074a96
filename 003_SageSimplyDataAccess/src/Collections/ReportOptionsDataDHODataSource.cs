/*
 * Connects the SimplyDHODataSource base to report options: ReportOptionsDataDHO is the item type
 * and the shared ReportOptionsDataDLO.Instance is the DLO. The parameterless constructor passes
 * false for async.
 */
namespace Sage.Simply.DataAccess.Collections
{
    public class ReportOptionsDataDHODataSource : SimplyDHODataSource
    {
        public ReportOptionsDataDHODataSource() : this(false) { }

        public ReportOptionsDataDHODataSource(bool async) : base(async) { }

        protected override System.Type ItemType
        {
            get { return typeof(ReportOptionsDataDHO); }
        }

        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get { return ReportOptionsDataDLO.Instance; }
        }
    }
}
