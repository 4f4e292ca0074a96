/*
 * Holds one record as fifteen fields: CompId (int) and Lang (short) form the key, exposed as a new
 * KeyInfo<CompTrmKey> on each Key read, and thirteen further short values are plain data. The
 * two-argument constructor sets just the key, leaving every other field at zero. Equals requires
 * base.Equals first and then compares all fifteen fields, while hashing and cloning come from the
 * base class and revisions are created as AuditStampRevision.
 */
namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    
    [Serializable]
    public class CompTermDHO : SimplyDHO
    {
        #region Private variables.

        /// <summary>
        /// The thirteen non-key short fields each hold a value from -32768 to 32767, start at 0 in
        /// a new instance and play no part in Key.
        /// </summary>
        private short m_aPInv;
        private short m_aPPay;
        private short m_aPPur;
        private short m_aPVen;
        private short m_aRCus;
        private short m_aRInv;
        private short m_aRRec;
        private short m_aRSal;
        /// <summary>
        /// The only int field; together with m_lang it makes up the key.
        /// </summary>
        private int m_compId;
        /// <summary>
        /// Second key part, a short like the data fields rather than an int like m_compId.
        /// </summary>
        private short m_lang;
        private short m_purOrder;
        private short m_purQuote;
        private short m_salOrder;
        private short m_salQuote;
        /// <summary>
        /// Exposed through WorkCompBoard; Equals still compares it directly as m_wcb.
        /// </summary>
        private short m_wcb;
        #endregion

        #region Contructors

        /// <summary>
        /// Leaves CompId and Lang at 0, so Key is built from CompTrmKey(0, 0) until both are set.
        /// </summary>
        public CompTermDHO() : base()
        {
        }

        /// <summary>
        /// The arguments are stored as CompId and Lang, which form the key.
        /// </summary>
        public CompTermDHO(int compId, short lang) : base()
        {
            // For example, new CompTermDHO(5, 1) reports a Key over CompTrmKey(5, 1), with all
            // thirteen other fields at 0.
            m_compId = compId;
            m_lang = lang;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Setters here store the value with no range or consistency check; DebuggerStepThrough
        /// makes the debugger step over these accessors.
        /// </summary>
        public short APInv
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_aPInv; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_aPInv = value; }
        }

        public short APPay
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_aPPay; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_aPPay = value; }
        }

        public short APPur
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_aPPur; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_aPPur = value; }
        }

        public short APVen
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_aPVen; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_aPVen = value; }
        }

        public short ARCus
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_aRCus; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_aRCus = value; }
        }

        public short ARInv
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_aRInv; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_aRInv = value; }
        }

        public short ARRec
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_aRRec; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_aRRec = value; }
        }

        public short ARSal
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_aRSal; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_aRSal = value; }
        }

        /// <summary>
        /// Changing CompId or Lang changes the Key this object reports, because Key is rebuilt from
        /// them on every read.
        /// </summary>
        public int CompId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_compId; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_compId = value; }
        }

        public short Lang
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_lang; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_lang = value; }
        }

        public short PurOrder
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_purOrder; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_purOrder = value; }
        }

        public short PurQuote
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_purQuote; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_purQuote = value; }
        }

        public short SalOrder
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_salOrder; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_salOrder = value; }
        }

        public short SalQuote
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_salQuote; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_salQuote = value; }
        }

        public short WorkCompBoard
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_wcb; }
            [System.Diagnostics.DebuggerStepThrough]
            set { m_wcb = value; }
        }

        #endregion

        #region Properties from EntityDHO

        /// <summary>
        /// <see cref="EntityDHO.Key"/> 
        /// </summary>
        /// <returns><see cref="EntityDHO.Key"/></returns>
        public override KeyInfoBase Key
        {
            get
            {
                // Argument order is CompId then Lang; a fresh key object is built on each read, so
                // it tracks the current property values.
                var keyInfo = new KeyInfo<CompTrmKey>(new CompTrmKey(CompId, Lang));
                return keyInfo;
            }
        }

        #endregion

        #region Methods from object

        /// <summary>
        /// <see cref="object.Equals(System.Object)"/>
        /// </summary>
        /// <param name="o"></param>
        /// <returns>Returns true if equal, false otherwise</returns>
        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }

            // Relies on base.Equals having returned false for any object that is not a
            // CompTermDHO; otherwise this cast throws InvalidCastException.
            CompTermDHO dho = (CompTermDHO)o;
            // All fifteen fields must match, key fields included; Object.Equals boxes each pair
            // and compares by value, so one differing short, such as APPay 3 against 4, makes the
            // objects unequal.
            if (!(Object.Equals(m_aPInv, dho.m_aPInv) && 
                Object.Equals(m_aPPay, dho.m_aPPay) && 
                Object.Equals(m_aPPur, dho.m_aPPur) && 
                Object.Equals(m_aPVen, dho.m_aPVen) && 
                Object.Equals(m_aRCus, dho.m_aRCus) && 
                Object.Equals(m_aRInv, dho.m_aRInv) && 
                Object.Equals(m_aRRec, dho.m_aRRec) && 
                Object.Equals(m_aRSal, dho.m_aRSal) && 
                Object.Equals(m_compId, dho.m_compId) && 
                Object.Equals(m_lang, dho.m_lang) && 
                Object.Equals(m_purOrder, dho.m_purOrder) && 
                Object.Equals(m_purQuote, dho.m_purQuote) && 
                Object.Equals(m_salOrder, dho.m_salOrder) && 
                Object.Equals(m_salQuote, dho.m_salQuote) && 
                Object.Equals(m_wcb, dho.m_wcb)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// <see cref="Object.GetHashCode()"/>
        /// </summary>
        /// <returns>The loose identity hash key for the object instance.</returns>
        public override int GetHashCode()
        {
            // Only the base computes the hash; none of these fifteen fields are combined into it
            // here.
            return base.GetHashCode();
        }

        #endregion

        #region Methods from ICloneable

        /// <summary>
        /// Performs a deep copy
        /// </summary>
        /// <returns>A new object that is a copy of the current instance</returns>
        public override object Clone()
        {
            // No field is copied in this override, so copying the fifteen values rests on
            // base.Clone, which must return a CompTermDHO for the cast to succeed.
            CompTermDHO copyDHO = (CompTermDHO)base.Clone();
            return copyDHO;
        }
        #endregion

        #region Methods from EntityDHO

        /// <summary>
        /// This method is used for making new revisions.
        /// </summary>
        /// <returns>A new object that can be used for making new revisions</returns>
        public override Revision CreateNewRevision()
        {
            // A new AuditStampRevision is created on every call, so no revision object is shared
            // between calls.
            return new AuditStampRevision();
        }

        #endregion
    }
}
