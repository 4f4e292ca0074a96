/*
 * Fills a list of DepartmentData through DepartmentDataDLO on the global connection operation,
 * either from current data or from a numbered history set. The returned holders are passed to
 * TransformDHOList, and TransformDHO wraps each one.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class DepartmentDataList : TransientEntityList<DepartmentData>
    {
        public void Load()
        {
            TransformDHOList(new DepartmentDataDLO().Load(ConnectionManager.Instance.GlobalOperation));
        }

        /// <summary>
        /// histSet is handed to the DLO as is; this class does not check its range.
        /// </summary>
        public void LoadHist(int histSet)
        {
            TransformDHOList(new DepartmentDataDLO().LoadHist(ConnectionManager.Instance.GlobalOperation, histSet));
        }

        protected override DepartmentData TransformDHO(TransientDHO dho)
        {
            // Fails with InvalidCastException if the holder is not a DepartmentDataDHO.
            DepartmentDataDHO myDHO = (DepartmentDataDHO)dho;
            return new DepartmentData(myDHO);
        }
    }
}
