/*
 * Holds one report row of line-level inventory values as private fields behind plain get/set
 * properties, with no logic beyond storage. Equals gives value equality across all 21 fields, so
 * two instances loaded separately compare equal when every column matches. Nothing here checks
 * ranges or signs; whatever the caller assigns is kept as is.
 */
namespace Sage.Simply.DataAccess.Reports
{
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;

	/// <summary>
	/// TransientDHO subclass representing the data needed for the
	/// IT Rec Line and Therefore pertains specifically to inventory.
	/// </summary>
	public class ITRecLineRptDataDHO : TransientDHO
	{
		private int		m_lITRecId;
		private short	m_nLineNum;
		/// <summary>
		/// The only reference-typed field starts as an empty string, so a fresh instance reads back
		/// String.Empty rather than null. Equals compares it with the string operator, which
		/// compares by value and treats two nulls as equal.
		/// </summary>
		private string	m_sSource = string.Empty;
		private int		m_lInventId;
		private int		m_lAcctId;
		private double	m_dQty;
		private double	m_dPrice;
		private double	m_dAmt;
		private double	m_dCost;
		private double	m_dRev;
		private bool	m_bTsfIn;
		private bool	m_bVarLine;
		private bool	m_bReversal;
		private bool	m_bService;
		private int		m_lAcctDptId;
		private int		m_lInvLocId;
		private bool	m_bDefPrc;
		private int		m_lPrcListId;
		private double	m_dBasePrice;
		private double	m_dLineDisc;
		private bool	m_bDefBsPric;

		public int	lITRecId			{ get { return m_lITRecId; }		set { m_lITRecId = value; } }
		public short nLineNum			{ get { return m_nLineNum; }		set { m_nLineNum = value; } }
		public string sSource			{ get { return m_sSource; }			set { m_sSource = value; } }
		public int	lInventId			{ get { return m_lInventId; }		set { m_lInventId = value; } }
		public int	lAcctId				{ get { return m_lAcctId; }			set { m_lAcctId = value; } }
		public double dQty				{ get { return m_dQty; }			set { m_dQty = value; } }
		public double dPrice			{ get { return m_dPrice; }			set { m_dPrice = value; } }
		public double dAmt				{ get { return m_dAmt; }			set { m_dAmt = value; } }
		public double dCost				{ get { return m_dCost; }			set { m_dCost = value; } }
		public double dRev				{ get { return m_dRev; }			set { m_dRev = value; } }
		public bool bTsfIn				{ get { return m_bTsfIn; }			set { m_bTsfIn = value; } }
		public bool bVarLine			{ get { return m_bVarLine; }		set { m_bVarLine = value; } }
		public bool bReversal			{ get { return m_bReversal; }		set { m_bReversal = value; } }
		public bool bService			{ get { return m_bService; }		set { m_bService = value; } }
		public int	lAcctDptId			{ get { return m_lAcctDptId; }		set { m_lAcctDptId = value; } }
		public int	lInvLocId			{ get { return m_lInvLocId; }		set { m_lInvLocId = value; } }
		public bool bDefPrc				{ get { return m_bDefPrc; }			set { m_bDefPrc = value; } }
		public int	lPrcListId			{ get { return m_lPrcListId; }		set { m_lPrcListId = value; } }
		public double dBasePrice		{ get { return m_dBasePrice; }		set { m_dBasePrice = value; } }
		public double dLineDisc			{ get { return m_dLineDisc; }		set { m_dLineDisc = value; } }
		public bool bDefBsPric			{ get { return m_bDefBsPric; }		set { m_bDefBsPric = value; } }

		public override bool Equals(object o)
		{
			// A null argument returns false before any field is read.
			if (o == null)
				return false;
			if (ReferenceEquals(this, o))
				return true;
			// The exact runtime types must match, so a subclass instance never equals a base
			// instance and the cast below cannot fail.
			if (GetType() != o.GetType())
				return false;

			ITRecLineRptDataDHO a = (ITRecLineRptDataDHO)o;
			// Doubles are compared exactly with !=, so amounts that differ only by rounding make
			// rows unequal. A NaN in any double field makes two distinct instances unequal even if
			// everything else matches, because NaN != NaN.
			if (m_lITRecId != a.m_lITRecId ||
				m_nLineNum != a.m_nLineNum ||
				m_sSource != a.m_sSource ||
				m_lInventId != a.m_lInventId ||
				m_lAcctId != a.m_lAcctId ||
				m_dQty != a.m_dQty ||
				m_dPrice != a.m_dPrice ||
				m_dAmt != a.m_dAmt ||
				m_dCost != a.m_dCost ||
				m_dRev != a.m_dRev ||
				m_bTsfIn != a.m_bTsfIn ||
				m_bVarLine != a.m_bVarLine ||
				m_bReversal != a.m_bReversal ||
				m_bService != a.m_bService ||
				m_lAcctDptId != a.m_lAcctDptId ||
				m_lInvLocId != a.m_lInvLocId ||
				m_bDefPrc != a.m_bDefPrc ||
				m_lPrcListId != a.m_lPrcListId ||
				m_dBasePrice != a.m_dBasePrice ||
				m_dLineDisc != a.m_dLineDisc ||
				m_bDefBsPric != a.m_bDefBsPric)
				return false;

			return true;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
