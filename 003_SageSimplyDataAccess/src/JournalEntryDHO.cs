/*
 * Abstract base for journal entries that holds the shared header fields: dates, module, journal
 * type, source, comments, currency, exchange rate, record id, payment class, id and company id.
 * The derived classes shown supply their own key, call base.Equals first and then compare the
 * fields they add. Equals compares every header field here, while hashing and cloning are left to
 * SimplyDHO.
 */
using System;
using System.Xml.Serialization;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess {
    [Serializable]
    public abstract class JournalEntryDHO
                     : SimplyDHO
    {
        /// <summary>
        /// Null means no date is set; Equals treats two null dates as equal.
        /// </summary>
        System.Nullable<DateTime>    m_jourDate;
        MODULES    m_module;
        JOURNALTYPES    m_type;
        /// <summary>
        /// The strings start empty rather than null, so the strings of two new entries compare
        /// equal.
        /// </summary>
        string    m_source = string.Empty;
        string    m_comment = string.Empty;
        int    m_currncyId;
        /// <summary>
        /// Equals compares this through Double.Equals, so two NaN rates count as equal, and 0.0
        /// matches -0.0.
        /// </summary>
        double    m_exchRate;
        int    m_recId;
        short    m_pymtClass;
        string    m_comment2 = string.Empty;
        System.Nullable<DateTime>    m_cmt2Date;
        int    m_id;
        int    m_compId;

        public JournalEntryDHO()
        {}

        public System.Nullable<DateTime> JourDate {
            get { return m_jourDate; }
            set { m_jourDate = value; }
        }

        public MODULES Module {
            get { return m_module; }
            set { m_module = value; }
        }

        public JOURNALTYPES Type {
            get { return m_type; }
            set { m_type = value; }
        }

        public string Source {
            get { return m_source; }
            set { m_source = value; }
        }

        public string Comment {
            get { return m_comment; }
            set { m_comment = value; }
        }

        /// <summary>
        /// Named Currency but backed by m_currncyId, which holds an id.
        /// </summary>
        public int Currency {
            get { return m_currncyId; }
            set { m_currncyId = value; }
        }

        public double ExchRate {
            get { return m_exchRate; }
            set { m_exchRate = value; }
        }

        public int RecId {
            get { return m_recId; }
            set { m_recId = value; }
        }

        public short PymtClass {
            get { return m_pymtClass; }
            set { m_pymtClass = value; }
        }

        public string Comment2 {
            get { return m_comment2; }
            set { m_comment2 = value; }
        }

        public System.Nullable<DateTime> Cmt2Date {
            get { return m_cmt2Date; }
            set { m_cmt2Date = value; }
        }

        public int ID {
            get { return m_id; }
            set { m_id = value; }
        }

        public int CompId {
            get { return m_compId; }
            set { m_compId = value; }
        }

        public override KeyInfoBase Key
        {
            // Default key which can be changed by a deriving class
            get { return new KeyInfo<uint>(0); }
        }

        /// <summary>
        /// Checks base.Equals first, then each header field in turn, and returns false at the first
        /// mismatch. Example: two entries that differ only in Comment2 fail at that check even
        /// though ID and CompId match.
        /// </summary>
        public override bool Equals(object o)
        {
            if ( !base.Equals(o )) return false;

            JournalEntryDHO other = (JournalEntryDHO)o;

            if ( ! Object.Equals( m_jourDate, other.m_jourDate ) ) return false;
	   
            if ( ! Object.Equals(  m_module, other.m_module ) ) return false;
	   
            if ( ! Object.Equals(  m_type, other.m_type ) ) return false;
	   
            if ( ! Object.Equals(  m_source, other.m_source ) ) return false;
	   
            if ( ! Object.Equals(  m_comment, other.m_comment ) ) return false;
	   
            if ( ! Object.Equals(  m_currncyId, other.m_currncyId ) ) return false;
	   
            if ( ! Object.Equals(  m_exchRate, other.m_exchRate ) ) return false;
	   
            if ( ! Object.Equals(  m_recId, other.m_recId ) ) return false;
	   
            if ( ! Object.Equals(  m_pymtClass, other.m_pymtClass ) ) return false;
	   
            if ( ! Object.Equals(  m_comment2, other.m_comment2 ) ) return false;
	   
            if ( ! Object.Equals( m_cmt2Date, other.m_cmt2Date ) ) return false;
	   
            if ( ! Object.Equals(  m_id, other.m_id ) ) return false;
	   
            if ( ! Object.Equals(  m_compId, other.m_compId ) ) return false;
	   

            return true;
        }

        /// <summary>
        /// Only the base hash is used, so none of the header fields here change it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Adds no copying of its own; the copy is whatever base.Clone returns, cast to this type.
        /// </summary>
        public override object Clone()
        {
            JournalEntryDHO newObj = (JournalEntryDHO ) base.Clone();
            return newObj;

        }

    }
}
