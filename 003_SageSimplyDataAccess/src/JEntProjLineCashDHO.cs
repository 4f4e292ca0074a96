/*
 * Adds an integer PerPaid to a project line of a journal entry and gives the line a four-part key:
 * entry id, account line number, project line number and company id. JEntProjLineCashDLO reads and
 * writes these objects, mapping PerPaid to the lPerPaid column. Equality adds PerPaid to the base
 * check, while hashing and cloning stay with the base.
 */
namespace Sage.Simply.DataAccess
{
    using System;
    using System.Diagnostics;

    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    [Serializable]
    public class JEntProjLineCashDHO : JEntProjLineDHO
    {
        /// <summary>
        /// lPerPaid:
        /// </summary>
        private int m_perPaid;

        public JEntProjLineCashDHO() : base() { }

        public JEntProjLineCashDHO(
            int jEntId,
            short lineNumAc,
            short lineNumPj,
            int compId)
        {
        }

        public int PerPaid
        {
            [DebuggerStepThrough]
            get { return m_perPaid; }
            [DebuggerStepThrough]
            set { m_perPaid = value; }
        }

        #region Overrides of EntityDHO

        public override KeyInfoBase Key
        {
            // The four parts go in the same order as the DLO's PrimaryKeyColumnNames and
            // GetKeyFromReader, so a key built here equals one read back from the table.
            get { return new KeyInfo<JEntCPKey>(new JEntCPKey(this.JEntId, this.LineNumAc, this.LineNumPj, this.CompId)); }
        }

        public override bool Equals(object o) 
        {
            if (!base.Equals(o))
                return false;

            JEntProjLineCashDHO toObj = (JEntProjLineCashDHO) o;

            if (!Object.Equals(m_perPaid, toObj.m_perPaid))
                return false;

            return true;
        }

        /// <summary>
        /// Only the base hash is used; Equals needs base.Equals first, so equal objects still share
        /// a hash.
        /// </summary>
        public override int GetHashCode() 
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            JEntProjLineCashDHO o = (JEntProjLineCashDHO) base.Clone();

            return o;
        }
        #endregion
    }
}
