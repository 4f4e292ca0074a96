/*
 * Holds one project-allocation row for a journal entry account line: entry id, account and project
 * line numbers, project, two amounts and company id. JourEntPrjRptDataDLO selects these rows by
 * journal number, account line and company id. It then fills the seven properties by column
 * position, in declaration order. Equals compares all seven fields by value.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    public class JourEntPrjRptDataDHO : TransientDHO
    {

        #region Properties
        /** @cond ACS_INTERNAL */
        private int m_lJEntId;
        public int lJEntId { get { return m_lJEntId; } set { m_lJEntId = value; } }

        private short m_nLineNumAc;
        public short nLineNumAc { get { return m_nLineNumAc; } set { m_nLineNumAc = value; } }

        private short m_nLineNumPj;
        public short nLineNumPj { get { return m_nLineNumPj; } set { m_nLineNumPj = value; } }

        private int m_lPrjId;
        public int lPrjId { get { return m_lPrjId; } set { m_lPrjId = value; } }

        private double m_dAmount;
        public double dAmount { get { return m_dAmount; } set { m_dAmount = value; } }

        private double m_dAmountFor;
        public double dAmountFor { get { return m_dAmountFor; } set { m_dAmountFor = value; } }

        private int m_lCompId;
        public int lCompId { get { return m_lCompId; } set { m_lCompId = value; } }
        #endregion

        #region GetHashcode and Equals methods
        /// <summary>
        /// Default implementation of IEquatable defined equality
        /// </summary>
        /// <param name="o">The object to be compared.</param>
        /// <returns><b>true</b> if the Object is a DHO 
        /// and its attributes are identical to the attributes of this instance.<br/>
        /// Otherwise, <b>false</b>.</returns>
        public override bool Equals(Object o)
        {
            if (o == null)
            {
                return false;
            }
            else if (Object.ReferenceEquals(this, o))
            {
                return true;
            }
            else if (this.GetType() != o.GetType())
            {
                return false;
            }

            JourEntPrjRptDataDHO dho = (JourEntPrjRptDataDHO)o;
            // The two amounts are doubles compared with !=, so a NaN amount makes an instance
            // unequal to any other instance, even one built from the same row.
            if  ((   m_lJEntId        != dho.m_lJEntId
                  || m_nLineNumAc     != dho.m_nLineNumAc
                  || m_nLineNumPj     != dho.m_nLineNumPj
                  || m_lPrjId         != dho.m_lPrjId
                  || m_dAmount        != dho.m_dAmount
                  || m_dAmountFor     != dho.m_dAmountFor
                  || m_lCompId        != dho.m_lCompId))
                  return false;

            return true;

        }
        /// <summary>
        /// Uses the TransientDHO base hash rather than the seven fields compared in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }
}
