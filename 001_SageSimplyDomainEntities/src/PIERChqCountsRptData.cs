using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Summary description for PIERChqCountsRptData.
    /// </summary>
    public class PIERChqCountsRptData : TransientEntity
    {
        // Make sure these two lines are in every collection entity class
        public PIERChqCountsRptData()
        {
            // Create a database handling object for entity to use for load/save
            PIERChqCountsRptDataDHO dho = new PIERChqCountsRptDataDHO();						
            // Set the entity to use the database handling object
            this.TransientDHO = dho;
        }
        /// <summary>
        /// Wraps a DHO that the data layer has already filled.
        /// </summary>
        public PIERChqCountsRptData(PIERChqCountsRptDataDHO dho) : base(dho)
        {
        }
        public int EmpId
        {
            get
            {
                return this.MyTransientDHO.lEmpId;
            }
            set
            {
                this.MyTransientDHO.lEmpId = value;
            }
        }
        /// <summary>
        /// The number of pay cheques counted for EmpId in the loaded range, held as a long.
        /// </summary>
        public long PayChqCount
        {
            get
            {
                return this.MyTransientDHO.PayChqCount;
            }
            set
            {
                this.MyTransientDHO.PayChqCount = value;
            }
        }

        public PIERChqCountsRptDataDHO MyTransientDHO
        {
            get
            {
                return this.TransientDHO as PIERChqCountsRptDataDHO;
            }

        }
    }
}
