/*
 * Holds one row of budget report data: an account number and names, department fields, and
 * thirteen period amounts. Every property reads and writes straight through to a
 * BudgetReportDataDHO held as the entity's TransientDHO, so the entity keeps no values of its own.
 * GetPeriod lets callers pick a period amount by a number from 1 to 13 instead of naming one of
 * the Period1 to Period13 properties.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// A thin wrapper whose properties only work once TransientDHO holds a BudgetReportDataDHO;
    /// otherwise MyTransientDHO is null and any property access throws NullReferenceException.
    /// </summary>
    public class BudgetReportData : TransientEntity
    {
        /// <summary>
        /// Creates an empty holder and assigns it here, so a new entity can be filled property by
        /// property before any data is loaded.
        /// </summary>
        public BudgetReportData() : base()
        {
            BudgetReportDataDHO data = new BudgetReportDataDHO();
            TransientDHO = data; 
        }


        /// <summary>
        /// Wraps an existing holder, such as one produced by BudgetReportDataList; the holder goes
        /// to the base constructor and nothing else is set here.
        /// </summary>
        public BudgetReportData(BudgetReportDataDHO dho) : base(dho)
        {
        }

        public int AcctNum
        {
            get { return MyTransientDHO.AcctNum; }
            set { MyTransientDHO.AcctNum = value; }
        }

        public String AcctName
        {
            get { return MyTransientDHO.AcctName; }
            set { MyTransientDHO.AcctName = value; }
        }

        public String AcctNameAlt
        {
            get { return MyTransientDHO.AcctNameAlt; }
            set { MyTransientDHO.AcctNameAlt = value; }
        }

        /// <summary>
        /// ID is backed by the holder's deptID field, not by an account field, so it carries the
        /// department identifier.
        /// </summary>
        public Int64 ID
        {
            get { return MyTransientDHO.deptID; }
            set { MyTransientDHO.deptID = value; }
        }

        public String DeptCode
        {
            get { return MyTransientDHO.DeptCode; }
            set { MyTransientDHO.DeptCode = value; }
        }
        
        public String DeptDesc
        {
            get { return MyTransientDHO.DeptDesc; }
            set { MyTransientDHO.DeptDesc = value; }
        }

        public String DeptDescAlt
        {
            get { return MyTransientDHO.DeptDescAlt; }
            set { MyTransientDHO.DeptDescAlt = value; }
        }

        /// <summary>
        /// Period1 to Period13 each map to the matching dPeriodN field; GetPeriod relies on this
        /// one-to-one mapping.
        /// </summary>
        public double Period1
        {
            get { return MyTransientDHO.dPeriod1; }
            set { MyTransientDHO.dPeriod1 = value; }
        }

        public double Period2
        {
            get { return MyTransientDHO.dPeriod2; }
            set { MyTransientDHO.dPeriod2 = value; }
        }

        public double Period3
        {
            get { return MyTransientDHO.dPeriod3; }
            set { MyTransientDHO.dPeriod3 = value; }
        }

        public double Period4
        {
            get { return MyTransientDHO.dPeriod4; }
            set { MyTransientDHO.dPeriod4 = value; }
        }

        public double Period5
        {
            get { return MyTransientDHO.dPeriod5; }
            set { MyTransientDHO.dPeriod5 = value; }
        }

        public double Period6
        {
            get { return MyTransientDHO.dPeriod6; }
            set { MyTransientDHO.dPeriod6 = value; }
        }

        public double Period7
        {
            get { return MyTransientDHO.dPeriod7; }
            set { MyTransientDHO.dPeriod7 = value; }
        }

        public double Period8
        {
            get { return MyTransientDHO.dPeriod8; }
            set { MyTransientDHO.dPeriod8 = value; }
        }

        public double Period9
        {
            get { return MyTransientDHO.dPeriod9; }
            set { MyTransientDHO.dPeriod9 = value; }
        }

        public double Period10
        {
            get { return MyTransientDHO.dPeriod10; }
            set { MyTransientDHO.dPeriod10 = value; }
        }

        public double Period11
        {
            get { return MyTransientDHO.dPeriod11; }
            set { MyTransientDHO.dPeriod11 = value; }
        }

        public double Period12
        {
            get { return MyTransientDHO.dPeriod12; }
            set { MyTransientDHO.dPeriod12 = value; }
        }

        public double Period13
        {
            get { return MyTransientDHO.dPeriod13; }
            set { MyTransientDHO.dPeriod13 = value; }
        }

        /// <summary>
        /// Gets the DHO.
        /// </summary>
        public new BudgetReportDataDHO MyTransientDHO
        {
            // The `as` cast yields null rather than throwing when TransientDHO holds some other
            // holder type, so the failure surfaces later in whichever property uses it.
            get { return TransientDHO as BudgetReportDataDHO; }
        }

        /// <summary>
        /// Maps a number from 1 to 13 to the matching period property, for example GetPeriod(3)
        /// returns Period3, which reads dPeriod3; callers can loop over the periods with an index.
        /// </summary>
        public double GetPeriod(int index)
        {
            // An index outside 1 to 13, such as 0 or 14, fails this assertion before the switch is
            // reached.
            SimplyAssert.IsTrue((index >= 1) && (index <= 13), "Wrong index");
            switch (index)
            {
                case 1:
                    return Period1;
                case 2:
                    return Period2;
                case 3:
                    return Period3;
                case 4:
                    return Period4;
                case 5:
                    return Period5;
                case 6:
                    return Period6;
                case 7:
                    return Period7;
                case 8:
                    return Period8;
                case 9:
                    return Period9;
                case 10:
                    return Period10;
                case 11:
                    return Period11;
                case 12:
                    return Period12;
                case 13:
                    return Period13;
                // If execution continues past a failed assertion, an out-of-range index lands here
                // and reads as a zero amount.
                default:
                    return 0;
            }
        }
    }
}
