using System;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals.ProjectAlloc
{
	/// <summary>
	/// One project's share of a journal line: the project, the amount given to it and the
	/// percentage of the line's amount to allocate that the amount stands for.
	/// </summary>
	public class ProjectAllocLine : ICloneable
	{
		private IJourLineToAlloc m_jourLine;
		private int m_projectID;
		private Money m_amount;
		private double m_percent;

		public ProjectAllocLine(IJourLineToAlloc jourLine)
		{
			m_jourLine = jourLine;
			m_amount = new Money(0.0);
		}

		/// <summary>
		/// The journal line whose amount this line allocates.
		/// </summary>
		public IJourLineToAlloc JourLineToAlloc
		{
			get { return m_jourLine; }
		}

		public int ProjectID
		{
			get { return m_projectID; }
			set { m_projectID = value; }
		}

		public Money Amount
		{
			get { return m_amount; }
			set { m_amount = value; }
		}

		public double Percent
		{
			get { return m_percent; }
			set { m_percent = value; }
		}

		/// <summary>
		/// This project's share of the given amount by the line's percentage. For example, 60% of
		/// 200 gives 120.
		/// </summary>
		public Money GetDistAmt(Money amount)
		{
			return amount * (m_percent / 100.0);
		}

		/// <summary>
		/// A line with no project allocates nothing.
		/// </summary>
		public bool IsEmpty()
		{
			return m_projectID <= 0;
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>
		/// Two lines are equal when they give the same project the same amount and percentage.
		/// </summary>
		public override bool Equals(object obj)
		{
			ProjectAllocLine other = obj as ProjectAllocLine;
			if (other == null)
				return false;
			return m_projectID == other.m_projectID && m_amount.Amount == other.m_amount.Amount
				&& m_percent == other.m_percent;
		}

		public override int GetHashCode()
		{
			return m_projectID.GetHashCode() ^ m_percent.GetHashCode();
		}
	}
}
