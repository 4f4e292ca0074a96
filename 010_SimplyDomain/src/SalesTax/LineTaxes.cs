/*
 * Holds one line's tax results, one LineTaxCalcResult per tax authority, and totals them. Each
 * total adds chosen amount buckets over the entries, usually skipping exempt ones, and passes the
 * sum to MiscDll.DiscardDecs with the caller's decimal count. AddLineTax merges another line's
 * results into this list in place, by tax authority, and relies on both lists being sorted by
 * ascending TaxAuthId. LineTaxCalcResult keeps the four buckets: refundable or not, crossed with
 * included in or excluded from the price. UpdateTaxAmount and SetTaxDetail put an amount into one
 * bucket, chosen from a cached tax code detail.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;


namespace Simply.Domain.SalesTax
{
	public class LineTaxes
	{
		/// <summary>
		/// Entries are LineTaxCalcResult objects; AddLineTax expects them ordered by ascending
		/// TaxAuthId with no repeated authority.
		/// </summary>
		private IBasicList m_calculatedResults;

		public LineTaxes()
		{
			m_calculatedResults = new BasicList<LineTaxCalcResult>();
		}


		public IBasicList LineTaxCalcResult
		{
			get
			{
				return m_calculatedResults;
			}
			set
			{
				// Assigning null empties the current list instead of storing null; a non-null
				// value replaces the list reference as given.
				if (value == null)
				{
					m_calculatedResults.Clear();
					return;
				}
				m_calculatedResults = value;
			}
		}

		public void Clear()
		{
			if (m_calculatedResults != null)
				m_calculatedResults.Clear();
		}

		/// <summary>
		/// Adds one ITLUToT per entry to lookup.TaxTotals, exempt entries included, carrying only
		/// the two price-excluded amounts.
		/// </summary>
		public void AddTotTaxEntsToInvoiceLookup(InvoiceLookup lookup)
		{
			ITLUToT tLUToT;
			foreach (LineTaxCalcResult copyFrom in m_calculatedResults)
			{
				tLUToT = new ITLUToT();
				tLUToT.TaxAuth = copyFrom.TaxAuthId;
				tLUToT.TaxAmt = copyFrom.TaxAmtExcRef;
				tLUToT.NonRef = copyFrom.TaxAmtExcNonRef;
				lookup.TaxTotals.Add(tLUToT);
			}
		}

		/// <summary>
		/// Sums TaxAmtIncRef of non-exempt entries. For example, non-exempt 1.25 and 2.5 plus an
		/// exempt 9 give 3.75 before DiscardDecs.
		/// </summary>
		public double TaxIncludedRefundable(short decs)
		{
			double taxAmount = 0;
			foreach (LineTaxCalcResult taxDetail in m_calculatedResults)
			{
				if (!taxDetail.IsExempt)
				{
					taxAmount += taxDetail.TaxAmtIncRef;
				}
			}

			return MiscDll.DiscardDecs(taxAmount, decs);
		}

		public double TaxIncludedNonRefundable(short decs)
		{
			double taxAmount = 0;
			foreach (LineTaxCalcResult taxDetail in m_calculatedResults)
			{
				if (!taxDetail.IsExempt)
				{
					taxAmount += taxDetail.TaxAmtIncNonRef;
				}
			}

			return MiscDll.DiscardDecs(taxAmount, decs);
		}

		public double TaxExcludedRefundable(short decs)
		{
			double taxAmount = 0;
			foreach (LineTaxCalcResult taxDetail in m_calculatedResults)
			{
				if (!taxDetail.IsExempt)
				{
					taxAmount += taxDetail.TaxAmtExcRef;
				}
			}

			return MiscDll.DiscardDecs(taxAmount, decs);
		}

		/// <summary>
		/// Uses the home currency's decimal count.
		/// </summary>
		public double TaxExcludedRefundable()
		{
			return TaxExcludedRefundable(Currencies.Instance.GetHomeCurrencyDec());
		}

		public double TaxExcludedNonRefundable(short decs)
		{
			double taxAmount = 0;
			foreach (LineTaxCalcResult taxDetail in m_calculatedResults)
			{
				if (!taxDetail.IsExempt)
				{
					taxAmount += taxDetail.TaxAmtExcNonRef;
				}
			}

			return MiscDll.DiscardDecs(taxAmount, decs);
		}

		public double TaxExcludedNonRefundable()
		{
			return TaxExcludedNonRefundable(Currencies.Instance.GetHomeCurrencyDec());
		}

		public double TaxIncluded(short decs)
		{
			double taxAmount = 0;
			foreach (LineTaxCalcResult taxDetail in m_calculatedResults)
			{
				if (!taxDetail.IsExempt)
				{
					taxAmount += taxDetail.TaxAmtIncRef + taxDetail.TaxAmtIncNonRef;
				}
			}

			return MiscDll.DiscardDecs(taxAmount, decs);
		}

		public double TaxExcluded(short decs)
		{
			double taxAmount = 0;
			foreach (LineTaxCalcResult taxDetail in m_calculatedResults)
			{
				if (!taxDetail.IsExempt)
				{
					taxAmount += taxDetail.TaxAmtExcRef + taxDetail.TaxAmtExcNonRef;
				}
			}

			return MiscDll.DiscardDecs(taxAmount, decs);
		}

		public Money TaxExcluded(CurrencyInfo currency)
		{
			return new Money(TaxExcluded(currency.DecPlace), currency);
		}

		/// <summary>
		/// Unlike the other totals, this one ignores IsExempt and filters only on the authority; it
		/// sums both excluded buckets of every matching entry.
		/// </summary>
		public double TaxExcluded(int taxAuthID, short decs)
		{
			double taxAmount = 0;
			foreach (LineTaxCalcResult lineTaxRslt in m_calculatedResults)
			{
				if (lineTaxRslt.TaxAuthId.Equals(taxAuthID))
				{
					taxAmount += lineTaxRslt.TaxAmtExcRef + lineTaxRslt.TaxAmtExcNonRef;
				}
			}
			return MiscDll.DiscardDecs(taxAmount, decs);
		}

		/// <summary>
		/// Refundable tax, included plus excluded, over non-exempt entries.
		/// </summary>
		public double TaxRefundable(short decs)
		{
			double taxAmount = 0;
			foreach (LineTaxCalcResult taxDetail in m_calculatedResults)
			{
				if (!taxDetail.IsExempt)
				{
					taxAmount += taxDetail.TaxAmtIncRef + taxDetail.TaxAmtExcRef;
				}
			}

			return MiscDll.DiscardDecs(taxAmount, decs);
		}

		public double TaxNonRefundable(short decs)
		{
			double taxAmount = 0;
			foreach (LineTaxCalcResult taxDetail in m_calculatedResults)
			{
				if (!taxDetail.IsExempt)
				{
					taxAmount += taxDetail.TaxAmtIncNonRef + taxDetail.TaxAmtExcNonRef;
				}
			}

			return MiscDll.DiscardDecs(taxAmount, decs);
		}

		/// <summary>
		/// Returns the first entry with this authority, or null if none has it.
		/// </summary>
		public LineTaxCalcResult GetTaxDetailByAuthID(int taxAuthID)
		{
			foreach (LineTaxCalcResult taxDtl in m_calculatedResults)
			{
				if (taxDtl.TaxAuthId == taxAuthID)
				{
					return taxDtl;
				}
			}
			return null;
		}

		/// <summary>
		/// Adds all four buckets of each non-exempt entry.
		/// </summary>
		public double AllTaxes(short decs)
		{
			double taxAmount = 0;
			foreach (LineTaxCalcResult taxDetail in m_calculatedResults)
			{
				if (!taxDetail.IsExempt)
				{
					taxAmount += taxDetail.TaxAmtIncRef + taxDetail.TaxAmtExcRef + taxDetail.TaxAmtIncNonRef + taxDetail.TaxAmtExcNonRef;
				}
			}

			return MiscDll.DiscardDecs(taxAmount, decs);
		}

		public Money AllTaxes(CurrencyInfo currency)
		{
			return new Money(AllTaxes(currency.DecPlace), currency);
		}

		/// <summary>
		/// Starts from amount, adds each non-exempt entry's excluded non-refundable tax and
		/// subtracts its included refundable tax. For example, amount 100 with ExcNonRef 2 and
		/// IncRef 5 gives 97.
		/// </summary>
		public double TaxCalcBaseAmt(double amount, short decs)
		{
			foreach(LineTaxCalcResult copyFrom in m_calculatedResults)
			{
				if (!copyFrom.IsExempt)
					amount = amount + copyFrom.TaxAmtExcNonRef - copyFrom.TaxAmtIncRef;
			}

			return MiscDll.DiscardDecs(amount, decs);
		}

		/// <summary>
		/// Merges lineTaxes into this list, keeping ascending TaxAuthId order. The amounts of a
		/// shared authority are summed, and authorities new to this list are copied in. For
		/// example, [1,3] merged with [2,3] gives [1, 2, 3 with both amounts added].
		/// </summary>
		public void AddLineTax(LineTaxes lineTaxes)
		{
			int emptyDtl;
			int thisPos;
			int otherPos;
			int thisCount;
			int mergedPos;
			LineTaxCalcResult s;
			LineTaxCalcResult a;
			// An empty source list leaves this list untouched.
			if (lineTaxes.LineTaxCalcResult.Count == 0)
			{
				return;
			}
			thisPos = 0;
			otherPos = 0;
			emptyDtl = 0;
			// Original length, read before blank entries are appended.
			thisCount = (short)this.LineTaxCalcResult.Count;
			LineTaxCalcResult item = lineTaxes.LineTaxCalcResult[otherPos] as LineTaxCalcResult;
			// First pass: walks both sorted lists and counts source authorities that this list
			// lacks, which is how many slots the merge needs.
			for (; thisPos < thisCount; thisPos++)
			{
				LineTaxCalcResult lineTaxCalcResult = this.LineTaxCalcResult[thisPos] as LineTaxCalcResult;
				while (otherPos < lineTaxes.LineTaxCalcResult.Count && item.TaxAuthId <= lineTaxCalcResult.TaxAuthId)
				{
					if (item.TaxAuthId != lineTaxCalcResult.TaxAuthId)
					{
						emptyDtl++;
					}
					otherPos++;
					if (otherPos < lineTaxes.LineTaxCalcResult.Count)
					{
						item = lineTaxes.LineTaxCalcResult[otherPos] as LineTaxCalcResult;
					}
				}
			}
			// Source entries above this list's highest authority were never reached, and all of
			// them are new.
			emptyDtl += lineTaxes.LineTaxCalcResult.Count - otherPos;
			// thisPos and otherPos point one past each list's last original entry; mergedPos
			// points one past the end of the grown list.
			thisPos = this.LineTaxCalcResult.Count;
			otherPos = lineTaxes.LineTaxCalcResult.Count;
			mergedPos = thisCount + emptyDtl;
			if (emptyDtl > 0)
			{
				AddEmptyTaxDtls(emptyDtl);
			}
			// The merge runs back to front into the grown list, so mergedPos never falls below
			// thisPos and no unread entry of this list is overwritten.
			while (mergedPos > 0)
			{
				if (thisPos == 0 || otherPos == 0)
				{
					break;
				}
				mergedPos--;
				thisPos--;
				otherPos--;
				item = lineTaxes.LineTaxCalcResult[otherPos] as LineTaxCalcResult;
				s = this.LineTaxCalcResult[thisPos] as LineTaxCalcResult;
				a = this.LineTaxCalcResult[mergedPos] as LineTaxCalcResult;
				// A shared authority takes the sum of all four buckets, with the exemption flag
				// taken from this list's entry.
				if (item.TaxAuthId == s.TaxAuthId)
				{
					a.TaxAuthId = s.TaxAuthId;
					a.IsExempt = s.IsExempt;
					a.TaxAmtIncRef = s.TaxAmtIncRef + item.TaxAmtIncRef;
					a.TaxAmtExcRef = s.TaxAmtExcRef + item.TaxAmtExcRef;
					a.TaxAmtIncNonRef = s.TaxAmtIncNonRef + item.TaxAmtIncNonRef;
					a.TaxAmtExcNonRef = s.TaxAmtExcNonRef + item.TaxAmtExcNonRef;
				}
				else if (item.TaxAuthId > s.TaxAuthId)
				{
					// The source authority is higher, so it is copied; thisPos is restored so this
					// list's entry is compared again.
					a.CopyOverData(item);
					thisPos++;
				}
				else
				{
					// This list's authority is higher, so it moves up; otherPos is restored so the
					// source entry is compared again.
					a.CopyOverData(s);
					otherPos++;
				}
			}
			// If this list ran out first, the remaining lower source entries fill the front slots
			// in order. If the source ran out first, this list's remaining entries are already in
			// place.
			if (otherPos > 0)
			{
				for (thisPos = 0; thisPos < otherPos; thisPos++)
				{
					LineTaxCalcResult lineTaxCalcResult1 = this.LineTaxCalcResult[thisPos] as LineTaxCalcResult;
					lineTaxCalcResult1.CopyOverData(lineTaxes.LineTaxCalcResult[thisPos] as LineTaxCalcResult);
				}
			}
		}

		/// <summary>
		/// Changes the stored values: each of the four buckets of every entry is passed through
		/// DiscardDecs.
		/// </summary>
		public void DiscardDecsLineTax(short decs)
		{
			foreach (LineTaxCalcResult copyFrom in m_calculatedResults)
			{
				copyFrom.TaxAmtIncRef = MiscDll.DiscardDecs(copyFrom.TaxAmtIncRef, decs);
				copyFrom.TaxAmtExcRef = MiscDll.DiscardDecs(copyFrom.TaxAmtExcRef, decs);
				copyFrom.TaxAmtIncNonRef = MiscDll.DiscardDecs(copyFrom.TaxAmtIncNonRef, decs);
				copyFrom.TaxAmtExcNonRef = MiscDll.DiscardDecs(copyFrom.TaxAmtExcNonRef, decs);
			}
		}

		/// <summary>
		/// Leaves exactly numTaxes blank entries.
		/// </summary>
		public void InitLineTax(int numTaxes)
		{
			Clear();
			AddEmptyTaxDtls(numTaxes);
		}

		void AddEmptyTaxDtls(int add)
		{
			for (int a = 0; a < add; a++)
			{
				m_calculatedResults.Add(new LineTaxCalcResult());
			}

		}
	}

	/// <summary>
	/// One tax authority's result for a line, with the amount split into four buckets by
	/// refundability and by whether the tax is included in the price.
	/// </summary>
	public class LineTaxCalcResult : ICloneable
	{
		private int m_taxAuth;
		private bool m_isExempt;
		private double m_taxIn;
		private double m_taxEx;
		private double m_taxNoRfdIn;
		private double m_taxNoRfdEx;
		private bool m_isTaxAmtDef;

		public int TaxAuthId
		{
			get
			{
				return m_taxAuth;
			}
			set
			{
				m_taxAuth = value;
			}
		}

		public bool IsExempt
		{
			get
			{
				return m_isExempt;
			}
			set
			{
				m_isExempt = value;
			}
		}

		public double TaxAmtIncRef
		{
			get
			{
				return m_taxIn;
			}
			set
			{
				m_taxIn = value;
			}
		}

		public double TaxAmtExcRef
		{
			get
			{
				return m_taxEx;
			}
			set
			{
				m_taxEx = value;
			}
		}

		public double TaxAmtIncNonRef
		{
			get
			{
				return m_taxNoRfdIn;
			}
			set
			{
				m_taxNoRfdIn = value;
			}
		}

		public double TaxAmtExcNonRef
		{
			get
			{
				return m_taxNoRfdEx;
			}
			set
			{
				m_taxNoRfdEx = value;
			}
		}


        public bool IsTaxAmtDef
        {
            get { return m_isTaxAmtDef; }
            set { m_isTaxAmtDef = value; }
        }

        /// <summary>
        /// Update tax amount according to the given tax code and tax authority
        /// </summary>
        /// <param name="taxCodeId"></param>
        /// <param name="revision"></param>
        /// <param name="taxAmount"></param>
        public void UpdateTaxAmount(int taxCodeId, int revision, double taxAmount)
        {
            // If no detail is found, the amounts stay as they are. Otherwise all four are zeroed,
            // and taxAmount goes into one bucket; for example, Refundable true and InPrice false
            // sets only TaxAmtExcRef.
            TaxCodeDetail taxCodeDetail = TaxInfoCache.Instance.GetTaxCodeDetail(taxCodeId, TaxAuthId, revision);
            if (taxCodeDetail == null)
                return;
            this.TaxAmtExcNonRef = 0;
            this.TaxAmtExcRef = 0;
            this.TaxAmtIncNonRef = 0;
            this.TaxAmtIncRef = 0;
            if (taxCodeDetail.Refundable)
            {
                if (taxCodeDetail.InPrice)
                {
                    this.TaxAmtIncRef = taxAmount;
                }
                else
                {
                    this.TaxAmtExcRef = taxAmount;
                }
            }
            else if (taxCodeDetail.InPrice)
            {
                this.TaxAmtIncNonRef = taxAmount;
            }
            else
            {
                this.TaxAmtExcNonRef = taxAmount;
            }
        }

		public double AllTaxAmount(short decs)
		{
			// Adds all four buckets with no exemption check.
			return MiscDll.DiscardDecs(m_taxIn + m_taxEx + m_taxNoRfdEx + m_taxNoRfdIn, decs);
		}

        public double ExcludedTaxAmount(short decs)
        {
            return MiscDll.DiscardDecs(m_taxEx + m_taxNoRfdEx, decs);
	    }

        public object Clone()
		{
			// The fields are all value types, so the shallow copy does not share state with the
			// original.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// Copies every field, including the authority and IsTaxAmtDef, so the target takes on the
		/// source's identity.
		/// </summary>
		public void CopyOverData(LineTaxCalcResult copyFrom)
		{
			this.m_isExempt = copyFrom.m_isExempt;
			this.m_isTaxAmtDef = copyFrom.m_isTaxAmtDef;
			this.m_taxAuth = copyFrom.m_taxAuth;
			this.m_taxEx = copyFrom.m_taxEx;
			this.m_taxIn = copyFrom.m_taxIn;
			this.m_taxNoRfdEx = copyFrom.m_taxNoRfdEx;
			this.m_taxNoRfdIn = copyFrom.m_taxNoRfdIn;
		}

        /// <summary>
        /// Unlike UpdateTaxAmount, this looks up the detail with the taxAuth argument instead of
        /// TaxAuthId and leaves the other three buckets unchanged. It returns whether a detail was
        /// found.
        /// </summary>
        public bool SetTaxDetail(double taxAmt, int taxCode, int taxAuth, int revision)
        {
            // updated value passed
            TaxCodeDetail taxCodeDtl = TaxInfoCache.Instance.GetTaxCodeDetail(taxCode, taxAuth, revision);
            if (taxCodeDtl != null)
            {
                if (taxCodeDtl.Refundable)
                {
                    if (taxCodeDtl.InPrice)
                    {
                        this.TaxAmtIncRef = taxAmt;
                    }
                    else
                    {
                        this.TaxAmtExcRef = taxAmt;
                    }
                }
                else
                {
                    if (taxCodeDtl.InPrice)
                    {
                        this.TaxAmtIncNonRef = taxAmt;
                    }
                    else
                    {
                        this.TaxAmtExcNonRef = taxAmt;
                    }
                }
            }
            return taxCodeDtl != null;
        }
    }


}
