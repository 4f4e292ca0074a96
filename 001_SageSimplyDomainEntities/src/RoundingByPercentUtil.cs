/*
 * Splits a money amount across a list of lines by each line's percentage, then nudges the results
 * so that they add up to the full amount. Each line must implement IAllocate. The constructor
 * captures the amount, its currency and the list, and CalculateAmtFromPercent fills every line's
 * AmountAllocated before running the balancing step. The balancing step acts only when the line
 * percentages total exactly 100.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;


namespace Sage.Simply.Domain.Entities
{
	#region interface IAllocate - for RoundingByPercentUtil class
    /// <summary>
    /// Interface for percentage rounding.
    /// </summary>
    public interface IAllocate
	{
        double Percent {get; set;}
        Money AmountAllocated { [AccessingAmountAllocated]get; [CalculatingAmountAllocated] set; }
	}
	#endregion
}

namespace Sage.Simply.Domain.Entities.Support
{
	public class RoundingByPercentUtil
	{
		private Money m_amountToAlloc;
		private CurrencyInfo m_currency;
		private IBasicList m_lines;

		public RoundingByPercentUtil(Money toAlloc, CurrencyInfo currency, IBasicList lines)
		{
			m_amountToAlloc = toAlloc;
			m_currency = currency;
			m_lines = lines;
		}

		#region public method
		public void CalculateAmtFromPercent()
		{
			if (m_lines == null)
				return;

            for (int i= m_lines.Count, j=0; j < i; j++)
            {
                IAllocate line = m_lines[j] as IAllocate;
                // Each share is computed on its own, so the total of the shares can drift from the
                // amount to allocate; the adjustment below removes that drift.
                line.AmountAllocated = m_amountToAlloc * line.Percent / 100.0;
            }

			AdjustBalanceForAllocatePercentage();
		}
		
		public double GetTotalPercent()
		{
			if (m_lines == null)
				return 0.0;

            double totalPercent = 0.0;
            foreach (IAllocate line in m_lines)
            {
                // Add each line percentage into total
                totalPercent += line.Percent;
            }
            // Round the result
            return MiscDll.DiscardDecs(totalPercent, 2);
		}
		
		public Money GetTotalAmount()
		{			
			if (m_lines == null)
				return new Money(m_currency);

		    Money totalAmount = new Money(0.0,m_currency);
		    foreach (IAllocate line in m_lines)
		    {
		        // Add each line amount allocated into total
		        totalAmount += line.AmountAllocated;
		    }
		    return totalAmount;
		}
		#endregion
		
		#region private method
		private void AdjustBalanceForAllocatePercentage()
		{
			// The total is cut to two decimals first, so lines totalling 99.999 count as 99.99 and
			// are left unadjusted.
			if (GetTotalPercent() != 100)  // There is still remaining, so can't be adjusted.
				return;

			Money numDiff = GetTotalAmount() - m_amountToAlloc;
			if (numDiff.Zero())	// No need to adjust.
				return;
			
			// Calculate unit plus or minus.
			double unit = MiscDll.DiscardDecs(Math.Pow(0.1, m_currency.DecPlace), m_currency.DecPlace);
			// unit is one smallest step of the currency, for example 0.01 with two decimal places;
			// count is how many such steps the total is off, so a difference of 0.02 gives 2.
			int count = (int)(MiscDll.Fabs(numDiff.Amount / unit));
			
			// Nothing changes if the drift is under one step, or if it needs more steps than there
			// are lines, since each line absorbs at most one step.
			if (count == 0 || MiscDll.Fabs(count) > m_lines.Count)	// In case
				return;
			
			// The two sign flips leave unit opposite in sign to numDiff: allocating 100.00 with a
			// total of 100.02 gives unit -0.01, and a total of 99.98 gives +0.01.
			if (m_amountToAlloc.IsPositive()) 
				unit *= -1;
			if (numDiff.IsPositive() != m_amountToAlloc.IsPositive())
				unit *= -1;
			
			
			foreach (IAllocate line in m_lines)
			{
				// One step goes to each of the first count lines, in list order.
				line.AmountAllocated += unit;
				if (--count == 0) break;
			}
		}
		#endregion
	}
}
