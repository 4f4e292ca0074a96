/*
 * Customer version of the aged summary factory: it supplies the customer aged data service and
 * loads rows with LoadCustAged.
 */
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Custom;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Reports.VendCustReports
{
    public class CustAgedRptSumFactory : VCAgedRptSumFactory
    {
        /// <summary>
        /// The inherited CreateView and DropView both act on this service.
        /// </summary>
        public CustAgedRptSumFactory()
            :base(new CustAgedSumDataService())
        { }

        public override IBasicList SelectVCAgeSumData(int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
        {
            VCAgedSumRptDataList list = new VCAgedSumRptDataList();
            list.LoadCustAged(departmentID, userID, sortCriteria, filteCriteria);
            return list;
        }
    }
}
