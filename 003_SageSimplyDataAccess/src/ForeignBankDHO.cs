using System;
using System.Diagnostics;

using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;


namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data harness object for ForeignBank.
    /// </summary>
    [Serializable]
    public class ForeignBankDHO : SimplyDHO
    {
        private short m_module;
        private int m_currncyId;
        private int m_acctId;
        private int m_acctDptId;

        /// <summary>
        /// Lets the user define a separate bank account to use with
        /// foreign currencies.
        /// </summary>
        public ForeignBankDHO() { }

        /// <summary>
        /// Editor constructor.
        /// </summary>
        public ForeignBankDHO(short module, int currncyId)
        {
            // Module and currency id together form the key, so the editor constructor sets exactly
            // these.
            m_module = module;
            m_currncyId = currncyId;
        }
        #region Public and private properties
        public short Module
        {
            [DebuggerStepThrough]
            get { return m_module; }
            [DebuggerStepThrough]
            set { m_module = value; }
        }
        public int CurrncyId
        {
            [DebuggerStepThrough]
            get { return m_currncyId; }
            [DebuggerStepThrough]
            set { m_currncyId = value; }
        }
        /// <summary>
        /// Chart of Account assigned to currency.
        /// </summary>
        public int AcctId
        {
            [DebuggerStepThrough]
            get { return m_acctId; }
            [DebuggerStepThrough]
            set { m_acctId = value; }
        }
        /// <summary>
        /// Chart of Account assigned to currency.
        /// </summary>
        public int AcctDptId
        {
            [DebuggerStepThrough]
            get { return m_acctDptId; }
            [DebuggerStepThrough]
            set { m_acctDptId = value; }
        }

        public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
        {
            // The key is made of Module and CurrncyId. AcctId and AcctDptId are data, so one bank
            // account per module and currency is addressed.
            get { return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<FrgnBnkKey>(
                new FrgnBnkKey(Module, CurrncyId)); }
        }
        #endregion
        #region Public methods and properties
        /// <summary>
		/// Determines equality with another object.
		/// </summary>
		/// <param name="o">The other object.</param>
		/// <returns>True if equal.</returns>
		public override bool Equals(object o)
		{
			// The base comparison runs before the cast, then all four fields are compared.
			if (!base.Equals(o))
				return false;
			ForeignBankDHO thatDHO = (ForeignBankDHO)o;
			if (!Object.Equals(m_module, thatDHO.m_module))
				return false;
			if (!Object.Equals(m_currncyId, thatDHO.m_currncyId))
				return false;
			if (!Object.Equals(m_acctId, thatDHO.m_acctId))
				return false;
			if (!Object.Equals(m_acctDptId, thatDHO.m_acctDptId))
				return false;
			return true;
		}
		/// <summary>
		/// Gets the hash code for this object.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		/// <summary>
        /// Clones the DHO.
        /// </summary>
        /// <returns>A cloned object.</returns>
        public override Object Clone()
        {
            // Cloning is left to the base class.
            ForeignBankDHO clone = (ForeignBankDHO)base.Clone();
            return clone;
        }
		/// <summary>
        /// Creates a new revision
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision() 
        {
            // Saves of this object use an audit-stamp revision, so its updates are checked against
            // the previous stamp.
            return new AuditStampRevision();
        }
		#endregion
    }
}
