using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// One inventory transaction line of the vendor/customer sales report, over the row the data
    /// layer read.
    /// </summary>
    public class VCSaleRptITRecData : TransientEntity
    {
        public VCSaleRptITRecData(VCSaleRptITRecDataDHO dho) : base(dho)
        {
        }

        public VCSaleRptITRecDataDHO MyTransientDHO
        {
            get { return TransientDHO as VCSaleRptITRecDataDHO; }
        }
    }
}
