/*
 * Holds one tInvExt row for an item at one location: the last sale date, the value and quantity
 * figures, the year-to-date and prior sales, cost and transaction counts. Its key combines the
 * item id and the location id. Equals checks the base first and then every field. GetHashCode and
 * Clone defer to SimplyDHO, and new revisions are audit-stamp revisions.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder for tInvExt: an inventory item's figures at one location, keyed by item and
    /// location.
    /// </summary>
    [Serializable]
    public class InvExtDHO : SimplyDHO
    {
        public InvExtDHO()
        {
        }

        /// <summary>
        /// InventId and InvLocId together form the key. Changing either one after the row is stored
        /// changes which row the key refers to.
        /// </summary>
        public int InventId
        {
            get { return m_inventId; }
            set { m_inventId = value; }
        }

        public int InvLocId
        {
            get { return m_invLocId; }
            set { m_invLocId = value; }
        }

        /// <summary>
        /// Nullable, so an item never sold at this location keeps null rather than a placeholder
        /// date.
        /// </summary>
        public DateTime? LastSold
        {
            get { return m_lastSold; }
            set { m_lastSold = value; }
        }

        public double ValAtFStr
        {
            get { return m_valAtFStr; }
            set { m_valAtFStr = value; }
        }

        public double ValAtClr
        {
            get { return m_valAtClr; }
            set { m_valAtClr = value; }
        }

        public double QtyAtFStr
        {
            get { return m_qtyAtFStr; }
            set { m_qtyAtFStr = value; }
        }

        public double QtyAtClr
        {
            get { return m_qtyAtClr; }
            set { m_qtyAtClr = value; }
        }

        public double YTDAmtSld
        {
            get { return m_yTDAmtSld; }
            set { m_yTDAmtSld = value; }
        }

        public double PrAmtSld
        {
            get { return m_prAmtSld; }
            set { m_prAmtSld = value; }
        }

        public double YTDUntSld
        {
            get { return m_yTDUntSld; }
            set { m_yTDUntSld = value; }
        }

        public double PrUntSld
        {
            get { return m_prUntSld; }
            set { m_prUntSld = value; }
        }

        public double YTDCOGS
        {
            get { return m_yTDCOGS; }
            set { m_yTDCOGS = value; }
        }

        public double PriorCOGS
        {
            get { return m_priorCOGS; }
            set { m_priorCOGS = value; }
        }

        public int YTDNumTx
        {
            get { return m_yTDNumTx; }
            set { m_yTDNumTx = value; }
        }

        public int PrNumTx
        {
            get { return m_prNumTx; }
            set { m_prNumTx = value; }
        }

        /// <summary>
        /// A new InvExtKey is built from the current item and location ids on every read, so two
        /// objects with the same pair have equal key contents.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return new KeyInfo<InvExtKey>(new InvExtKey(InventId, InvLocId)); }
        }

        public override bool Equals(object o)
        {
            // When base.Equals returns false the method stops before the cast, so only objects the
            // base has accepted reach it.
            if (!base.Equals(o))
            {
                return false;
            }
            InvExtDHO other = (InvExtDHO)o;
            // Object.Equals on the nullable date boxes null as null, so two unsold rows compare
            // equal. For the doubles it treats NaN as equal to NaN.
            if (!Object.Equals(this.m_inventId, other.m_inventId)
                || !Object.Equals(this.m_invLocId, other.m_invLocId)
                || !Object.Equals(this.m_lastSold, other.m_lastSold)
                || !Object.Equals(this.m_valAtFStr, other.m_valAtFStr)
                || !Object.Equals(this.m_valAtClr, other.m_valAtClr)
                || !Object.Equals(this.m_qtyAtFStr, other.m_qtyAtFStr)
                || !Object.Equals(this.m_qtyAtClr, other.m_qtyAtClr)
                || !Object.Equals(this.m_yTDAmtSld, other.m_yTDAmtSld)
                || !Object.Equals(this.m_prAmtSld, other.m_prAmtSld)
                || !Object.Equals(this.m_yTDUntSld, other.m_yTDUntSld)
                || !Object.Equals(this.m_prUntSld, other.m_prUntSld)
                || !Object.Equals(this.m_yTDCOGS, other.m_yTDCOGS)
                || !Object.Equals(this.m_priorCOGS, other.m_priorCOGS)
                || !Object.Equals(this.m_yTDNumTx, other.m_yTDNumTx)
                || !Object.Equals(this.m_prNumTx, other.m_prNumTx))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The hash comes only from the base, so rows differing only in their inventory figures may
        /// share a hash. Equals still separates them.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The member copy of the base clone is enough here, because every field is a value type or
        /// a nullable value type.
        /// </summary>
        public override object Clone()
        {
            return (InvExtDHO)base.Clone();
        }

        /// <summary>
        /// New revisions of this record are AuditStampRevision objects.
        /// </summary>
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }

        private int m_inventId;
        private int m_invLocId;
        private DateTime? m_lastSold;
        private double m_valAtFStr;
        private double m_valAtClr;
        private double m_qtyAtFStr;
        private double m_qtyAtClr;
        private double m_yTDAmtSld;
        private double m_prAmtSld;
        private double m_yTDUntSld;
        private double m_prUntSld;
        private double m_yTDCOGS;
        private double m_priorCOGS;
        private int m_yTDNumTx;
        private int m_prNumTx;
    }
}
