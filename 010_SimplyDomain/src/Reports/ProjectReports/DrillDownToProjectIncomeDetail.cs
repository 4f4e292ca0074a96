/*
 * Serializable drill-down target that passes the project ID, account ID, balance-forward flag and
 * department filter settings unchanged to DrillDownToProjectIncomeDetailBase.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.ProjectReports
{
    /// <summary>
    /// Drill down to a project
    /// </summary>
    [Serializable]
    public class DrillDownToProjectIncomeDetail : DrillDownToProjectIncomeDetailBase
    {

        /// <summary>
        /// Adds no logic of its own: the base constructor receives every argument in the same
        /// order.
        /// </summary>
        public DrillDownToProjectIncomeDetail(int projId, int acctId,
            bool balForward, bool showDepts,  IBasicList depts,
            bool includeNoneDept, bool includeOtherDept)
            : base(projId, acctId, balForward, 
                          showDepts,depts,includeNoneDept,
                          includeOtherDept)
        {
        }

    }

}
