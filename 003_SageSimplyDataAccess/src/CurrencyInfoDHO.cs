/*
 * Holds one currency's settings as plain fields behind get/set properties, and the setters do not
 * check the values they are given. The key is built from ID. Equals first defers to the base class
 * and then compares all fourteen fields. Clone and GetHashCode rely on the base alone, and each
 * new revision is an audit stamp.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    [Serializable]
	public class CurrencyInfoDHO : SimplyDHO
	{
		#region private attributes

		/// <summary>
		/// String fields start as empty strings rather than null, so two objects whose strings were
		/// never set compare equal on those fields; the numeric fields start at zero and the flags
		/// at false.
		/// </summary>
		private string m_centDesc = string.Empty;
		private string m_currCode = string.Empty;
		private short m_decPlace;
		private string m_decSep = string.Empty;
		private string m_denomDesc = string.Empty;
		private string m_desc = string.Empty;
		private short m_freq;
		private bool m_home;
		private int m_id;
		private string m_sym = string.Empty;
		private short m_symPos;
		private string m_thouSep = string.Empty;
		private bool m_used;
		private bool m_warnOld;

		#endregion	// private attributes

		#region public properties (attributes)

		public CurrencyInfoDHO() : base() { }

		public CurrencyInfoDHO(int id) : base()
		{
		}

		/// <summary>
		/// CentDesc
		/// </summary>
		public string CentDesc
		{
			get { return m_centDesc; }
			set { m_centDesc = value; }
		}

		/// <summary>
		/// CurrCode
		/// </summary>
		public string CurrCode
		{
			get { return m_currCode; }
			set { m_currCode = value; }
		}

		/// <summary>
		/// DecPlace
		/// </summary>
		public short DecPlace
		{
			get { return m_decPlace; }
			set { m_decPlace = value; }
		}

		/// <summary>
		/// DecSep
		/// </summary>
		public string DecSep
		{
			get { return m_decSep; }
			set { m_decSep = value; }
		}

		/// <summary>
		/// DenomDesc
		/// </summary>
		public string DenomDesc
		{
			get { return m_denomDesc; }
			set { m_denomDesc = value; }
		}

		/// <summary>
		/// Description
		/// </summary>
		public string Description
		{
			get { return m_desc; }
			set { m_desc = value; }
		}

		/// <summary>
		/// Freq
		/// </summary>
		public short Freq
		{
			get { return m_freq; }
			set { m_freq = value; }
		}

		/// <summary>
		/// Home
		/// </summary>
		public bool IsHome
		{
			get { return m_home; }
			set { m_home = value; }
		}

		/// <summary>
		/// ID
		/// </summary>
		public int ID
		{
			get { return m_id; }
			set { m_id = value; }
		}

		/// <summary>
		/// Sym
		/// </summary>
		public string Symbol
		{
			get { return m_sym; }
			set { m_sym = value; }
		}

		/// <summary>
		/// SymPos
		/// </summary>
		public short SymbolPosition
		{
			get { return m_symPos; }
			set { m_symPos = value; }
		}

		/// <summary>
		/// ThouSep
		/// </summary>
		public string ThouSep
		{
			get { return m_thouSep; }
			set { m_thouSep = value; }
		}

		/// <summary>
		/// Used
		/// </summary>
		public bool Used
		{
			get { return m_used; }
			set { m_used = value; }
		}

		/// <summary>
		/// WarnOld
		/// </summary>
		public bool WarnOld
		{
			get { return m_warnOld; }
			set { m_warnOld = value; }
		}

		/// <summary>
		/// A new key is built on every read from the current ID, so changing ID changes the key
		/// this object reports.
		/// </summary>
		public override KeyInfoBase Key
		{
			get
			{
				return new KeyInfo<int>(ID);
			}
		}

		#endregion	// public properties (attributes)

		#region Support Method(s)

		public override bool Equals(object o)
		{
			// A rejection by the base comparison returns before the cast below, which treats o as
			// a CurrencyInfoDHO.
			if (!base.Equals(o))
			{
				return false;
			}

			CurrencyInfoDHO rhs = (CurrencyInfoDHO) o;
			// Object.Equals accepts null on either side and compares boxed numbers and flags by
			// value, so DecPlace 2 against 2 matches, while an empty CurrCode against a null one
			// does not.
			if (!Object.Equals(m_centDesc, rhs.m_centDesc) ||
				!Object.Equals(m_currCode, rhs.m_currCode) ||
				!Object.Equals(m_decPlace, rhs.m_decPlace) ||
				!Object.Equals(m_decSep, rhs.m_decSep) ||
				!Object.Equals(m_denomDesc, rhs.m_denomDesc) ||
				!Object.Equals(m_desc, rhs.m_desc) ||
				!Object.Equals(m_freq, rhs.m_freq) ||
				!Object.Equals(m_home, rhs.m_home) ||
				!Object.Equals(m_id, rhs.m_id) ||
				!Object.Equals(m_sym, rhs.m_sym) ||
				!Object.Equals(m_symPos, rhs.m_symPos) ||
				!Object.Equals(m_thouSep, rhs.m_thouSep) ||
				!Object.Equals(m_used, rhs.m_used) ||
				!Object.Equals(m_warnOld, rhs.m_warnOld))
			{
				return false;
			}

			return true;
		}

		public override int GetHashCode()
		{
			// Only the base hash is used; none of the fields compared in Equals are mixed in.
			return base.GetHashCode();
		}

		public override object Clone()
		{
			// Copies no fields itself: any copying is done by base.Clone, and the result is only
			// cast back to this type.
			CurrencyInfoDHO clone = (CurrencyInfoDHO) base.Clone();
			return clone;
		}

        /// <summary>
        /// Create a new revision for this specific DHO type.
        /// </summary>
        public override Revision CreateNewRevision()
        {
            // Every new revision of this object is an AuditStampRevision.
            return new AuditStampRevision();
        }
        #endregion
    }
}
