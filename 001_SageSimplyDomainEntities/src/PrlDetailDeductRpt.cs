using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Summary description for PrlDetailDeductRpt.
    /// </summary>
    public class PrlDetailDeductRpt : TransientEntity
    {
        // Make sure these two lines are in every collection entity class
        public PrlDetailDeductRpt()
        {
            // Create a database handling object for entity to use for load/save
            PrlDetailDeductRptDHO dho = new PrlDetailDeductRptDHO();						
            // Set the entity to use the database handling object
            this.TransientDHO = dho;
        }
        /// <summary>
        /// Wraps a DHO that the data layer has already filled.
        /// </summary>
        public PrlDetailDeductRpt(PrlDetailDeductRptDHO dho) : base(dho)
        {
        }
        /// <summary>
        /// DetId ties this deduction row to a payroll detail record.
        /// </summary>
        public int DetId
        {
            get
            {
                return this.MyTransientDHO.lDetId;
            }
            set
            {
                this.MyTransientDHO.lDetId = value;
            }
        }
        public int DedId
        {
            get
            {
                return this.MyTransientDHO.lDedId;
            }
            set
            {
                this.MyTransientDHO.lDedId = value;
            }
        }
        /// <summary>
        /// Deduction amount for one pay period.
        /// </summary>
        public double DedPerPd
        {
            get
            {
                return this.MyTransientDHO.dDedPerPd;
            }
            set
            {
                this.MyTransientDHO.dDedPerPd = value;
            }
        }

        public PrlDetailDeductRptDHO MyTransientDHO
        {
            get
            {
                return this.TransientDHO as PrlDetailDeductRptDHO;
            }

        }



    }
}
