/*
 * Holds sales report rows for one vendor or customer over a date range, loaded in a detail or
 * summary form. Both select methods create a new VCSaleRptITRecDataDLO, run the matching query on
 * ConnectionManager's global operation, and pass the returned data holders to TransformDHOList.
 * TransformDHO wraps each holder in a VCSaleRptITRecData.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Summary description for VCSaleRptITRecDataList.
    /// </summary>
    public class VCSaleRptITRecDataList : TransientEntityList<VCSaleRptITRecData>
    {
        /// <summary>
        /// Detail form: all arguments go straight to the data layer, including the module, the
        /// markup flag and whether inventory locations are shown.
        /// </summary>
        public void SelectITRecByDatesDetRpt(int vendCustID, DateTime? dateStart, DateTime? dateFinish,
            MODULES moduleID, bool useMarkup, IBasicList sortCriteria, IBasicList filteCriteria, bool showInvLoc)
        {
            TransformDHOList((new VCSaleRptITRecDataDLO()).SelectITRecByDatesDetRpt(
                     ConnectionManager.Instance.GlobalOperation, vendCustID, dateStart, dateFinish, moduleID, useMarkup,
                     sortCriteria, filteCriteria, showInvLoc));
        }

        /// <summary>
        /// Summary form: the same arguments as the detail load, sent to the data layer's summary
        /// query instead.
        /// </summary>
        public void SelectITRecByDatesSumRpt(int vendCustID, DateTime? dateStart, DateTime? dateFinish,
            MODULES moduleID, bool useMarkup, IBasicList sortCriteria, IBasicList filteCriteria, bool showInvLoc)
        {
            TransformDHOList((new VCSaleRptITRecDataDLO()).SelectITRecByDatesSumRpt(
                     ConnectionManager.Instance.GlobalOperation, vendCustID, dateStart, dateFinish, moduleID, useMarkup,
                     sortCriteria, filteCriteria, showInvLoc));
        }

        /// <summary>
        /// The base CopyTo fills a new empty instance, so the copy stays a VCSaleRptITRecDataList.
        /// </summary>
        public override object Clone()
        {
            VCSaleRptITRecDataList clone = new VCSaleRptITRecDataList();
            base.CopyTo(clone);

            return clone;
        }

        /// <summary>
        /// The cast throws InvalidCastException unless both queries return VCSaleRptITRecDataDHO
        /// holders.
        /// </summary>
        protected override VCSaleRptITRecData TransformDHO(TransientDHO dho)
        {
            VCSaleRptITRecDataDHO realDHO = (VCSaleRptITRecDataDHO)dho;
            return new VCSaleRptITRecData(realDHO);
        }
    }

}
