/*
 * Holds one serial-number row of sixteen values: InventId, InvLocId, InvLotId and UnitCost,
 * followed by twelve fields with the same names and types as those in
 * SelectAllSerialNumberForTransacDHO. Properties only pass values through to their backing fields.
 * SerialNumberRefreshAssignWindowDLO fills them by position, and Equals compares all sixteen.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    public class SerialNumberRefreshAssignWindowDHO : TransientDHO
    {
        #region Members

        /// <summary>
        /// The two classes are unrelated types even where their fields match, so the exact-type
        /// check in Equals makes an instance of one never equal an instance of the other.
        /// </summary>
        private int m_inventId;
        private int m_invLocId;
        private int m_invLotId;
        private double m_unitCost;
        /// <summary>
        /// Nullable dates start as null and strings start as string.Empty. The numbers start at
        /// zero and the bool at false, so two fresh instances compare equal.
        /// </summary>
        private DateTime? m_entDate = null;
        private int m_serialNumId;
        private int m_serialNumInvLotId;
        private DateTime? m_auditStampDate = null;
        private DateTime? m_auditStampTime = null;
        private string m_auditStampUser = string.Empty;
        private string m_auditStampOrigUser = string.Empty;
        private string m_serialNumStr = string.Empty;
        private short m_serialNumStatus;
        private short m_serialNumITJour;
        private string m_serialNumSource = string.Empty;
        private bool m_serialNumTrfLoc;

        #endregion // Members

        #region Properties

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
        public int InvLotId
        {
            get { return m_invLotId; }
            set { m_invLotId = value; }
        }
        public double UnitCost
        {
            get { return m_unitCost; }
            set { m_unitCost = value; }
        }
        public DateTime? EntDate
        {
            get { return m_entDate; }
            set { m_entDate = value; }
        }
        public int SerialNumId
        {
            get { return m_serialNumId; }
            set { m_serialNumId = value; }
        }
        public int SerialNumInvLotId
        {
            get { return m_serialNumInvLotId; }
            set { m_serialNumInvLotId = value; }
        }
        public DateTime? AuditStampDate
        {
            get { return m_auditStampDate; }
            set { m_auditStampDate = value; }
        }
        public DateTime? AuditStampTime
        {
            get { return m_auditStampTime; }
            set { m_auditStampTime = value; }
        }
        public string AuditStampUser
        {
            get { return m_auditStampUser; }
            set { m_auditStampUser = value; }
        }
        public string AuditStampOrigUser
        {
            get { return m_auditStampOrigUser; }
            set { m_auditStampOrigUser = value; }
        }
        public string SerialNumStr
        {
            get { return m_serialNumStr; }
            set { m_serialNumStr = value; }
        }
        public short SerialNumStatus
        {
            get { return m_serialNumStatus; }
            set { m_serialNumStatus = value; }
        }
        public short SerialNumITJour
        {
            get { return m_serialNumITJour; }
            set { m_serialNumITJour = value; }
        }
        public string SerialNumSource
        {
            get { return m_serialNumSource; }
            set { m_serialNumSource = value; }
        }
        public bool SerialNumTrfLoc
        {
            get { return m_serialNumTrfLoc; }
            set { m_serialNumTrfLoc = value; }
        }

        #endregion // Properties

        #region Methods

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The same-reference check returns true before any field is read.
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // The runtime types must match exactly, so a derived instance never equals a base one.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }
            SerialNumberRefreshAssignWindowDHO detailDHO = (SerialNumberRefreshAssignWindowDHO)obj;
            // The first field that differs returns false. m_unitCost is compared as an exact
            // double, so a cost of 10.1 reached by two different calculations can differ in the
            // last bit and make the rows unequal. A NaN cost makes two distinct instances unequal.
            // Two null dates match, and strings compare ordinally and case-sensitively.
            if (this.m_inventId != detailDHO.m_inventId ||
                this.m_invLocId != detailDHO.m_invLocId ||
                this.m_invLotId != detailDHO.m_invLotId ||
                this.m_unitCost != detailDHO.m_unitCost ||
                this.m_entDate != detailDHO.m_entDate ||
                this.m_serialNumId != detailDHO.m_serialNumId ||
                this.m_serialNumInvLotId != detailDHO.m_serialNumInvLotId ||
                this.m_auditStampDate != detailDHO.m_auditStampDate ||
                this.m_auditStampTime != detailDHO.m_auditStampTime ||
                this.m_auditStampUser != detailDHO.m_auditStampUser ||
                this.m_auditStampOrigUser != detailDHO.m_auditStampOrigUser ||
                this.m_serialNumStr != detailDHO.m_serialNumStr ||
                this.m_serialNumStatus != detailDHO.m_serialNumStatus ||
                this.m_serialNumITJour != detailDHO.m_serialNumITJour ||
                this.m_serialNumSource != detailDHO.m_serialNumSource ||
                this.m_serialNumTrfLoc != detailDHO.m_serialNumTrfLoc )
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion // Methods;
    }
}
