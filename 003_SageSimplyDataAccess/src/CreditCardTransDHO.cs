/*
 * Holds one credit card transaction record as a serializable data holder derived from SimplyDHO.
 * It carries a pair of integer identifiers, a nullable date, an amount, cardholder name and
 * address fields, and card, authorization and reference strings. The identifier pair feeds the Key
 * property, which wraps them in a CreditCardTransKey. Equals first defers to the base comparison
 * and then compares each of the seventeen fields declared here in turn, while GetHashCode and
 * Clone defer entirely to the base class.
 */
using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Marks instances as serializable, so every field declared below must itself be serializable,
    /// which holds for the ints, strings, double and nullable DateTime used here.
    /// </summary>
    [Serializable]
    public class CreditCardTransDHO : SimplyDHO
    {
        /// <summary>
        /// Leaves both identifiers at 0, every string empty and the date null, so the Key of a
        /// fresh instance is built from the pair (0, 0).
        /// </summary>
        public CreditCardTransDHO()
        { }

        /// <summary>
        /// Sets only the two identifiers that Key is built from, and every other field keeps its
        /// default.
        /// </summary>
        public CreditCardTransDHO(Int32 SPSTrId, Int32 SPSTrType)
        {
            m_SPSTrId = SPSTrId;
            m_SPSTrType = SPSTrType;
        }

        public int SPSTransId
        {
            [DebuggerStepThrough]
            get { return m_SPSTrId; }
            [DebuggerStepThrough]
            set { m_SPSTrId = value; }
        }
        /// <summary>
        /// One half of the key, and it starts at 0 until a constructor or the setter changes it.
        /// </summary>
        private int m_SPSTrId = 0;

        public int SPSTransType
        {
            [DebuggerStepThrough]
            get { return m_SPSTrType; }
            [DebuggerStepThrough]
            set { m_SPSTrType = value; }
        }
        private int m_SPSTrType = 0;

        public string Source
        {
            [DebuggerStepThrough]
            get { return m_source; }
            [DebuggerStepThrough]
            set { m_source = value; }
        }
        /// <summary>
        /// String fields start empty rather than null, so a fresh instance compares equal field by
        /// field with another fresh instance in Equals.
        /// </summary>
        private string m_source = string.Empty;

        public DateTime? SPSTrDate
        {
            [DebuggerStepThrough]
            get { return m_SPSTrDate; }
            [DebuggerStepThrough]
            set { m_SPSTrDate = value; }
        }
        /// <summary>
        /// Stays null until set, and object.Equals treats two null dates as equal but a null date
        /// and a set date as different.
        /// </summary>
        private DateTime? m_SPSTrDate = null;

        public double Amount
        {
            [DebuggerStepThrough]
            get { return this.m_amount; }
            [DebuggerStepThrough]
            set { this.m_amount = value; }
        }
        /// <summary>
        /// Compared in Equals through object.Equals, so Double.Equals applies: NaN matches NaN, and
        /// 0.0 matches -0.0.
        /// </summary>
        private Double m_amount = 0;

        public string Name
        {
            [DebuggerStepThrough]
            get { return m_name; }
            [DebuggerStepThrough]
            set { m_name = value; }
        }
        private string m_name = string.Empty;

        public string Address1
        {
            [DebuggerStepThrough]
            get { return m_address1; }
            [DebuggerStepThrough]
            set { m_address1 = value; }
        }
        private string m_address1 = string.Empty;

        public string Address2
        {
            [DebuggerStepThrough]
            get { return m_address2; }
            [DebuggerStepThrough]
            set { m_address2 = value; }
        }
        private string m_address2 = string.Empty;

        public string City
        {
            [DebuggerStepThrough]
            get { return m_city; }
            [DebuggerStepThrough]
            set { m_city = value; }
        }
        private string m_city = string.Empty;

        public string ProvState
        {
            [DebuggerStepThrough]
            get { return m_provState; }
            [DebuggerStepThrough]
            set { m_provState = value; }
        }
        private string m_provState = string.Empty;

        public string PostalZip
        {
            [DebuggerStepThrough]
            get { return m_postalZip; }
            [DebuggerStepThrough]
            set { m_postalZip = value; }
        }
        private string m_postalZip = string.Empty;

        public string Country
        {
            [DebuggerStepThrough]
            get { return m_country; }
            [DebuggerStepThrough]
            set { m_country = value; }
        }
        private string m_country = string.Empty;

        public string Comment
        {
            [DebuggerStepThrough]
            get { return m_comment; }
            [DebuggerStepThrough]
            set { m_comment = value; }
        }
        private string m_comment = string.Empty;

        public string Email
        {
            [DebuggerStepThrough]
            get { return m_email; }
            [DebuggerStepThrough]
            set { m_email = value; }
        }
        private string m_email = string.Empty;

        public string CreditCardNum
        {
            [DebuggerStepThrough]
            get { return m_cCNum; }
            [DebuggerStepThrough]
            set { m_cCNum = value; }
        }
        private string m_cCNum = string.Empty;

        public string AuthCode
        {
            [DebuggerStepThrough]
            get { return m_authCode; }
            [DebuggerStepThrough]
            set { m_authCode = value; }
        }
        private string m_authCode = string.Empty;

        public string RefNum
        {
            [DebuggerStepThrough]
            get { return m_refNum; }
            [DebuggerStepThrough]
            set { m_refNum = value; }
        }
        private string m_refNum = string.Empty;
        
        public override KeyInfoBase Key
        {
            // Builds a new key on every read from the current identifiers, so setting SPSTransId
            // to 5 and SPSTransType to 2 yields a key over (5, 2), and later changes to either
            // setter change the key too.
            get { return new KeyInfo<CreditCardTransKey>(new CreditCardTransKey(this.SPSTransId, this.SPSTransType)); }
        }

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        /// <param name="o">The System.Object to compare with the current System.Object</param>
        /// <returns>true if the specified System.Object is equal to the current System.Object; otherwise, false</returns>
        public override bool Equals(object o)
        {
            // A false result from the base comparison ends the check before any field here is
            // read.
            if (!base.Equals(o)) { return false; }
            // If base.Equals returns true for an object that is not a CreditCardTransDHO, this
            // cast throws InvalidCastException.
            CreditCardTransDHO creditCard = (CreditCardTransDHO)o;
            // object.Equals boxes both ints and compares their values, so 7 and 7 match.
            if (!object.Equals(this.m_SPSTrId, creditCard.m_SPSTrId)) { return false; }
            if (!object.Equals(this.m_SPSTrType, creditCard.m_SPSTrType)) { return false; }
            if (!object.Equals(this.m_source, creditCard.m_source)) { return false; }
            // With a nullable date, two unset values match, while one unset value and one set
            // value do not.
            if (!object.Equals(this.m_SPSTrDate, creditCard.m_SPSTrDate)) { return false; }
            if (!object.Equals(this.m_amount, creditCard.m_amount)) { return false; }
            if (!object.Equals(this.m_name, creditCard.m_name)) { return false; }
            if (!object.Equals(this.m_address1, creditCard.m_address1)) { return false; }
            if (!object.Equals(this.m_address2, creditCard.m_address2)) { return false; }
            if (!object.Equals(this.m_city, creditCard.m_city)) { return false; }
            if (!object.Equals(this.m_provState, creditCard.m_provState)) { return false; }
            if (!object.Equals(this.m_postalZip, creditCard.m_postalZip)) { return false; }
            if (!object.Equals(this.m_country, creditCard.m_country)) { return false; }
            if (!object.Equals(this.m_comment, creditCard.m_comment)) { return false; }
            if (!object.Equals(this.m_email, creditCard.m_email)) { return false; }
            if (!object.Equals(this.m_cCNum, creditCard.m_cCNum)) { return false; }
            if (!object.Equals(this.m_authCode, creditCard.m_authCode)) { return false; }
            if (!object.Equals(this.m_refNum, creditCard.m_refNum)) { return false; }
            // Reached only after all seventeen fields have matched.
            return true;
        }

        /// <summary>
        /// Returns a hash code for the current System.Object.
        /// </summary>
        /// <returns>A hash code for the current System.Object</returns>
        public override int GetHashCode()
        {
            // The hash ignores the fields declared in this class, so two instances that differ
            // only in these fields can share a hash code, and Equals is then what tells them
            // apart.
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // The copy is whatever base.Clone produces, cast back to this type, and no field of
            // this class is copied or adjusted here.
            CreditCardTransDHO obj = (CreditCardTransDHO)base.Clone();
            return obj;
        }
    }
}
