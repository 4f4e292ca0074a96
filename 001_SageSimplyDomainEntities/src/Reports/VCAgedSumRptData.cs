using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// One vendor or customer row of the aged and overdue summary reports: its department,
    /// currency and amounts by age, over the row the data layer read.
    /// </summary>
    public class VCAgedSumRptData : TransientEntity
    {
        public VCAgedSumRptData(VCAgedSumRptDataDHO dho) : base(dho)
        {
        }

        public int DepartmentID
        {
            get { return MyTransientDHO.lDeptId; }
        }

        public int CurrencyId
        {
            get { return MyTransientDHO.lCurrId; }
        }

        public int ID
        {
            get { return MyTransientDHO.lVCId; }
        }

        public string Name
        {
            get { return MyTransientDHO.sName; }
        }

        public double TotalAmt
        {
            get { return MyTransientDHO.TotalAmt; }
        }

        public double CurrentAmt
        {
            get { return MyTransientDHO.CurrentAmt; }
        }

        public double Age1Amt
        {
            get { return MyTransientDHO.Age1Amt; }
        }

        public double Age2Amt
        {
            get { return MyTransientDHO.Age2Amt; }
        }

        public double Age3Amt
        {
            get { return MyTransientDHO.Age3Amt; }
        }

        public VCAgedSumRptDataDHO MyTransientDHO
        {
            get { return TransientDHO as VCAgedSumRptDataDHO; }
        }
    }
}
