/*
 * Represents one payroll detail row for a report. Its pay dates, hours, gross and earned and
 * released amounts are read and written straight through the PrlDetailForJobCatRptDHO from
 * MyTransientDHO. The parameterless constructor gives a row around a new empty DHO, and the DHO
 * constructor wraps one that already holds values. No property here computes anything, so every
 * value a report shows is exactly what the DHO holds.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Summary description for PrlDetailForJobCatRpt.
    /// </summary>
    public class PrlDetailForJobCatRpt : TransientEntity
    {
        // Make sure these two lines are in every collection entity class
        public PrlDetailForJobCatRpt()
        {
            // Create a database handling object for entity to use for load/save
            PrlDetailForJobCatRptDHO dho = new PrlDetailForJobCatRptDHO();						
            // Set the entity to use the database handling object
            this.TransientDHO = dho;
        }
        /// <summary>
        /// Takes an existing DHO, so the row shows whatever values that DHO already carries.
        /// </summary>
        public PrlDetailForJobCatRpt(PrlDetailForJobCatRptDHO dho) : base(dho)
        {
        }
        /// <summary>
        /// RecordID and RecordName map to DHO members of the same name. Most properties below
        /// instead map to DHO members with a type prefix such as d or dt.
        /// </summary>
        public int RecordID
        {
            get
            {
                return this.MyTransientDHO.RecordID;
            }
            set
            {
                this.MyTransientDHO.RecordID = value;
            }
        }
        public string RecordName
        {
            get
            {
                return this.MyTransientDHO.RecordName;
            }
            set
            {
                this.MyTransientDHO.RecordName = value;
            }
        }
        /// <summary>
        /// Maps to lId, which is a separate DHO member from RecordID.
        /// </summary>
        public int Id
        {
            get
            {
                return this.MyTransientDHO.lId;
            }
            set
            {
                this.MyTransientDHO.lId = value;
            }
        }
        /// <summary>
        /// Nullable, so a row with no pay date returns null, and reading .Value without checking
        /// HasValue throws InvalidOperationException.
        /// </summary>
        public Nullable<DateTime> PayDate
        {
            get
            {
                return this.MyTransientDHO.dtPayDate;
            }
            set
            {
                this.MyTransientDHO.dtPayDate = value;
            }
        }
        /// <summary>
        /// Backed by dtPrdEnd, whose name differs from the property name; it is also nullable.
        /// </summary>
        public Nullable<DateTime> PeriodEndDate
        {
            get
            {
                return this.MyTransientDHO.dtPrdEnd;
            }
            set
            {
                this.MyTransientDHO.dtPrdEnd = value;
            }
        }
        /// <summary>
        /// The amounts from here on are double, so totals summed over many rows carry binary
        /// rounding. For example, 0.1 + 0.2 gives 0.30000000000000004, and exact equality tests on
        /// such totals can fail.
        /// </summary>
        public double Gross
        {
            get
            {
                return this.MyTransientDHO.dGross;
            }
            set
            {
                this.MyTransientDHO.dGross = value;
            }
        }
        public double EIInsEarn
        {
            get
            {
                return this.MyTransientDHO.dEIInsEarn;
            }
            set
            {
                this.MyTransientDHO.dEIInsEarn = value;
            }
        }
        public double QTFrSales
        {
            get
            {
                return this.MyTransientDHO.dQTFrSales;
            }
            set
            {
                this.MyTransientDHO.dQTFrSales = value;
            }
        }
        public double QTOther
        {
            get
            {
                return this.MyTransientDHO.dQTOther;
            }
            set
            {
                this.MyTransientDHO.dQTOther = value;
            }
        }
        public double EIEarn
        {
            get
            {
                return this.MyTransientDHO.dEIEarn;
            }
            set
            {
                this.MyTransientDHO.dEIEarn = value;
            }
        }
        /// <summary>
        /// Maps to dHrsWorked and is held as double like the amounts around it.
        /// </summary>
        public double HrsWorked
        {
            get
            {
                return this.MyTransientDHO.dHrsWorked;
            }
            set
            {
                this.MyTransientDHO.dHrsWorked = value;
            }
        }
        /// <summary>
        /// EarnedA through ReleasedE form five Earned and Released pairs, A to E, each backed by
        /// the DHO member with a d prefix. The letter is the only link between an earned value and
        /// its released value.
        /// </summary>
        public double EarnedA
        {
            get
            {
                return this.MyTransientDHO.dEarnedA;
            }
            set
            {
                this.MyTransientDHO.dEarnedA = value;
            }
        }
        public double ReleasedA
        {
            get
            {
                return this.MyTransientDHO.dReleasedA;
            }
            set
            {
                this.MyTransientDHO.dReleasedA = value;
            }
        }
        public double EarnedB
        {
            get
            {
                return this.MyTransientDHO.dEarnedB;
            }
            set
            {
                this.MyTransientDHO.dEarnedB = value;
            }
        }
        public double ReleasedB
        {
            get
            {
                return this.MyTransientDHO.dReleasedB;
            }
            set
            {
                this.MyTransientDHO.dReleasedB = value;
            }
        }
        public double EarnedC
        {
            get
            {
                return this.MyTransientDHO.dEarnedC;
            }
            set
            {
                this.MyTransientDHO.dEarnedC = value;
            }
        }
        public double ReleasedC
        {
            get
            {
                return this.MyTransientDHO.dReleasedC;
            }
            set
            {
                this.MyTransientDHO.dReleasedC = value;
            }
        }
        public double EarnedD
        {
            get
            {
                return this.MyTransientDHO.dEarnedD;
            }
            set
            {
                this.MyTransientDHO.dEarnedD = value;
            }
        }
        public double ReleasedD
        {
            get
            {
                return this.MyTransientDHO.dReleasedD;
            }
            set
            {
                this.MyTransientDHO.dReleasedD = value;
            }
        }
        public double EarnedE
        {
            get
            {
                return this.MyTransientDHO.dEarnedE;
            }
            set
            {
                this.MyTransientDHO.dEarnedE = value;
            }
        }
        public double ReleasedE
        {
            get
            {
                return this.MyTransientDHO.dReleasedE;
            }
            set
            {
                this.MyTransientDHO.dReleasedE = value;
            }
        }
        /// <summary>
        /// PenEarn and PenEarn1 are two separate DHO values, dPenEarn and dPenEarn1. NoPenEarn is a
        /// flag kept beside them, and nothing here ties the flag to either amount.
        /// </summary>
        public double PenEarn
        {
            get
            {
                return this.MyTransientDHO.dPenEarn;
            }
            set
            {
                this.MyTransientDHO.dPenEarn = value;
            }
        }
        public double PenEarn1
        {
            get
            {
                return this.MyTransientDHO.dPenEarn1;
            }
            set
            {
                this.MyTransientDHO.dPenEarn1 = value;
            }
        }
        public Boolean NoPenEarn
        {
            get
            {
                return this.MyTransientDHO.bNoPenEarn;
            }
            set
            {
                this.MyTransientDHO.bNoPenEarn = value;
            }
        }
        /// <summary>
        /// QpipEarn and QPIPExp are cased differently, so lookups by property name must use each
        /// spelling exactly as written.
        /// </summary>
        public double QpipEarn
        {
            get
            {
                return this.MyTransientDHO.dQpipEarn;
            }
            set
            {
                this.MyTransientDHO.dQpipEarn = value;
            }
        }
        public double QPIPExp
        {
            get
            {
                return this.MyTransientDHO.dQPIPExp;
            }
            set
            {
                this.MyTransientDHO.dQPIPExp = value;
            }
        }
        /// <summary>
        /// Exposes the DHO member NoRetainVacation under the spelling NoRetianVacation, so lookups
        /// by name must use this spelling.
        /// </summary>
        public bool NoRetianVacation
        {
            get
            {
                return this.MyTransientDHO.NoRetainVacation;
            }
            set
            {
                this.MyTransientDHO.NoRetainVacation = value;
            }
        }

        /// <summary>
        /// The as cast yields null when TransientDHO is another type, and every property above then
        /// throws NullReferenceException; this property has no setter.
        /// </summary>
        public PrlDetailForJobCatRptDHO MyTransientDHO
        {
            get
            {
                return this.TransientDHO as PrlDetailForJobCatRptDHO;
            }

        }
    }
}
