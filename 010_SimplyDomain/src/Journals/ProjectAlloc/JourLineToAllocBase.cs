using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals.ProjectAlloc
{
	/// <summary>
	/// Base of the journal grid lines whose amount can be allocated to projects: the line knows
	/// the journal it belongs to and holds its allocation lines.
	/// </summary>
	public abstract class JourLineToAllocBase : DataGridLine, IJourLineToAlloc
	{
		/// <summary>
		/// No line: what a journal returns for an index outside its lines.
		/// </summary>
		public static readonly IJourLineToAlloc NULL = null;

		private JournalModel m_journal;
		private IBasicList m_projAllocLines;

		protected JourLineToAllocBase(JournalModel journal)
		{
			m_journal = journal;
		}

		/// <summary>
		/// The journal this line belongs to.
		/// </summary>
		public JournalModel JournalBelong
		{
			get { return m_journal; }
		}

		public IBasicList ProjAllocLines
		{
			get
			{
				if (m_projAllocLines == null)
					m_projAllocLines = new BasicList<ProjectAllocLine>();
				return m_projAllocLines;
			}
			set { m_projAllocLines = value; }
		}

		public abstract IAcctNum AccountNum { get; set; }

		public abstract Money AmountToAlloc { get; }

		public virtual ProjectAllocLine CreateProjectAllocLine()
		{
			return new ProjectAllocLine(this);
		}

		public bool IsAllocated
		{
			get { return ProjAllocLines.Count > 0; }
		}

		/// <summary>
		/// The journal that allocates this line's amount: the journal itself unless a line
		/// overrides it.
		/// </summary>
		public virtual IJournalToAlloc JournalToAlloc
		{
			get { return m_journal as IJournalToAlloc; }
		}

		/// <summary>
		/// Is true if account and amount to allocate are set.
		/// </summary>
		public virtual bool AllocatableLine()
		{
			return AccountNum.IsValid() && AmountToAlloc.NotZero();
		}

		/// <summary>
		/// The allocation lines must not give out more than the line holds: by percentage at
		/// most 100%, by amount at most the amount to allocate, with its sign.
		/// </summary>
		public bool ProjectAllocationAmountOK()
		{
			if (!IsAllocated)
				return true;

			double totalPercent = 0.0;
			double totalAmount = 0.0;
			foreach (ProjectAllocLine line in ProjAllocLines)
			{
				totalPercent += line.Percent;
				totalAmount += line.Amount.Amount;
			}

			IJournalToAlloc journal = JournalToAlloc;
			if (journal != null && (journal.AllocationMethod == ProjAllocMethod.PERCENTAGE || journal.AllocateToAll))
				return MiscDll.DiscardDecs(totalPercent, 2) <= 100.0;

			double toAlloc = AmountToAlloc.Amount;
			totalAmount = MiscDll.DiscardDecs(totalAmount, 4);
			if (toAlloc < 0)
				return totalAmount <= 0 && totalAmount >= toAlloc;
			return totalAmount >= 0 && totalAmount <= toAlloc;
		}
	}
}
