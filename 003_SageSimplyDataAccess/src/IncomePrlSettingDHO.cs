/*
 * Holds one IncomePrlSetting record in memory: a company id, boolean flags, a short Type and two
 * unit strings, added to what PayrollSettingDHO provides. Its identity is CompId combined with the
 * inherited ID, exposed as a CompPy5Key. Equality defers to the base class and then compares every
 * field declared here, while the hash code and clone come from the base alone.
 */
using System;
using System.Diagnostics;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{

	[Serializable]
	public class IncomePrlSettingDHO : PayrollSettingDHO
	{
		/// <summary>The only column group of the record (all properties).</summary>
		public const int GroupAllProperties = 0;

		public IncomePrlSettingDHO()
		{
		}

		public IncomePrlSettingDHO(int compId, int id)
		{
		}

		// Key
		public int CompId
		{
			[DebuggerStepThrough] get { return m_compId; }
			[DebuggerStepThrough] set { m_compId = value; }
		}

		public bool CppQ
		{
			[DebuggerStepThrough] get { return m_cppQ; }
			[DebuggerStepThrough] set { m_cppQ = value; }
		}

		public bool Editable
		{
			[DebuggerStepThrough] get { return m_editable; }
			[DebuggerStepThrough] set { m_editable = value; }
		}

		public bool Eht
		{
			[DebuggerStepThrough] get { return m_eht; }
			[DebuggerStepThrough] set { m_eht = value; }
		}

		public bool Ei
		{
			[DebuggerStepThrough] get { return m_ei; }
			[DebuggerStepThrough] set { m_ei = value; }
		}

		public bool InsHr
		{
			[DebuggerStepThrough] get { return m_insHr; }
			[DebuggerStepThrough] set { m_insHr = value; }
		}

		public bool Qhsf
		{
			[DebuggerStepThrough] get { return m_qhsf; }
			[DebuggerStepThrough] set { m_qhsf = value; }
		}

		public bool Qpip
		{
			[DebuggerStepThrough] get { return m_qpip; }
			[DebuggerStepThrough] set { m_qpip = value; }
		}

		public bool Tax
		{
			[DebuggerStepThrough] get { return m_tax; }
			[DebuggerStepThrough] set { m_tax = value; }
		}

		public bool TaxQ
		{
			[DebuggerStepThrough] get { return m_taxQ; }
			[DebuggerStepThrough] set { m_taxQ = value; }
		}

		public short Type
		{
			[DebuggerStepThrough] get { return m_type; }
			[DebuggerStepThrough] set { m_type = value; }
		}

		public string Unit
		{
			[DebuggerStepThrough] get { return m_unit; }
			[DebuggerStepThrough] set { m_unit = value; }
		}

		public string UnitF
		{
			[DebuggerStepThrough] get { return m_unitF; }
			[DebuggerStepThrough] set { m_unitF = value; }
		}

		public bool Vac
		{
			[DebuggerStepThrough] get { return m_vac; }
			[DebuggerStepThrough] set { m_vac = value; }
		}

		/// <summary>
		/// Builds a new composite key on every read, so changing either part changes the key;
		/// CompId 3 with ID 7 gives CompPy5Key(3, 7).
		/// </summary>
		public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
		{
			get { return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<CompPy5Key>(new CompPy5Key(CompId, ID)); }
		}

		/// <summary>
		/// Returns false whenever base.Equals does; otherwise it casts o, relying on the base check
		/// to have rejected other types. All fourteen fields declared here must then match, and
		/// Object.Equals treats two null strings as equal.
		/// </summary>
		public override bool Equals(object o)
		{
			if (!base.Equals(o))
			{
				return false;
			}

			IncomePrlSettingDHO dho = (IncomePrlSettingDHO)o;

			if (!Object.Equals(this.m_compId, dho.m_compId) ||
				!Object.Equals(this.m_cppQ, dho.m_cppQ) ||
				!Object.Equals(this.m_editable, dho.m_editable) ||
				!Object.Equals(this.m_eht, dho.m_eht) ||
				!Object.Equals(this.m_ei, dho.m_ei) ||
				!Object.Equals(this.m_insHr, dho.m_insHr) ||
				!Object.Equals(this.m_qhsf, dho.m_qhsf) ||
				!Object.Equals(this.m_qpip, dho.m_qpip) ||
				!Object.Equals(this.m_tax, dho.m_tax) ||
				!Object.Equals(this.m_taxQ, dho.m_taxQ) ||
				!Object.Equals(this.m_type, dho.m_type) ||
				!Object.Equals(this.m_unit, dho.m_unit) ||
				!Object.Equals(this.m_unitF, dho.m_unitF) ||
				!Object.Equals(this.m_vac, dho.m_vac))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Uses only the base hash, so DHOs that differ only in fields declared here share a hash
		/// code; this matches Equals, which also requires base.Equals to pass.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Adds no copying of its own; fields declared here are copied only as far as base.Clone
		/// copies them.
		/// </summary>
		public override object Clone()
		{
			IncomePrlSettingDHO dho = (IncomePrlSettingDHO)base.Clone();

			return dho;
		}

		/// <summary>
		/// Each new revision is an AuditStampRevision.
		/// </summary>
		public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}


		private int m_compId;
		private bool m_cppQ;
		private bool m_editable;
		private bool m_eht;
		private bool m_ei;
		private bool m_insHr;
		private bool m_qhsf;
		private bool m_qpip;
		private bool m_tax;
		private bool m_taxQ;
		private short m_type;
		/// <summary>
		/// The unit strings start empty rather than null.
		/// </summary>
		private string m_unit = string.Empty;
		private string m_unitF = string.Empty;
		private bool m_vac;
	}
}
