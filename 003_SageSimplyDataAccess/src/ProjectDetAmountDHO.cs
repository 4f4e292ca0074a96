/*
 * Holds one journal detail row for a project: account, department, journal id and date, module,
 * type, source, comment, record id, payment class, total and currency id. ProjectDetAmountDLO
 * creates and fills it. Equals compares it field by field after a null check, an identity check
 * and an exact-type check.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	public class ProjectDetAmountDHO : TransientDHO
	{
		private int m_ID;

		public int ID
		{
			get { return m_ID; }
			set { m_ID = value; }
		}

		private int m_AcctNum;

		public int AcctNum
		{
			get { return m_AcctNum; }
			set { m_AcctNum = value; }
		}

		private int m_deptID;

		public int DeptID
		{
			get { return m_deptID; }
			set { m_deptID = value; }
		}

		private int m_journalID;

		public int JournalID
		{
			get { return m_journalID; }
			set { m_journalID = value; }
		}

		/// <summary>
		/// The date is nullable because the DLO fills it through GetNullableDateTime, so a row
		/// without a date keeps null here.
		/// </summary>
		private DateTime? m_journalDate;

		public DateTime? JournalDate
		{
			get { return m_journalDate; }
			set { m_journalDate = value; }
		}

		private short m_module;

		public short Module
		{
			get { return m_module; }
			set { m_module = value; }
		}

		private short m_type;

		public short Type
		{
			get { return m_type; }
			set { m_type = value; }
		}

		private String m_source;

		public String Source
		{
			get { return m_source; }
			set { m_source = value; }
		}

		private String m_comment;

		public String Comment
		{
			get { return m_comment; }
			set { m_comment = value; }
		}

		private int m_recID;

		public int RecID
		{
			get { return m_recID; }
			set { m_recID = value; }
		}

		private short m_paymentClass;

		public short PaymentClass
		{
			get { return m_paymentClass; }
			set { m_paymentClass = value; }
		}

		private double m_Total;

		public double Total
		{
			get { return m_Total; }
			set { m_Total = value; }
		}

		/// <summary>
		/// The property is an int, although the DLO fills it from a 16-bit read.
		/// </summary>
		private int m_CurrId;

		public int CurrId
		{
			get { return m_CurrId; }
			set { m_CurrId = value; }
		}

		public override bool Equals(object o)
		{
			if (o == null)
				return (false);
			if (Object.ReferenceEquals(this, o))
				return (true);
			if (this.GetType() != o.GetType())
				return (false);
			ProjectDetAmountDHO other = (ProjectDetAmountDHO)o;

			// JournalDate uses lifted nullable equality: two nulls are equal, but a null and a
			// value are not. The strings use value equality, so two separate string instances with
			// the same text match.
			if ((m_ID != other.m_ID)
				|| (m_AcctNum != other.m_AcctNum)
				|| (m_deptID != other.m_deptID)
				|| (m_journalDate != other.m_journalDate)
				|| (m_module != other.m_module)
				|| (m_type != other.m_type)
				|| (m_source != other.m_source)
				|| (m_comment != other.m_comment)
				|| (m_recID != other.m_recID)
				|| (m_paymentClass != other.m_paymentClass)
				|| (m_Total != other.m_Total)
				|| (m_CurrId != other.m_CurrId))
				return (false);

			return (true);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
