using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    ///     Summary description for OriginalLotDHO.
    /// </summary>    
    public class OriginalLotDHO : TransientDHO
    {
      
        // the key into journal record
        private int m_lId; 
        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }
        // the lot number
        private int m_lInventId; 
        public int lInventId
        {
            get { return m_lInventId; }
            set { m_lInventId = value; }
        }
        // the location number
        private int m_lInvLocId;
        public int lInvLocId
        {
            get { return m_lInvLocId; }
            set { m_lInvLocId = value; }
        }            
        // the lot quantity 
        private double m_dQty; 
        public double dQty
        {
            get { return m_dQty; }
            set { m_dQty = value; }
        }

        // the lot cost 
        private double m_dUnitCost; 
         public double dUnitCost
        {
            get { return m_dUnitCost; }
            set { m_dUnitCost = value; }
        }

        // the journal day 
        private DateTime? m_dtJournal; 
        public DateTime? dtJournal 
        {
            get { return m_dtJournal; }
            set { m_dtJournal = value; }
        }
        
        /// <summary>
        /// overwrite the base Equals function
        /// </summary>
        public override bool Equals(object o) 
        {
			if (o == null) 
			{
				return false;
			}

			// is the reference same
			if (Object.ReferenceEquals(this, o)) 
			{
				return true;
			}
						
			// is the incoming object not of the same type
			if (GetType() != o.GetType())
			{
				return false;
			}
            
            //compare self definition fileds
            OriginalLotDHO theOther = (OriginalLotDHO)o;
            // Lots are compared on every field, including exact quantity and unit cost.
            if ((m_lId != theOther.m_lId) || (m_lInventId != theOther.m_lInventId) || 
                (m_lInvLocId != theOther.m_lInvLocId) || (m_dQty != theOther.m_dQty) ||
                (m_dUnitCost != theOther.m_dUnitCost) ||
                (m_dtJournal != theOther.m_dtJournal))
			{
				return false;
			}
            
            return true;
        }

        /// <summary>
        /// overwrite the GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // The base hash does not use the compared fields.
            return base.GetHashCode();
        }
    }
}
