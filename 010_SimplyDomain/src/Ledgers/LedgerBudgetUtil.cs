using System;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Ledgers
{
	
	/// <summary>
	/// Serve as an utility to manage the Ledger <--> Budget interaction data
	///     - It assumes that a valid <c>budgetRecord</c> is passed in.
	/// </summary>
	public class LedgerBudgetUtil
	{
		/// <summary>
		/// This may be null when the no-argument constructor is used. In that case
		/// UpdateBudgetInformation would throw, so a ledger must be supplied first.
		/// </summary>
		private ILedgerToBudget m_ledger;
		
		/// <summary>
		///  No-arg constructor 
		/// </summary>
		public LedgerBudgetUtil()
		{
			m_ledger = null;
		} // method LedgerBudgetUtil
		
		/// <summary>
		///  Default constructor that sets <c>ledger</c> 
		/// </summary>
		/// <param name="ledger">The ledger with valid commited and original record</param>
		public LedgerBudgetUtil(ILedgerToBudget ledger)
		{
			m_ledger = ledger;
		} // method LedgerBudgetUtil
		
		/// <summary>
		///  Allocate money equally for each period during the fiscal year.
		///     - If there is any remainder, all of them are put in the last period.
		/// </summary>
		/// <param name="totalAmt">A <c>Money</c> object holding the total money to be allocated.</param>
		/// <param name="record">The <c>Budget</c> record that holds the information</param>
		/// <param name="periods">Total number of periods of each fiscal year</param>
		/// <remarks>Currency of <c>totalAmt</c> and <c>record</c> will be preserved</remarks>
		public static void AllocateTotalBudget(Money totalAmt, IBudgetRecord record, short periods)
		{
			// The remainder starts at zero in the total's currency, so the result keeps that
			// currency.
			Money remainder = new Money(0.0, totalAmt.Currency);
			Money amtPerPeriod = totalAmt.DivideWithRemainder(periods, ref remainder);
			
			// The loop counter is declared outside the loop so it can be reused after it ends.
			short i = 0;
			for (; i < periods; ++i)
			{
				record.SetPeriodAmount(i, amtPerPeriod);
			} // for
			
			// After the loop, i equals periods, so decrementing it gives the last period. That
			// period is overwritten with its share plus the remainder. For example, 100 over 3
			// periods gives 33.33, 33.33 and 33.34, assuming Money rounds to cents. The caller
			// must pass periods of at least 1, otherwise the division and the index are invalid.
			--i;
			record.SetPeriodAmount(i, amtPerPeriod + remainder);
			
		} // method allocateTotalBudget
		
		
		// Caveat: this function must be called before the filters were cleared. In the GUI
		//		 context, it is in the Ledger Transaction entry screens 
		/// <summary>
		///  Update a consistent set of budget information stored in the ledger entry. 
		/// </summary>
		/// <returns>The result of creating or merging the budget data, otherwise <c>True</c></returns>
		/// <remarks> 
		///		Case 1: 
		///			Original=1 
		///			Commit=0 
		///			Action: delete budget info from ledger
		///		Case 2: 
		///			Original=0 
		///			Commit=1 
		///			Action: insert new union into budget info
		///		Case 3:  
		///			Original=1 
		///			Commit=1 
		///			Action: merge data from original record to 'record'
		///		Case 4: 
		///			Original=0 
		///			Commit=0 
		///			Action: do nothing
		/// </remarks>
		public virtual bool UpdateBudgetInformation()
		{
			// The committed flag decides the case first, and the original flag then separates
			// remove, create and merge. Only removal ignores the result and returns true.
			if (!m_ledger.CommitRecDoBudget())
			{	
				if (m_ledger.OrigRecDoBudget())  // case 1
					m_ledger.RemoveBudgetData();
			}
			else
			{
				if (!m_ledger.OrigRecDoBudget())  // case 2
					return m_ledger.CreateBudgetData();
				else						   // case 3
					return m_ledger.MergeAndSaveBudgetInfo();
			}
			
			// case 4 
			return true;
		} // method updateBudgetInformation
		
	} // class LedgerBudgetUtil
	
} // namespace Simply.Domain.Ledgers
