using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// The base DHO class for ConsdCurrency Entity
    /// </summary>
    [Serializable]
    public class ConsdCurrencyDHO : SimplyDHO
    {
        #region Data Members

		/// <summary>
		/// CurrId and CompId together form the record key, as used by Key below.
		/// </summary>
		private int m_currId;
		private int m_compId;
		private string m_currDesc = string.Empty;
		private string m_currCode = string.Empty;
		private short m_freq;
		private string m_symbol = string.Empty;
		private short m_symPos;
		private short m_decPlace;
		private string m_decSep = string.Empty;
		private string m_thouSep = string.Empty;
		private bool m_used;
		private bool m_warnOld;
		private bool m_home;
		private string m_centDesc = string.Empty;
		private string m_denomDesc = string.Empty;


        #endregion  //Data Members

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ConsdCurrencyDHO()
        {
        }

		public ConsdCurrencyDHO(int currId, int compId)
        {
        }

        #endregion // Constructors
   
        #region Persistent Properties
        /// <summary>
        /// The < c > CurrId < /c > Property represents the value of the CurrId field.
        /// </summary>
        public int CurrId
        {
            get { return m_currId; }
            set { m_currId = value; }
        }

        /// <summary>
        /// The < c > CompId < /c > Property represents the value of the CompId field.
        /// </summary>
        public int CompId
        {
            get { return m_compId; }
            set { m_compId = value; }
        }

        /// <summary>
        /// The < c > CurrDesc < /c > Property represents the value of the CurrDesc field.
        /// </summary>
        public string CurrDesc
        {
            get { return m_currDesc; }
            set { m_currDesc = value; }
        }

        /// <summary>
        /// The < c > CurrCode < /c > Property represents the value of the CurrCode field.
        /// </summary>
        public string CurrCode
        {
            get { return m_currCode; }
            set { m_currCode = value; }
        }

        /// <summary>
        /// The < c > Freq < /c > Property represents the value of the Freq field.
        /// </summary>
        public short Freq
        {
            get { return m_freq; }
            set { m_freq = value; }
        }

        /// <summary>
        /// The < c > Symbol < /c > Property represents the value of the Symbol field.
        /// </summary>
        public string Symbol
        {
            get { return m_symbol; }
            set { m_symbol = value; }
        }

        /// <summary>
        /// The < c > SymPos < /c > Property represents the value of the SymPos field.
        /// </summary>
        public short SymPos
        {
            get { return m_symPos; }
            set { m_symPos = value; }
        }

        /// <summary>
        /// The < c > DecPlace < /c > Property represents the value of the DecPlace field.
        /// </summary>
        public short DecPlace
        {
            get { return m_decPlace; }
            set { m_decPlace = value; }
        }

        /// <summary>
        /// The < c > DecSep < /c > Property represents the value of the DecSep field.
        /// </summary>
        public string DecSep
        {
            get { return m_decSep; }
            set { m_decSep = value; }
        }

        /// <summary>
        /// The < c > ThouSep < /c > Property represents the value of the ThouSep field.
        /// </summary>
        public string ThouSep
        {
            get { return m_thouSep; }
            set { m_thouSep = value; }
        }

        /// <summary>
        /// The < c > Used < /c > Property represents the value of the Used field.
        /// </summary>
        public bool Used
        {
            get { return m_used; }
            set { m_used = value; }
        }

        /// <summary>
        /// The < c > WarnOld < /c > Property represents the value of the WarnOld field.
        /// </summary>
        public bool WarnOld
        {
            get { return m_warnOld; }
            set { m_warnOld = value; }
        }

        /// <summary>
        /// The < c > Home < /c > Property represents the value of the Home field.
        /// </summary>
        public bool Home
        {
            get { return m_home; }
            set { m_home = value; }
        }

        /// <summary>
        /// The < c > CentDesc < /c > Property represents the value of the CentDesc field.
        /// </summary>
        public string CentDesc
        {
            get { return m_centDesc; }
            set { m_centDesc = value; }
        }

        /// <summary>
        /// The < c > DenomDesc < /c > Property represents the value of the DenomDesc field.
        /// </summary>
        public string DenomDesc
        {
            get { return m_denomDesc; }
            set { m_denomDesc = value; }
        }

        #endregion // Persistent Properties

        #region Methods
        public override KeyInfoBase Key
        {
            // The key combines CurrId and CompId, so two records with the same currency id in
            // different companies have different keys. A new key object is built on every read, so
            // a later change to either id changes the key.
            get { return new KeyInfo<CnCurrKey>(new CnCurrKey(CurrId, CompId)); }
        }

        /// <param name="o">Object to compare with</param>
        /// <returns>True if objects are equal</returns>
        public override bool Equals(Object o)
        {
            if (false == base.Equals(o))
                return false;
			else
			{
				// The cast assumes base.Equals has already returned false for null and for objects
				// that are not ConsdCurrencyDHO; if it does not, this line throws
				// InvalidCastException instead of returning false.
				ConsdCurrencyDHO obj = ((ConsdCurrencyDHO)o);
				// Every persistent field is compared, so records that share a key but differ in
				// any setting are not equal. Any new field must be added here too, or edits to it
				// will not show as a difference.
				if(false == object.Equals(m_currId, obj.m_currId)) return false;
				if(false == object.Equals(m_compId, obj.m_compId)) return false;
				// The string fields start as empty strings, but their setters accept null.
				// object.Equals treats two nulls as equal and null as unequal to an empty string.
				if(false == object.Equals(m_currDesc, obj.m_currDesc)) return false;
				if(false == object.Equals(m_currCode, obj.m_currCode)) return false;
				if(false == object.Equals(m_freq, obj.m_freq)) return false;
				if(false == object.Equals(m_symbol, obj.m_symbol)) return false;
				if(false == object.Equals(m_symPos, obj.m_symPos)) return false;
				if(false == object.Equals(m_decPlace, obj.m_decPlace)) return false;
				if(false == object.Equals(m_decSep, obj.m_decSep)) return false;
				if(false == object.Equals(m_thouSep, obj.m_thouSep)) return false;
				if(false == object.Equals(m_used, obj.m_used)) return false;
				if(false == object.Equals(m_warnOld, obj.m_warnOld)) return false;
				if(false == object.Equals(m_home, obj.m_home)) return false;
				if(false == object.Equals(m_centDesc, obj.m_centDesc)) return false;
				if(false == object.Equals(m_denomDesc, obj.m_denomDesc)) return false;
				return true;
			}
        }

        /// <returns>Returns Hash Value</returns>
        public override int GetHashCode()
        {
            // The hash comes only from the base class and does not use the fields compared in
            // Equals above.
            return base.GetHashCode();
        }

        /// <returns>Returns a clone</returns>
        public override object Clone()
        {
            // No extra copying is done here because every field is a value type or an immutable
            // string, so a memberwise copy cannot share mutable state with the source.
            var obj = (ConsdCurrencyDHO)base.Clone();
            return obj;
        }

        #endregion  // Methods

        #region Revision Methods

        public override Revision CreateNewRevision()
        {
            // Each new revision of this record is an audit stamp revision.
            return new AuditStampRevision();
        }
        #endregion
    }
}
