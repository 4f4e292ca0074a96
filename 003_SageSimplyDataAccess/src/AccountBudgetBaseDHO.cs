/*
 * Holds one budget row of thirteen per-period double amounts for an account id and a department
 * id, exposed through plain get/set properties with no validation. Equals first defers to the
 * SimplyDHO base and then compares both ids and every period field. GetHashCode and Clone pass
 * straight through to the base. Key returns a fixed zero key, which AccountBudgetDHO replaces with
 * a key built from the account and department ids.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess
{
    #region AccountBudgetBaseDHO Class

    /// <summary>
    /// A data transfer object class that represents the <b>actbgt</b> table.
    /// </summary>
    [Serializable]
    public abstract class AccountBudgetBaseDHO : SimplyDHO
    {
        #region Namespace Variables
        ///<summary>acctId</summary>
        private int m_acctId;
        ///<summary>deptId</summary>
        private int m_deptId;
        ///<summary>period1</summary>
        private double m_period1;
        ///<summary>period2</summary>
        private double m_period2;
        ///<summary>period3</summary>
        private double m_period3;
        ///<summary>period4</summary>
        private double m_period4;
        ///<summary>period5</summary>
        private double m_period5;
        ///<summary>period6</summary>
        private double m_period6;
        ///<summary>period7</summary>
        private double m_period7;
        ///<summary>period8</summary>
        private double m_period8;
        ///<summary>period9</summary>
        private double m_period9;
        ///<summary>period10</summary>
        private double m_period10;
        ///<summary>period11</summary>
        private double m_period11;
        ///<summary>period12</summary>
        private double m_period12;
        ///<summary>period13</summary>
        private double m_period13;
        #endregion // Namespace Variables
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public AccountBudgetBaseDHO()
        {
        }
        #endregion // Constructors

        #region Properties
        /// <summary>
        /// Gets/Sets AcctNum
        /// </summary>
        public int AcctNum
        {
            // DebuggerStepThrough makes the debugger step over this accessor rather than into it,
            // and every accessor in this class carries it. AcctNum reads and writes m_acctId, the
            // field that Equals compares and that AccountBudgetDHO feeds into its key.
            [DebuggerStepThrough]
            get { return m_acctId; }
            [DebuggerStepThrough]
            set { m_acctId = value; }
        }
        /// <summary>
        /// Gets/Sets DeptId
        /// </summary>
        public int DeptId
        {
            // DeptId is the second half of the record's identity: Equals compares it, and
            // AccountBudgetDHO pairs it with AcctNum to build its key.
            [DebuggerStepThrough]
            get { return m_deptId; }
            [DebuggerStepThrough]
            set { m_deptId = value; }
        }
        /// <summary>
        /// Gets/Sets Period1
        /// </summary>
        public double Period1
        {
            // Period1 through Period13 accept any double, including negatives and NaN; nothing
            // here bounds them or checks them against one another.
            [DebuggerStepThrough]
            get { return m_period1; }
            [DebuggerStepThrough]
            set { m_period1 = value; }
        }
        /// <summary>
        /// Gets/Sets Period2
        /// </summary>
        public double Period2
        {
            [DebuggerStepThrough]
            get { return m_period2; }
            [DebuggerStepThrough]
            set { m_period2 = value; }
        }
        /// <summary>
        /// Gets/Sets Period3
        /// </summary>
        public double Period3
        {
            [DebuggerStepThrough]
            get { return m_period3; }
            [DebuggerStepThrough]
            set { m_period3 = value; }
        }
        /// <summary>
        /// Gets/Sets Period4
        /// </summary>
        public double Period4
        {
            [DebuggerStepThrough]
            get { return m_period4; }
            [DebuggerStepThrough]
            set { m_period4 = value; }
        }
        /// <summary>
        /// Gets/Sets Period5
        /// </summary>
        public double Period5
        {
            [DebuggerStepThrough]
            get { return m_period5; }
            [DebuggerStepThrough]
            set { m_period5 = value; }
        }
        /// <summary>
        /// Gets/Sets Period6
        /// </summary>
        public double Period6
        {
            [DebuggerStepThrough]
            get { return m_period6; }
            [DebuggerStepThrough]
            set { m_period6 = value; }
        }
        /// <summary>
        /// Gets/Sets Period7
        /// </summary>
        public double Period7
        {
            [DebuggerStepThrough]
            get { return m_period7; }
            [DebuggerStepThrough]
            set { m_period7 = value; }
        }
        /// <summary>
        /// Gets/Sets Period8
        /// </summary>
        public double Period8
        {
            [DebuggerStepThrough]
            get { return m_period8; }
            [DebuggerStepThrough]
            set { m_period8 = value; }
        }
        /// <summary>
        /// Gets/Sets Period9
        /// </summary>
        public double Period9
        {
            [DebuggerStepThrough]
            get { return m_period9; }
            [DebuggerStepThrough]
            set { m_period9 = value; }
        }
        /// <summary>
        /// Gets/Sets Period10
        /// </summary>
        public double Period10
        {
            [DebuggerStepThrough]
            get { return m_period10; }
            [DebuggerStepThrough]
            set { m_period10 = value; }
        }
        /// <summary>
        /// Gets/Sets Period11
        /// </summary>
        public double Period11
        {
            [DebuggerStepThrough]
            get { return m_period11; }
            [DebuggerStepThrough]
            set { m_period11 = value; }
        }
        /// <summary>
        /// Gets/Sets Period12
        /// </summary>
        public double Period12
        {
            [DebuggerStepThrough]
            get { return m_period12; }
            [DebuggerStepThrough]
            set { m_period12 = value; }
        }
        /// <summary>
        /// Gets/Sets Period13
        /// </summary>
        public double Period13
        {
            // Period13 is the last field in the Equals chain; a new field added to this class must
            // also be added to that chain, or comparisons will ignore it.
            [DebuggerStepThrough]
            get { return m_period13; }
            [DebuggerStepThrough]
            set { m_period13 = value; }
        }

        #endregion

        #region Framework methods
        /// <inheritdoc />
        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
        {
            // A new KeyInfo is built on each read, and every instance gets the same zero key, so
            // this key cannot tell two records apart; AccountBudgetDHO overrides it with an
            // account-and-department key.
            get
            {
                // This DHO isn't bound to the DB so we are using default key 0
                return new KeyInfo<uint>(0);
            }
        }

        /// <inheritdoc />
        public override bool Equals(object o)
        {
            // When the base comparison fails, no field here is read. If o is not an
            // AccountBudgetBaseDHO yet base.Equals returns true, the cast below throws
            // InvalidCastException.
            if (!base.Equals(o))
                return false;

            AccountBudgetBaseDHO comp = (AccountBudgetBaseDHO)o;
            // object.Equals boxes each value and uses the type's own Equals, so two NaN periods
            // count as equal here, whereas == would treat them as different; 0.0 and -0.0 still
            // compare equal. The first mismatching field ends the chain. For example, two budgets
            // for account 1200, department 0, that differ only by a Period7 of 500.0 against
            // 500.01 return false at the Period7 test.
            if (!object.Equals(m_acctId, comp.m_acctId) ||
                !object.Equals(m_deptId, comp.m_deptId) ||
                !object.Equals(m_period1, comp.m_period1) ||
                !object.Equals(m_period2, comp.m_period2) ||
                !object.Equals(m_period3, comp.m_period3) ||
                !object.Equals(m_period4, comp.m_period4) ||
                !object.Equals(m_period5, comp.m_period5) ||
                !object.Equals(m_period6, comp.m_period6) ||
                !object.Equals(m_period7, comp.m_period7) ||
                !object.Equals(m_period8, comp.m_period8) ||
                !object.Equals(m_period9, comp.m_period9) ||
                !object.Equals(m_period10, comp.m_period10) ||
                !object.Equals(m_period11, comp.m_period11) ||
                !object.Equals(m_period12, comp.m_period12) ||
                !object.Equals(m_period13, comp.m_period13))
                return false;

            // Reached only when base.Equals held and all fifteen fields matched.
            return true;
        }
        /// <inheritdoc />
        public override int GetHashCode()
        {
            // This override adds none of the id or period fields to the hash and returns the
            // SimplyDHO value unchanged.
            return base.GetHashCode();
        }
        /// <inheritdoc />
        public override object Clone()
        {
            // No field is assigned here, so the clone holds whatever base.Clone produced; the cast
            // throws InvalidCastException if that object is not an AccountBudgetBaseDHO.
            AccountBudgetBaseDHO dhoClone = (AccountBudgetBaseDHO)base.Clone();
            return dhoClone;
        }
        #endregion // Framework methods

    }

    #endregion // AccountBudgetBaseDHO Class
}
