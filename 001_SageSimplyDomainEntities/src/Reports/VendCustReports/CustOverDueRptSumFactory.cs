/*
 * Customer version of the overdue summary factory: it supplies the customer overdue data service
 * and loads rows with LoadCustOverdue.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataAccess.Custom;

namespace Sage.Simply.Domain.Entities.Reports.VendCustReports
{
    public class CustOverDueRptSumFactory : VCOverdueRptSumFactory
    {
        /// <summary>
        /// The inherited CreateView and DropView both act on this service.
        /// </summary>
        public CustOverDueRptSumFactory()
            :base(new CustOverdueSumDataService())
        { }

        public override IBasicList SelectVCOverdueSumData(int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
        {
            VCAgedSumRptDataList list = new VCAgedSumRptDataList();
            list.LoadCustOverdue(departmentID, userID, sortCriteria, filteCriteria);
            return list;
        }
    }
}
