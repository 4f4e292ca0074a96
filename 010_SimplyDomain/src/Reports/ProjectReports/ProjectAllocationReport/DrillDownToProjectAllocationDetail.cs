/*
 * Project allocation drill-down that passes every captured value straight to the project income
 * drill-down base and adds no behaviour of its own.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.ProjectReports.ProjectAllocationReport
{
    [Serializable]
    public class DrillDownToProjectAllocationDetail : DrillDownToProjectIncomeDetailBase
    {
        public DrillDownToProjectAllocationDetail(int projId, int acctId, bool balForward, bool showDepts, IBasicList depts, bool includeNoneDept, bool includeOtherDept)
            : base(projId, acctId, balForward, showDepts, depts, includeNoneDept, includeOtherDept)
        {
        }
    }
}
