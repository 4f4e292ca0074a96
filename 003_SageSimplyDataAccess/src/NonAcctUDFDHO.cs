/*
 * Abstract data holder that adds five independent boolean flags to LedgerUDFDHO. It folds the
 * flags into equality on top of the base comparison, and it keeps the base hash and base clone.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess
{
    [Serializable()]
    public abstract class NonAcctUDFDHO : LedgerUDFDHO
    {
        bool m_popInfo1;
        bool m_popInfo2;
        bool m_popInfo3;
        bool m_popInfo4;
        bool m_popInfo5;
        public NonAcctUDFDHO() { }

        #region Properties

        public bool PopInfo1
        {
            get { return m_popInfo1; }
            set { m_popInfo1 = value; }
        }

        public bool PopInfo2
        {
            get { return m_popInfo2; }
            set { m_popInfo2 = value; }
        }
       
        public bool PopInfo3
        {
            get { return m_popInfo3; }
            set { m_popInfo3 = value; }
        }
        
        public bool PopInfo4
        {
            get { return m_popInfo4; }
            set { m_popInfo4 = value; }
        }
       
        public bool PopInfo5
        {
            get { return m_popInfo5; }
            set { m_popInfo5 = value; }
        }
       

        #endregion

        #region DHOBaseImplementation Overrides

        /// <summary>
        /// Builds a new KeyInfo holding 0 on every read, so all instances report the same key
        /// value.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return new KeyInfo<UInt32>(0); }
        }

        /// <summary>
        /// Runs the base comparison first; the cast happens only after base.Equals accepts o. Then
        /// every one of the five flags must match.
        /// </summary>
        public override Boolean Equals(object o)
        {
            if (base.Equals(o) == false) return false;
            NonAcctUDFDHO other = (NonAcctUDFDHO)o;

if(!object.Equals(this.m_popInfo1, other.m_popInfo1) || 
!object.Equals(this.m_popInfo2, other.m_popInfo2) || 
!object.Equals(this.m_popInfo3, other.m_popInfo3) || 
!object.Equals(this.m_popInfo4, other.m_popInfo4) || 
!object.Equals(this.m_popInfo5, other.m_popInfo5))
{
return false;
}

            return true;
        }

        /// <summary>
        /// Uses only the base hash, so the flags never affect it. Objects that are equal here are
        /// also equal in the base, so their hashes still agree.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Returns the base clone cast to this type, with no extra step here.
        /// </summary>
        public override object Clone()
        {
            NonAcctUDFDHO obj = (NonAcctUDFDHO)base.Clone();
            return obj;
        }

        #endregion
    }

}
