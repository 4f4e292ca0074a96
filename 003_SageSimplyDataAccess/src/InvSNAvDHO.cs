/*
 * A serializable record that holds an inventory id, serial number, serial-number id, status and
 * BOM flag. Its Key is built only from InventId and SerialNum. Equals first defers to the base
 * comparison and then compares all five fields. Hashing and cloning are left entirely to the
 * SimplyDHO base.
 */
using System;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    [Serializable]
    public class InvSNAvDHO : SimplyDHO
    {

        private int         m_inventId;
        private int         m_invSNumId;
        private short       m_status;
        private bool        m_bom;
        /// <summary>
        /// Starts as an empty string, so a DHO built with the parameterless constructor has a
        /// non-null SerialNum.
        /// </summary>
        private string      m_serialNum = string.Empty;

        public InvSNAvDHO()
        {
        }
        public InvSNAvDHO(int inventId, string serialNum)
        {
            m_inventId = inventId;
            m_serialNum = serialNum;
        }
        #region Public Properties

        public int InventId
        {
            get { return m_inventId; }
            set {m_inventId = value; }
        }
        public string SerialNum
        {
            get { return m_serialNum; }
            set {m_serialNum = value; }
        }
        public int InvSNumId
        {
            get { return m_invSNumId; }
            set {m_invSNumId = value; }
        }
        public short Status
        {
            get { return m_status; }
            set {m_status = value; }
        }
        public bool BOM
        {
            get { return m_bom; }
            set {m_bom = value; }
        }
        #endregion


        #region KeyInfo Definition

        /// <summary>
        /// Access the unique key for this DHO which is made up of 
        /// InventId and SerialNum.
        /// </summary>
        public override KeyInfoBase Key 
        { 
            // A new key object is built from the current property values on each read, so changing
            // InventId or SerialNum changes the key returned afterwards.
            get { return new KeyInfo<InvSNAvKey>(new InvSNAvKey(this.InventId, this.SerialNum)); } 
        }

        #endregion

        #region Equality, Hashing, and Cloning

        public override bool Equals(object o)
        {
            // The cast below runs only after base.Equals has returned true for o.
            if (!base.Equals(o)) return false;
            InvSNAvDHO rhs = (InvSNAvDHO) o;
            
            // Object.Equals compares the boxed numbers and the bool by value, and the two strings
            // by content, with null matching only null.
            if (!Object.Equals(m_inventId, rhs.m_inventId)) return false;
            if (!Object.Equals(m_serialNum, rhs.m_serialNum)) return false;
            if (!Object.Equals(m_invSNumId, rhs.m_invSNumId)) return false;
            if (!Object.Equals(m_status, rhs.m_status)) return false;
            if (!Object.Equals(m_bom, rhs.m_bom)) return false;         
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            InvSNAvDHO clone;
            // No field-by-field copying happens here; the result is whatever base.Clone returns,
            // cast to this type.
            clone = (InvSNAvDHO) base.Clone();
            return clone;
        }
		
        #endregion  
    }
}
