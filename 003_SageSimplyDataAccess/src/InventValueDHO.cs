using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Summary description for InventValueDHO.
    /// </summary>    
    public class InventValueDHO : TransientDHO
    {
        private int m_lId;
        /// <summary>
        /// Field SBS_OBJ_INVENT.recid
        /// </summary>
        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        private double m_dCostStk;
        /// <summary>
        /// Field SBS_OBJ_INVENT.coststk
        /// </summary>
        public double dCostStk
        {
            get { return m_dCostStk; }
            set { m_dCostStk = value; }
        }

        private int m_lAcNAsset;
        /// <summary>
        /// Field SBS_OBJ_INVENT.acntasset
        /// </summary>
        public int lAcNAsset
        {
            get { return m_lAcNAsset; }
            set { m_lAcNAsset = value; }
        }

        private int m_lAcNExp;
        /// <summary>
        /// Field SBS_OBJ_INVENT.acntexp
        /// </summary>
        public int lAcNExp
        {
            get { return m_lAcNExp; }
            set { m_lAcNExp = value; }
        }

        private int m_lAcNVar;
        /// <summary>
        /// Field SBS_OBJ_INVENT.acntvar
        /// </summary>
        public int lAcNVar
        {
            get { return m_lAcNVar; }
            set { m_lAcNVar = value; }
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
            InventValueDHO theOther = (InventValueDHO)o; 
            // Exact double comparison on the stock cost means values that differ only by rounding
            // are not equal.
            if ((m_lId != theOther.m_lId) || 
                (m_dCostStk != theOther.m_dCostStk) || 
                (m_lAcNAsset != theOther.m_lAcNAsset) || 
                (m_lAcNExp != theOther.m_lAcNExp) || 
                (m_lAcNVar != theOther.m_lAcNVar))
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
            // The hash is built from the integer fields compared in Equals.
            return m_lId ^ (m_lAcNAsset << 7) ^ (m_lAcNExp << 14) ^ (m_lAcNVar << 21);
        }
    }
}
