/*
 * Holds one cash journal entry account line: the inherited line fields plus PerPaid and a lazily
 * built list of cash project lines for this line. Its key is the entry id, line number and company
 * id, and Equals, GetHashCode and Clone extend the base versions with this class's own fields.
 */
using System;
using System.Xml.Serialization;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.DataAccess {
    [Serializable]
    public class JEntAcctLineCashDHO
                     : JEntAcctLineDHO
    {
        int    m_perPaid;

        /// <summary>
        /// Null until ProjectLinesCash is first read.
        /// </summary>
        EntityDHOList m_projectLinesCash;

        public JEntAcctLineCashDHO()
        {}

        public JEntAcctLineCashDHO(int jEntId, short lineNum, int compId)
        {}

        public int PerPaid {
            get { return m_perPaid; }
            set { m_perPaid = value; }
        }

        /// <summary>
        /// Lets a caller test for the child list without reading ProjectLinesCash, which would
        /// create it.
        /// </summary>
        public bool HasProjectLinesCashBeenLoaded
        {
            get { return ! ( null == m_projectLinesCash ); }
        }

        public EntityDHOList ProjectLinesCash
        {
            get
            {
                if ( m_projectLinesCash == null )
                {
                    // The list and its data source are built from this line on first read; later
                    // reads return the same list.
                    m_projectLinesCash = new EntityDHOList( new JEntProjLineCashDHODataSource( this ) );

                }
                return m_projectLinesCash;
            }
        }

        public override KeyInfoBase Key
        {
            get
            {
                return new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntCAKey>
                     (new Sage.Simply.DataAccess.KeyInfoWrapper.JEntCAKey
                     (JEntId, LineNum, CompId));
            }
        }

        public override bool Equals(object o)
        {
            if ( !base.Equals(o )) return false;

            JEntAcctLineCashDHO other = (JEntAcctLineCashDHO)o;

            if ( ! Object.Equals( m_perPaid, other.m_perPaid ) ) return false;
	   
            // Object.Equals makes two unloaded (null) lists match, while a loaded list never
            // matches an unloaded one.
            if ( ! Object.Equals(  m_projectLinesCash, other.m_projectLinesCash ) ) return false;
	   

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            JEntAcctLineCashDHO newObj = (JEntAcctLineCashDHO ) base.Clone();

            if ( m_projectLinesCash != null )
            {
                // The copy gets the cloned list instead of this object's reference; an unloaded
                // list stays null in the copy.
                newObj.m_projectLinesCash = ( EntityDHOList ) m_projectLinesCash.Clone() ;
            }

            return newObj;

        }

    }
}
