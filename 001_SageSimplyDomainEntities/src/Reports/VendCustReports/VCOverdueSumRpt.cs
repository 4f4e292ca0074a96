/*
 * Overdue summary factories for vendor and customer reports. The abstract class forwards
 * CreateView to its data service and leaves row selection to subclasses. The vendor subclass
 * supplies the vendor overdue service and loads rows with LoadVendOverdue.
 */
using System;
using Sage.Simply.DataAccess.Custom;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Reports;

namespace Sage.Simply.Domain.Entities.Reports.VendCustReports
{
    public abstract class VCOverdueRptSumFactory : VCRptSumFactory
    {
        public VCOverdueRptSumFactory(VCSumDataService dataService) 
            :base(dataService)
        {

        }

        /// <summary>
        /// The service is cast with "as", so it must be a VCOverdueSumDataService; any other type
        /// yields null and the call throws NullReferenceException.
        /// </summary>
        public bool CreateView(DateTime? dateAsAt, int[] AgePeriods, bool showForeign, int homeCurrID, int userID)
        {
            return (m_dataService as VCOverdueSumDataService).CreateView(dateAsAt, AgePeriods,
                showForeign, homeCurrID, userID);
        }

        public abstract IBasicList SelectVCOverdueSumData(int departmentID, int userID,
            IBasicList sortCriteria, IBasicList filteCriteria);
    }

    public class VendOverDueRptSumFactory : VCOverdueRptSumFactory
    {
        /// <summary>
        /// This service is the one that the inherited CreateView and DropView use.
        /// </summary>
        public VendOverDueRptSumFactory()
            :base(new VendOverdueSumDataService())
        { }

        public override IBasicList SelectVCOverdueSumData(int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
        {
            VCAgedSumRptDataList list = new VCAgedSumRptDataList();
            list.LoadVendOverdue(departmentID, userID, sortCriteria, filteCriteria);
            return list;
        }
    }
}
