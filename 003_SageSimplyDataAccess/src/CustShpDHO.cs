/*
 * Holds one customer shipping address as a serializable record: the owning customer id, the
 * record's own id, a default-address flag, and name, contact, street, region, postal, phone, fax
 * and email text. Toward the data layer, its identity is the Key built from Id alone, while Equals
 * compares every field after the base check passes. Clone and CreateNewRevision hand their work to
 * the base class and to a fresh AuditStampRevision.
 */
using System;
using System.Diagnostics;

namespace Sage.Simply.DataAccess
{
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    [Serializable()]
    public class CustShpDHO : SimplyDHO
    {
        private int m_custId;
        private int m_id;
        private bool m_defAddr;
        /// <summary>
        /// Every string field starts as string.Empty, so a new record reads empty text rather than
        /// null. The setters still accept null, and Equals treats two nulls as equal.
        /// </summary>
        private string m_addrName = string.Empty;
        private string m_addrNameF = string.Empty;
        private string m_shipCntc = string.Empty;
        private string m_shipStrt1 = string.Empty;
        private string m_shipStrt2 = string.Empty;
        private string m_shipCity = string.Empty;
        private string m_shipPrvSt = string.Empty;
        private string m_shipCnty = string.Empty;
        private string m_shipPstZp = string.Empty;
        private string m_shipPhn1 = string.Empty;
        private string m_shipPhn2 = string.Empty;
        private string m_shipFax = string.Empty;
        private string m_shipEmail = string.Empty;

        public CustShpDHO()
        {
        }

        public CustShpDHO(int id)
        {
        }

        public int CustId
        {
            [DebuggerStepThrough]
            get { return m_custId; }
            [DebuggerStepThrough]
            set { m_custId = value; }
        }

        public int Id
        {
            [DebuggerStepThrough]
            get { return m_id; }
            [DebuggerStepThrough]
            set { m_id = value; }
        }

        public string AddrName
        {
            [DebuggerStepThrough]
            get { return m_addrName; }
            [DebuggerStepThrough]
            set { m_addrName = value; }
        }

        public string AddrNameF
        {
            [DebuggerStepThrough]
            get { return m_addrNameF; }
            [DebuggerStepThrough]
            set { m_addrNameF = value; }
        }

        /// <summary>
        /// From here on, the address property names drop the ship prefix that their backing fields
        /// carry. For example, Contact reads and writes m_shipCntc, and City reads and writes
        /// m_shipCity.
        /// </summary>
        public string Contact
        {
            [DebuggerStepThrough]
            get { return m_shipCntc; }
            [DebuggerStepThrough]
            set { m_shipCntc = value; }
        }

        public string Street1
        {
            [DebuggerStepThrough]
            get { return m_shipStrt1; }
            [DebuggerStepThrough]
            set { m_shipStrt1 = value; }
        }

        public string Street2
        {
            [DebuggerStepThrough]
            get { return m_shipStrt2; }
            [DebuggerStepThrough]
            set { m_shipStrt2 = value; }
        }

        public string City
        {
            [DebuggerStepThrough]
            get { return m_shipCity; }
            [DebuggerStepThrough]
            set { m_shipCity = value; }
        }

        public string ProvState
        {
            [DebuggerStepThrough]
            get { return m_shipPrvSt; }
            [DebuggerStepThrough]
            set { m_shipPrvSt = value; }
        }

        public string Country
        {
            [DebuggerStepThrough]
            get { return m_shipCnty; }
            [DebuggerStepThrough]
            set { m_shipCnty = value; }
        }

        public string PostalZip
        {
            [DebuggerStepThrough]
            get { return m_shipPstZp; }
            [DebuggerStepThrough]
            set { m_shipPstZp = value; }
        }

        public string ShipPhn1
        {
            [DebuggerStepThrough]
            get { return m_shipPhn1; }
            [DebuggerStepThrough]
            set { m_shipPhn1 = value; }
        }

        public string ShipPhn2
        {
            [DebuggerStepThrough]
            get { return m_shipPhn2; }
            [DebuggerStepThrough]
            set { m_shipPhn2 = value; }
        }

        public string ShipFax
        {
            [DebuggerStepThrough]
            get { return m_shipFax; }
            [DebuggerStepThrough]
            set { m_shipFax = value; }
        }

        public string ShipEmail
        {
            [DebuggerStepThrough]
            get { return m_shipEmail; }
            [DebuggerStepThrough]
            set { m_shipEmail = value; }
        }

        public bool DefAddr
        {
            [DebuggerStepThrough]
            get { return m_defAddr; }
            [DebuggerStepThrough]
            set { m_defAddr = value; }
        }

        /// <summary>
        /// A new key is built from the current Id on each read, so changing Id changes the key.
        /// CustId takes no part in it, so two records with the same Id but different customers
        /// yield keys holding the same value.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return new KeyInfo<int>(Id); }
        }

        /// <summary>
        /// Passes only if the base check passes and all sixteen fields match. Object.Equals boxes
        /// the int and bool fields and compares their values, so a CustId of 5 equals 5 even though
        /// two boxes are involved.
        /// </summary>
        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }
            // The cast assumes o is a CustShpDHO once base.Equals has returned true. An object of
            // any other type reaching this line would raise InvalidCastException.
            CustShpDHO castObj = (CustShpDHO)o;

            if (!(
           Object.Equals(this.m_custId, castObj.m_custId) && Object.Equals(this.m_id, castObj.m_id) && Object.Equals(this.m_addrName, castObj.m_addrName) && Object.Equals(this.m_addrNameF, castObj.m_addrNameF) && Object.Equals(this.m_shipCntc, castObj.m_shipCntc) && Object.Equals(this.m_shipStrt1, castObj.m_shipStrt1) && Object.Equals(this.m_shipStrt2, castObj.m_shipStrt2) && Object.Equals(this.m_shipCity, castObj.m_shipCity) && Object.Equals(this.m_shipPrvSt, castObj.m_shipPrvSt) && Object.Equals(this.m_shipCnty, castObj.m_shipCnty) && Object.Equals(this.m_shipPstZp, castObj.m_shipPstZp) && Object.Equals(this.m_shipPhn1, castObj.m_shipPhn1) && Object.Equals(this.m_shipPhn2, castObj.m_shipPhn2) && Object.Equals(this.m_shipFax, castObj.m_shipFax) && Object.Equals(this.m_shipEmail, castObj.m_shipEmail) && Object.Equals(this.m_defAddr, castObj.m_defAddr) 
            ))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The hash comes from the base class alone. None of the fields that Equals compares feed
        /// into it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// No field is copied here. The result is whatever base.Clone produced, cast back to this
        /// type.
        /// </summary>
        public override object Clone()
        {
            CustShpDHO clone = (CustShpDHO)base.Clone();
            return clone;
        }

        /// <summary>
        /// Each call returns a new AuditStampRevision instance.
        /// </summary>
        public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }
    }
}
