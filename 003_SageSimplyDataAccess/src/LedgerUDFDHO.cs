/*
 * Abstract base for ledger records that adds the record ID and five user-defined text fields on
 * top of SimplyDHO. Equals chains to the base and then compares the ID and the five strings.
 * GetHashCode and Clone defer to the base, so subclasses that chain to these inherit the same
 * rules.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// The user-defined fields every ledger record has: the record's ID and five text fields.
    /// </summary>
    [Serializable()]
    public abstract class LedgerUDFDHO : SimplyDHO
    {
        int m_id;
        /// <summary>
        /// The text fields have no initialiser and start as null, unlike DHOs that default their
        /// strings to empty.
        /// </summary>
        string m_usrDfnd1;
        string m_usrDfnd2;
        string m_usrDfnd3;
        string m_usrDfnd4;
        string m_usrDfnd5;

        public LedgerUDFDHO() { }

        #region Properties
        public int ID
        {
            get { return m_id; }
            set { m_id = value; }
        }
        public string UsrDfnd1
        {
            get { return m_usrDfnd1; }
            set { m_usrDfnd1 = value; }
        }
        public string UsrDfnd2
        {
            get { return m_usrDfnd2; }
            set { m_usrDfnd2 = value; }
        }
        public string UsrDfnd3
        {
            get { return m_usrDfnd3; }
            set { m_usrDfnd3 = value; }
        }
        public string UsrDfnd4
        {
            get { return m_usrDfnd4; }
            set { m_usrDfnd4 = value; }
        }
        public string UsrDfnd5
        {
            get { return m_usrDfnd5; }
            set { m_usrDfnd5 = value; }
        }
        #endregion

        #region DHOBaseImplementation Overrides
        /// <summary>
        /// When base.Equals returns false the method stops before the cast. object.Equals on the
        /// strings treats two nulls as equal and a null against an empty string as unequal.
        /// </summary>
        public override Boolean Equals(object o)
        {
            if (base.Equals(o) == false) return false;
            LedgerUDFDHO other = (LedgerUDFDHO)o;
            return this.m_id == other.m_id
                && object.Equals(this.m_usrDfnd1, other.m_usrDfnd1)
                && object.Equals(this.m_usrDfnd2, other.m_usrDfnd2)
                && object.Equals(this.m_usrDfnd3, other.m_usrDfnd3)
                && object.Equals(this.m_usrDfnd4, other.m_usrDfnd4)
                && object.Equals(this.m_usrDfnd5, other.m_usrDfnd5);
        }
        /// <summary>
        /// The hash ignores ID and the text fields, so it never changes when they are edited.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override object Clone()
        {
            // The fields are values and strings, so the member copy of the base clone is enough.
            return (LedgerUDFDHO)base.Clone();
        }
        #endregion
    }
}
