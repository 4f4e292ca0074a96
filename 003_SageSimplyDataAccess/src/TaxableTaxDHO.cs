using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder for tTaxdTax: one tax that is itself taxed by another (taxed and taxer tax
    /// authorities), valid from a first to a last revision.
    /// </summary>
    [Serializable]
    public class TaxableTaxDHO : SimplyDHO
    {
        private int m_firstRev;
        private int m_lastRev;
        private int m_taxedId;
        private int m_taxerId;

        public TaxableTaxDHO()
        {
        }

        public int FirstRev
        {
            get { return m_firstRev; }
            set { m_firstRev = value; }
        }

        public int LastRev
        {
            get { return m_lastRev; }
            set { m_lastRev = value; }
        }

        public int TaxedId
        {
            get { return m_taxedId; }
            set { m_taxedId = value; }
        }

        public int TaxerId
        {
            get { return m_taxerId; }
            set { m_taxerId = value; }
        }

        public override KeyInfoBase Key
        {
            get { return new KeyInfo<TaxdTaxKey>(new TaxdTaxKey(FirstRev, TaxedId, TaxerId)); }
        }

        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }
            TaxableTaxDHO other = (TaxableTaxDHO)o;
            return m_firstRev == other.m_firstRev && m_lastRev == other.m_lastRev
                && m_taxedId == other.m_taxedId && m_taxerId == other.m_taxerId;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            return (TaxableTaxDHO)base.Clone();
        }
    }
}
