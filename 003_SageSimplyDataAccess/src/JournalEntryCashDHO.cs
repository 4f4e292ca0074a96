/*
 * Represents a cash journal entry: the shared header from JournalEntryDHO plus the amount paid,
 * the bank account and bank department ids, and a lazily created list of its account lines. The
 * key built from ID and CompId is the same JEntCshKey type that JEntAcctLineCashDHODataSource uses
 * to load those lines as children. Equality, hashing and cloning build on the base versions, and
 * each new revision is an AuditStampRevision.
 */
using System;
using System.Xml.Serialization;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.DataAccess {
    [Serializable]
    public class JournalEntryCashDHO
                     : JournalEntryDHO
    {
        double    m_paid;
        int       m_bankActId;
        int       m_bankDptId;

        /// <summary>
        /// Null until AcctLinesCash is first read.
        /// </summary>
        EntityDHOList m_acctLinesCash;

        public JournalEntryCashDHO()
        {}

        public JournalEntryCashDHO(int id, int compId)
        {}

        public double Paid {
            get { return m_paid; }
            set { m_paid = value; }
        }

        public int BankActId {
            get { return m_bankActId; }
            set { m_bankActId = value; }
        }

        public int BankDptId {
            get { return m_bankDptId; }
            set { m_bankDptId = value; }
        }

        public bool HasAcctLinesCashBeenLoaded
        {
            get { return ! ( null == m_acctLinesCash ); }
        }

        public EntityDHOList AcctLinesCash
        {
            get
            {
                if ( m_acctLinesCash == null )
                {
                    // The data source copies ID and CompId at this moment. If ID is still 0, the
                    // list loads nothing, and a later change to ID does not reach this already
                    // built list.
                    m_acctLinesCash = new EntityDHOList( new JEntAcctLineCashDHODataSource( this ) );

                }
                return m_acctLinesCash;
            }
        }

        public override KeyInfoBase Key
        {
            get
            {
                return new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntCshKey>
                     (new Sage.Simply.DataAccess.KeyInfoWrapper.JEntCshKey
                     (ID, CompId));
            }
        }

        public override bool Equals(object o)
        {
            if ( !base.Equals(o )) return false;

            JournalEntryCashDHO other = (JournalEntryCashDHO)o;

            if ( ! Object.Equals( m_paid, other.m_paid ) ) return false;
	   
            if ( ! Object.Equals(  m_bankActId, other.m_bankActId ) ) return false;
	   
            if ( ! Object.Equals(  m_bankDptId, other.m_bankDptId ) ) return false;
	   
            // Entries whose line lists are both unloaded match here; one loaded and one unloaded
            // never do.
            if ( ! Object.Equals(  m_acctLinesCash, other.m_acctLinesCash ) ) return false;
	   

            return true;
        }

        /// <summary>
        /// Only the base hash is used, so Paid, the bank ids and the line list do not affect it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            JournalEntryCashDHO newObj = (JournalEntryCashDHO ) base.Clone();

            if ( m_acctLinesCash != null )
            {
                // The copy gets a cloned list, not this object's reference; an unloaded list stays
                // null.
                newObj.m_acctLinesCash = ( EntityDHOList ) m_acctLinesCash.Clone() ;
            }

            return newObj;

        }

        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }

    }
}
