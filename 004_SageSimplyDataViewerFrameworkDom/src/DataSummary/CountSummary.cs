using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataSummary
{
	/// <summary>
	/// Counts distinct compare values among the accumulated rows, skipping any listed as exempt.
	/// </summary>
	public class CountSummary : ColSummary
	{
		private List<IComparable> m_uniqueItems;
		private ICountValue m_countValue;

		/// <summary>
		/// Defaults to empty so the shorter constructors can check exemptions without a null test.
		/// </summary>
		private List<IComparable> m_exemptItems = new List<IComparable>();
		private bool m_useFormula = true;


		public CountSummary(int colID, ICountValue countValue) : base(colID) 
		{
			m_countValue = countValue;
		}

		public CountSummary(int colID, int colIDUnderline, ICountValue countValue) : base(colID, colIDUnderline)
		{
			m_countValue = countValue;
		}

		public CountSummary(int colID, int colIDUnderline, ICountValue countValue, List<IComparable> exemptItems) : base(colID, colIDUnderline)
		{
			m_countValue = countValue;
			m_exemptItems = exemptItems;
		}

		public CountSummary(int colID, int colIDUnderline, ICountValue countValue, List<IComparable> exemptItems, bool useFormula) : base(colID, colIDUnderline)
		{
			m_countValue = countValue;
			m_exemptItems = exemptItems;
			m_useFormula = useFormula;
		}


		protected ICountValue CountValue
		{
			get { return m_countValue; }
		}

		protected List<IComparable> UniqueItems
		{
			get { return m_uniqueItems; }
		}

		/// <summary>
		/// PreAccumulate must run first, or the list is null and this throws. Duplicates are found
		/// with CompareTo, so values equal by comparison count once; exemptions use Contains, which
		/// relies on Equals instead.
		/// </summary>
		public override void Accumulate(object obj)
		{
			IComparable comObj = m_countValue.GetCompareValue(obj);

			foreach (IComparable next in m_uniqueItems)
			{
				if (next.CompareTo(comObj) == 0)
				{
					return;
				}
			}

			if (m_exemptItems.Contains(comObj))
			{
				return;
			}

			m_uniqueItems.Add(comObj);
		}

		/// <summary>
		/// Starting a fresh list resets the count, so one summary can be accumulated again for a
		/// new pass.
		/// </summary>
		public override void PreAccumulate()
		{
			m_uniqueItems = new List<IComparable>();
		}

		/// <summary>
		/// For example, rows with values A, B, A and an exempt C give 2.
		/// </summary>
		public override double PostAccumulate(List<ColSummary> allSummaries)
		{
			return m_uniqueItems.Count;
		}

		/// <summary>
		/// A formula is only possible when the count value is itself a column, since the formula
		/// refers to that column's ID.
		/// </summary>
		public override Formula CreateFormula(int startRowID, int endRowID, int summaryRowID, TabularReportViewer viewer)
		{
			if (!m_useFormula)
			{
				return null;
			}

			TableColumn column = m_countValue as TableColumn;
			if (column != null)
			{
				return new CountFormula(viewer.FormulaCellMap, startRowID, endRowID, column.ID);
			}
			else
			{
				return null;
			}
		}

	}
}
