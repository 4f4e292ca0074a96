/*
 * DepositSlipWIPDHO is a serializable holder for one deposit-slip row: account, branch, amounts,
 * currency, date, journal entry, flags and user, each behind a plain get/set property. Its key is
 * built from ID alone, while Equals first defers to the SimplyDHO base and then compares every
 * field. Clone and GetHashCode add nothing beyond the base results. CreateNewRevision supplies an
 * AuditStampRevision for each new revision.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
	[Serializable]
	public class DepositSlipWIPDHO : SimplyDHO
	{
		private int m_acctId;
		/// <summary>
		/// String fields start as empty rather than null, so an unset string compares equal to one
		/// set to an empty string.
		/// </summary>
		private string m_acctName = string.Empty;
		private string m_acctNum = string.Empty;
		private double m_amount;
		private string m_brchName = string.Empty;
		private double m_cashAmt;
		private double m_chqAmt;
		private string m_comment = string.Empty;
		private int m_currId;
		/// <summary>
		/// Null means no date was set; Equals treats two nulls as equal and a null against any date
		/// as unequal.
		/// </summary>
		private DateTime? m_date;
		private bool m_dscnd;
		private int m_id;
		private int m_jEntId;
		private bool m_posted;
		private bool m_printed;
		private string m_source = string.Empty;
		private short m_srtBy;
		private string m_tranNum = string.Empty;
		private string m_user = string.Empty;

		public DepositSlipWIPDHO()
		{
		}

		public DepositSlipWIPDHO(int id)
		{
		}


		public int AcctId
		{
			get { return m_acctId; }
			set { m_acctId = value; }
		}

		public string AcctName
		{
			get { return m_acctName; }
			set { m_acctName = value; }
		}

		public string AcctNum
		{
			get { return m_acctNum; }
			set { m_acctNum = value; }
		}

		public double Amount
		{
			get { return m_amount; }
			set { m_amount = value; }
		}

		public string BrchName
		{
			get { return m_brchName; }
			set { m_brchName = value; }
		}

		public double CashAmt
		{
			get { return m_cashAmt; }
			set { m_cashAmt = value; }
		}

		public double ChqAmt
		{
			get { return m_chqAmt; }
			set { m_chqAmt = value; }
		}

		public string Comment
		{
			get { return m_comment; }
			set { m_comment = value; }
		}

		public int CurrId
		{
			get { return m_currId; }
			set { m_currId = value; }
		}

		public DateTime? Date
		{
			get { return m_date; }
			set { m_date = value; }
		}

		public bool Dscnd
		{
			get { return m_dscnd; }
			set { m_dscnd = value; }
		}

		public int ID
		{
			get { return m_id; }
			set { m_id = value; }
		}

		public int JEntId
		{
			get { return m_jEntId; }
			set { m_jEntId = value; }
		}

		public bool Posted
		{
			get { return m_posted; }
			set { m_posted = value; }
		}

		public bool Printed
		{
			get { return m_printed; }
			set { m_printed = value; }
		}

		public string Source
		{
			get { return m_source; }
			set { m_source = value; }
		}

		public short SrtBy
		{
			get { return m_srtBy; }
			set { m_srtBy = value; }
		}

		public string TranNum
		{
			get { return m_tranNum; }
			set { m_tranNum = value; }
		}

		public string User
		{
			get { return m_user; }
			set { m_user = value; }
		}

		/// <summary>
		/// Each read builds a new KeyInfo from the current ID, so changing ID changes the key.
		/// </summary>
		public override KeyInfoBase Key
		{
			get { return new KeyInfo<int>(ID); }
		}


		/// <summary>
		/// The cast runs only after base.Equals has returned true for o. After that, the first
		/// differing field returns false. Doubles are compared exactly through object.Equals: 0.1 +
		/// 0.2 against 0.3 is unequal, while NaN against NaN is equal. Strings are compared
		/// ordinally and case-sensitively, so "abc" and "ABC" differ.
		/// </summary>
		public override bool Equals(object o)
		{
			if (!base.Equals(o))
				return false;
			var t = (DepositSlipWIPDHO)o;
			if (!Equals(m_acctId, t.m_acctId))
				return false;
			if (!Equals(m_acctName, t.m_acctName))
				return false;
			if (!Equals(m_acctNum, t.m_acctNum))
				return false;
			if (!Equals(m_amount, t.m_amount))
				return false;
			if (!Equals(m_brchName, t.m_brchName))
				return false;
			if (!Equals(m_cashAmt, t.m_cashAmt))
				return false;
			if (!Equals(m_chqAmt, t.m_chqAmt))
				return false;
			if (!Equals(m_comment, t.m_comment))
				return false;
			if (!Equals(m_currId, t.m_currId))
				return false;
			if (!Equals(m_date, t.m_date))
				return false;
			if (!Equals(m_dscnd, t.m_dscnd))
				return false;
			if (!Equals(m_id, t.m_id))
				return false;
			if (!Equals(m_jEntId, t.m_jEntId))
				return false;
			if (!Equals(m_posted, t.m_posted))
				return false;
			if (!Equals(m_printed, t.m_printed))
				return false;
			if (!Equals(m_source, t.m_source))
				return false;
			if (!Equals(m_srtBy, t.m_srtBy))
				return false;
			if (!Equals(m_tranNum, t.m_tranNum))
				return false;
			if (!Equals(m_user, t.m_user))
				return false;
			return true;
		}


		/// <summary>
		/// The hash comes only from the base and does not mix in any field of this class.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}


		/// <summary>
		/// The copy comes entirely from base.Clone; nothing here copies fields beyond what that
		/// call does.
		/// </summary>
		public override Object Clone()
		{
			var obj = (DepositSlipWIPDHO)base.Clone();
			return obj;
		}

		/// <summary>
		/// Every call returns a new, separate AuditStampRevision instance.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
	}
}
