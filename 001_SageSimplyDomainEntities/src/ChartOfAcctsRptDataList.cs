/*
 * Loads chart-of-accounts rows for one report year through ChartOfAcctsRptDataDLO on the global
 * connection, and wraps each returned DHO as a ChartOfAcctsRptData.
 */
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class ChartOfAcctsRptDataList : TransientEntityList<ChartOfAcctsRptData>
    {
        public void Load(int reportYear)
        {
            ChartOfAcctsRptDataDLO dlo = new ChartOfAcctsRptDataDLO();
            base.TransformDHOList(
                dlo.Load(ConnectionManager.Instance.GlobalOperation, reportYear)
                );
        }

        /// <summary>
        /// The cast throws InvalidCastException for any DHO that is not a ChartOfAcctsRptDataDHO.
        /// </summary>
        protected override ChartOfAcctsRptData TransformDHO(TransientDHO dho)
        {
            ChartOfAcctsRptDataDHO concreteDHO = (ChartOfAcctsRptDataDHO)dho;
            return new ChartOfAcctsRptData(concreteDHO);
        }
    }
}
