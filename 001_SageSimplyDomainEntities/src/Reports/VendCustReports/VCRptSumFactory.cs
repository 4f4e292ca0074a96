/*
 * Base factories for vendor and customer summary reports. Each factory keeps one data service, set
 * once by its constructor. DropView and the aged CreateView both forward to that service with the
 * caller's user ID. Subclasses choose the service and the list load, as the vendor aged factory
 * does with VendAgedSumDataService and LoadVendAged.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Custom;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities.Reports.VendCustReports
{
    public abstract class VCRptSumFactory
    {
        /// <summary>
        /// Set only by the constructor; the subclasses' CreateView methods cast it to their
        /// specific service type.
        /// </summary>
        protected VCSumDataService m_dataService;

        public VCRptSumFactory(VCSumDataService dataService)
        {
            m_dataService = dataService;
        }

        /// <summary>
        /// Forwards to the data service; it is keyed by the same user ID that CreateView takes.
        /// </summary>
        public void DropView(int userID)
        {
            m_dataService.DropView(userID);
        } 
    }

    public abstract class VCAgedRptSumFactory : VCRptSumFactory
    {
        public VCAgedRptSumFactory(VCSumDataService dataService) 
            :base(dataService)
        {

        }

        /// <summary>
        /// The "as" cast yields null unless the service is a VCAgedSumDataService, in which case
        /// the call throws NullReferenceException.
        /// </summary>
        public bool CreateView(DateTime? dateAsAt, int[] AgePeriods, bool showForeign, int homeCurrID, int userID)
        {
            return (m_dataService as VCAgedSumDataService).CreateView(dateAsAt, AgePeriods,
                showForeign, homeCurrID, userID);
        }

        public abstract IBasicList SelectVCAgeSumData(int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria);
    }

    public class VendAgedRptSumFactory : VCAgedRptSumFactory
    {
        /// <summary>
        /// Supplies the vendor aged service used by CreateView and DropView.
        /// </summary>
        public VendAgedRptSumFactory()
            :base(new VendAgedSumDataService())
        { }

        public override IBasicList SelectVCAgeSumData(int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
        {
            VCAgedSumRptDataList list = new VCAgedSumRptDataList();
            list.LoadVendAged(departmentID, userID, sortCriteria, filteCriteria);
            return list;
        }
    }
}
