using System;
using System.Diagnostics;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
/// <summary>
/// Marked serializable so memo objects can be copied or passed through serialization. Only the
/// fields of this class and its bases take part.
/// </summary>
[Serializable]
    public class CusMemoDHO : SimplyDHO
    {
        public CusMemoDHO()
            : base()
        { }

        /// <summary>
        /// Sets CusId to the given customer id.
        /// </summary>
        public CusMemoDHO(int cusId)
            : base()
        {
            m_cusId = cusId;
        }

        #region Public Properties
        private int m_cusId;
        public int CusId
        {
            [DebuggerStepThrough]
            get { return m_cusId; }
            [DebuggerStepThrough]
            set { m_cusId = value; }
        }

        private string m_memo = String.Empty;

        public string Memo
        {
            [DebuggerStepThrough]
            get { return m_memo; }
            [DebuggerStepThrough]
            set { m_memo = value; }
        }

        private DateTime? m_dateToDo;

        public DateTime? DateToDo
        {
            [DebuggerStepThrough]
            get { return m_dateToDo; }
            [DebuggerStepThrough]
            set { m_dateToDo = value; }
        }

        #endregion

        /// <summary>
        /// Key property for CusMemo DHO
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                // The key is built fresh from CusId on every call, so changing CusId changes the
                // key.
                return new KeyInfo<int>(CusId);
            }
        }

        #region Method Overrides

        /// <summary>
        /// Fast implementation making use of knowledge of properties of the class
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool Equals(object o)
        {
            // The base comparison runs first, so the cast below only runs once base.Equals has
            // already accepted o.
            if (!base.Equals(o))
            {
                return false;
            }
            CusMemoDHO other = (CusMemoDHO)o;
            // Object.Equals compares the memo by string value and the nullable date by value, and
            // treats two nulls as equal.
            if (
                !Object.Equals(this.m_cusId, other.m_cusId)
                || !Object.Equals(this.m_memo, other.m_memo)
                || !Object.Equals(this.m_dateToDo, other.m_dateToDo)
               )
                return false; //not equal
            return true;//equal
        }

        /// <summary>
        /// GetHashCode() Method
        /// </summary>
        /// <returns>Hash Code</returns>
        public override int GetHashCode()
        {
            // Only the base hash is used, so objects that are equal here still share the hash that
            // base.Equals relies on.
            return base.GetHashCode();
        }

        /// <summary>
        /// Clone() Method
        /// </summary>
        /// <returns>The cloned CusMemoDHO object</returns>
        public override object Clone()
        {
            CusMemoDHO dho = (CusMemoDHO)base.Clone();

            return dho;
        }

        /// <summary>
        /// CreateNewRevision() Method
        /// </summary>
        /// <returns>A new AuditStampReivion object</returns>
        public override Revision CreateNewRevision()
        {
            // Memos get an audit-stamp style revision, the same scheme CurrencyInfoDLO checks in
            // its where clause.
            return new AuditStampRevision();
        }

        #endregion
    }
}
