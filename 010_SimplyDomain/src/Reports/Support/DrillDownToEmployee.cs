/*
 * Drill-down target that opens the employee record with the given ID in the employee book.
 */
using System;
using Sage.Simply.Common;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
    [Serializable]
    public class DrillDownToEmployee : DrillDownToLedger
    {
        public DrillDownToEmployee(int id)
            : base(SIMPLY_BOOK_ID.EMPLOYEE, id)
        {
        }
    }
}
