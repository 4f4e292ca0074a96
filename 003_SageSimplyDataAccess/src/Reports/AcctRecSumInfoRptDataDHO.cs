using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data holder class for Account Reconciliation Summary report
    /// summary data
    /// </summary>
    [Serializable]
    public class AcctRecSumInfoRptDataDHO : TransientDHO
    {
        /// <summary>
        /// To name the property to this attribute.
        /// </summary>
        private int m_lId;
        private int m_lAcctId;
        private DateTime? m_dtStatEnd;
        private DateTime? m_dtPosted;
        private DateTime? m_dtLastRC;
        private double m_dBalFwd;
        private double m_dEndBal;
        private DateTime? m_dtBookBal;
        private double m_dBalOnPost;
        private bool m_bPosted;
        private double m_dGLBalFw;
        private int m_lVersion;

        /// <summary>
        /// Set/Get the value of the br sequence ID
        /// </summary>
        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }
        /// <summary>
        /// Set/Get the value of account Id
        /// </summary>
        public int lAcctId
        {
            get { return m_lAcctId; }
            set { m_lAcctId = value; }
        }
        /// <summary>
        /// Set/Get the value of the BR ending date 
        /// </summary>
        public DateTime? dtStatEnd
        {
            get { return m_dtStatEnd; }
            set { m_dtStatEnd = value; }
        }
        /// <summary>
        /// Set/Get the value of the post date
        /// </summary>
        public DateTime? dtPosted
        {
            get { return m_dtPosted; }
            set { m_dtPosted = value; }
        }
        /// <summary>
        /// Set/Get the value of last rec date
        /// </summary>
        public DateTime? dtLastRC
        {
            get { return m_dtLastRC; }
            set { m_dtLastRC = value; }
        }
        /// <summary>
        /// Set/Get the value of balance forward
        /// </summary>
        public double dBalFwd
        {
            get { return m_dBalFwd; }
            set { m_dBalFwd = value; }
        }
        /// <summary>
        /// Set/Get the value of end balance
        /// </summary>
        public double dEndBal
        {
            get { return m_dEndBal; }
            set { m_dEndBal = value; }
        }
        /// <summary>
        /// Set/Get the value of the book balance date
        /// </summary>
        public DateTime? dtBookBal
        {
            get { return m_dtBookBal; }
            set { m_dtBookBal = value; }
        }
        /// <summary>
        /// Set/Get the value of the balance on post
        /// </summary>
        public double dBalOnPost
        {
            get { return m_dBalOnPost; }
            set { m_dBalOnPost = value; }
        }
        /// <summary>
        /// Set/Get the value of the posted flag
        /// </summary>
        public bool bPosted
        {
            get { return m_bPosted; }
            set { m_bPosted = value; }
        }
        /// <summary>
        /// Set/Get the value of the GL balance forwared
        /// </summary>
        public double dGLBalFw
        {
            get { return m_dGLBalFw; }
            set { m_dGLBalFw = value; }
        }
        /// <summary>
        /// Set/Get the value of the bank rec summary version
        /// </summary>
        public int lVersion
        {
            get { return m_lVersion; }
            set { m_lVersion = value; }
        }

        /// <summary>
        /// Equals function override
        /// </summary>
        /// <param name="o">Object to compare</param>
        /// <returns>true if objects are the same</returns>
        public override bool Equals(object o)
        {
            if (o == null) return false;
            if (object.ReferenceEquals(this, o)) return true;
            if (this.GetType() != o.GetType()) return false;
            AcctRecSumInfoRptDataDHO other = (AcctRecSumInfoRptDataDHO)o;

            if ((this.m_lId == other.m_lId) &&
                (this.m_lAcctId == other.m_lAcctId) &&
                (this.m_dtStatEnd == other.m_dtStatEnd) &&
                (this.m_dtPosted == other.m_dtPosted) &&
                (this.m_dtLastRC == other.m_dtLastRC) &&
                (this.m_dBalFwd == other.m_dBalFwd) &&
                (this.m_dEndBal == other.m_dEndBal) &&
                (this.m_dtBookBal == other.m_dtBookBal) &&
                (this.m_dBalOnPost == other.m_dBalOnPost) &&
                (this.m_bPosted == other.m_bPosted) &&
                (this.m_dGLBalFw == other.m_dGLBalFw) &&
                (this.m_lVersion == other.m_lVersion))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Get hash code override
        /// </summary>
        /// <returns>the hash code</returns>
        public override int GetHashCode()
        {
            // The hash code comes from the base class, while Equals compares all twelve fields.
            return base.GetHashCode();
        }
    }
}
