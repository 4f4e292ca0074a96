/*
 * Abstract factory returning sales report rows for one vendor or customer over a date range;
 * subclasses choose the detail or summary query.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Reports
{
    public abstract class VCSaleReportFactory
    {
        public abstract VCSaleRptITRecDataList SelectITRecByDatesRpt(int vendCustID, DateTime? dateStart, 
            DateTime? dateFinish, MODULES moduleID, bool useMarkup, IBasicList sortCriteria, 
            IBasicList filteCriteria, bool showInvLoc);
    }
}
