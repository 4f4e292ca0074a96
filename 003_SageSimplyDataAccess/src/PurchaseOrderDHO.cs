/*
 * Holds one purchase order's data on top of the shared order and quote data and adds a DutyStore
 * flag. The key is the integer ID wrapped in KeyInfo<int>. Equality adds the flag to the base
 * comparison, and new revisions are AuditStampRevision objects.
 */
using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;


namespace Sage.Simply.DataAccess
{
    [Serializable]
    public class PurchaseOrderDHO : OrderQuotesDHO
    {
        /// <summary>
        /// Backing field for DutyStore, compared in Equals.
        /// </summary>
        private bool m_dutyStore;

        public PurchaseOrderDHO()
            : base() 
        {
        }

        public PurchaseOrderDHO(int id)
        {
        }

        public bool DutyStore
        {
            [DebuggerStepThrough]
            get { return m_dutyStore; }

            [DebuggerStepThrough]
            set { m_dutyStore = value; }
        }

        #region Overrides

        public override KeyInfoBase Key
        {
            get
            {
                return new KeyInfo<int>(this.ID);
            }
        }

        /// <summary>
        /// Casts only after the base comparison succeeds, then compares the flag that this class
        /// adds.
        /// </summary>
        public override bool Equals(object o)
        {
            if (!base.Equals(o))
                return false;

            PurchaseOrderDHO po = (PurchaseOrderDHO)o;

            //only need to test local members

            if (!object.Equals(m_dutyStore, po.m_dutyStore))
                return false;

            return true;
        }

        /// <summary>
        /// Uses the base hash alone, so objects that Equals treats as equal, which needs base
        /// equality, still produce the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        public override object Clone()
        {
            PurchaseOrderDHO newPo = (PurchaseOrderDHO)base.Clone();
            return newPo;
        }

        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }
        #endregion
    }
}
