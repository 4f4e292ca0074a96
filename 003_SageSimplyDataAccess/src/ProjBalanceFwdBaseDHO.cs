/*
 * Holds a balance amount together with project, account and department ids as four mutable fields
 * on top of SimplyDHO. Equals adds the four fields to base.Equals in declaration order. Key,
 * GetHashCode and Clone ignore them.
 */
using System;
using System.Diagnostics;

using Simply.ConnectionManagerService;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Contains attributes and methods that identify <see cref="ProjBalanceFwd"/><br/>
    /// <b><u>FOR BACKWARD COMPATIBILITY ONLY</u></b>
    /// </summary>
    [Serializable]
    public abstract class ProjBalanceFwdBaseDHO : SimplyDHO
    {
        #region Attributes

        /// <summary>
        /// Backs Balance; Equals compares this double exactly, so 0.1 + 0.2 does not match 0.3.
        /// </summary>
        private double m_balAmt;
        /// <summary>
        /// The three ids are plain ints with no check that they refer to anything; each is 0 until
        /// set.
        /// </summary>
        private int m_prjId;
        private int m_acctId;
        private int m_deptId;

        #endregion // Attributes

        #region Constructor

        public ProjBalanceFwdBaseDHO()
        {
        }

        #endregion // Constructor

        #region Properties

        public double Balance
        {
            [DebuggerStepThrough]
            get
            {
                return m_balAmt;
            }

            [DebuggerStepThrough]
            set
            {
                m_balAmt = value;
            }
        }

        public int PrjId
        {
            [DebuggerStepThrough]
            get
            {
                return m_prjId;
            }

            [DebuggerStepThrough]
            set
            {
                m_prjId = value;
            }
        }

        public int AcctId
        {
            [DebuggerStepThrough]
            get
            {
                return m_acctId;
            }

            [DebuggerStepThrough]
            set
            {
                m_acctId = value;
            }
        }

        public int DeptId
        {
            [DebuggerStepThrough]
            get
            {
                return m_deptId;
            }

            [DebuggerStepThrough]
            set
            {
                m_deptId = value;
            }
        }

        #endregion // Properties

        #region Implements Sage.DALRONO.RALNONO.Framework.DataAccess.PersistentDomainObjectBase

        public override KeyInfoBase Key
        {
            get
            {
                // A new KeyInfo<uint> of 0 is built on every read, so the project, account and
                // department ids never reach the key.
                return new KeyInfo<uint>(0);
            }
        }

        #endregion // Implements Sage.DALRONO.RALNONO.Framework.DataAccess.PersistentDomainObjectBase

        #region Overriden System.Object methods

        public override bool Equals(object o)
        {
            if (!base.Equals(o))
                return false;

            // Reached only after base.Equals returned true; a non-null object of another type
            // would make this cast throw InvalidCastException.
            ProjBalanceFwdBaseDHO that = (ProjBalanceFwdBaseDHO)o;
            if (!object.Equals(this.m_balAmt, that.m_balAmt))
                return false;
            if (!object.Equals(this.m_prjId, that.m_prjId))
                return false;
            if (!object.Equals(this.m_acctId, that.m_acctId))
                return false;
            if (!object.Equals(this.m_deptId, that.m_deptId))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // None of the four fields feeds the hash, so changing Balance or an id leaves the hash
            // unchanged.
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // Nothing is copied here; the cast throws InvalidCastException if base.Clone returns
            // another type.
            ProjBalanceFwdBaseDHO clone = (ProjBalanceFwdBaseDHO)(base.Clone());
            return clone;
        }

        #endregion // Overriden System.Object methods
    }
}
