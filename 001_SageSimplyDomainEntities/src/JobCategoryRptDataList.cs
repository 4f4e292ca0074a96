/*
 * Loads job category report rows for the ids in jobCatIds through JobCategoryRptDataDLO on the
 * global connection, and wraps each DHO as a JobCategoryRptData.
 */
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class JobCategoryRptDataList : TransientEntityList<JobCategoryRptData>
    {
        public void Load(IList jobCatIds)
        {
            JobCategoryRptDataDLO dlo = new JobCategoryRptDataDLO();
            base.TransformDHOList(
                dlo.Load(ConnectionManager.Instance.GlobalOperation, jobCatIds)
                );
        }

        /// <summary>
        /// The cast throws InvalidCastException for any DHO that is not a JobCategoryRptDataDHO.
        /// </summary>
        protected override JobCategoryRptData TransformDHO(TransientDHO dho)
        {
            JobCategoryRptDataDHO concreteDHO = (JobCategoryRptDataDHO)dho;
            return new JobCategoryRptData(concreteDHO);
        }
    }
}
