/*
 * Loads the data records for one department and wraps each as an AcctDeptNode entity, with
 * TransformDHO doing the wrapping; Clone copies the entries into a new list.
 */
using System;

using Sage.Simply.DataAccess;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities
{ 
    public class AcctDeptNodeList : TransientEntityList<AcctDeptNode>
    {
        public void Load(int deptId)
        {
			TransformDHOList(new AcctDeptNodeDLO().Load(ConnectionManager.Instance.GlobalOperation, deptId));
        }
        /// <summary>
        /// Does a shallow copy -- does not clone the string or sub children entities.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            AcctDeptNodeList retList = new AcctDeptNodeList();
            this.CopyTo(retList);
            return retList;
        }

        protected override AcctDeptNode TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho)
        {
            // The cast throws InvalidCastException if a record of any other DHO type reaches this
            // list.
            AcctDeptNodeDHO myDHO = (AcctDeptNodeDHO)dho;
            return new AcctDeptNode(myDHO);
        }
    }
}
