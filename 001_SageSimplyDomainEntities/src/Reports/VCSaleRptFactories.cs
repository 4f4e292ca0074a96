/*
 * Two concrete VCSaleReportFactory classes that differ only in the query used to fill the list.
 * The detail factory calls SelectITRecByDatesDetRpt and the summary factory calls
 * SelectITRecByDatesSumRpt. Each call builds a new list, loads it with every argument passed
 * through unchanged, and returns it, so callers pick the report form by choosing the factory.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Reports
{
    public class VCSaleDetReportFactory: VCSaleReportFactory
    {
        public override  VCSaleRptITRecDataList SelectITRecByDatesRpt(int vendCustID, DateTime? dateStart, 
            DateTime? dateFinish, MODULES moduleID, bool useMarkup, IBasicList sortCriteria, 
            IBasicList filteCriteria, bool showInvLoc)
        {
            // A fresh list per call means results from earlier calls are never shared between
            // reports.
            VCSaleRptITRecDataList list = new VCSaleRptITRecDataList();
            list.SelectITRecByDatesDetRpt(vendCustID, dateStart, dateFinish, moduleID,
                useMarkup, sortCriteria, filteCriteria, showInvLoc);
            return list;
        }
    }

    public class VCSaleSumReportFactory : VCSaleReportFactory
    {
        public override VCSaleRptITRecDataList SelectITRecByDatesRpt(int vendCustID, DateTime? dateStart, 
            DateTime? dateFinish, MODULES moduleID, bool useMarkup, IBasicList sortCriteria, 
            IBasicList filteCriteria, bool showInvLoc)
        {
            VCSaleRptITRecDataList list = new VCSaleRptITRecDataList();
            list.SelectITRecByDatesSumRpt(vendCustID, dateStart, dateFinish, moduleID,
                useMarkup, sortCriteria, filteCriteria, showInvLoc);
            return list;
        }
    }
}
