/*
 * Loads item rows through InvListRptLiteDLO on the global connection, passing the caller's sort
 * and filter criteria through unchanged, and wraps each returned DHO as an InvListRptLite.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class InvListRptLiteList : TransientEntityList<InvListRptLite>
    {
        public void Load(IBasicList sortCriteria, IBasicList filterCriteria)
        {
            InvListRptLiteDLO dlo = new InvListRptLiteDLO();
            base.TransformDHOList(
                dlo.Load(ConnectionManager.Instance.GlobalOperation, sortCriteria, filterCriteria)
                );
        }

        /// <summary>
        /// A DHO of any type other than InvListRptLiteDHO makes this cast throw
        /// InvalidCastException.
        /// </summary>
        protected override InvListRptLite TransformDHO(TransientDHO dho)
        {
            InvListRptLiteDHO concreteDHO = (InvListRptLiteDHO)dho;
            return new InvListRptLite(concreteDHO);
        }
    }
}
