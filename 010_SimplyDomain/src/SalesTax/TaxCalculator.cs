/*
 * Works out per-authority taxes for one line amount under a tax code and revision, using the
 * cached tax codes, authorities and tax-on-tax links. Authorities are placed in an array, and a
 * graph is built in which each taxing authority points to the authorities whose tax it also
 * charges. Exemptions are then marked, with subclasses adding customer or vendor exemptions by
 * overriding IsTaxExempt. Effective rates are computed recursively over the graph. Taxes included
 * in the price are backed out of the line amount, and every amount is cut to decs decimals. The
 * result is one LineTaxCalcResult for each used, non-exempt authority.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;

namespace Simply.Domain.SalesTax
{
	public abstract class TaxCalculator
	{
		//Temp result to TaxCalcResult
		protected class TempTaxCalcResult
		{
			public double EffetiveTaxRate = 0;
			public double TaxAmount = 0;
			public bool IsIncluded = false;
			public bool IsRefundable = false;
			public bool IsPurExempt = false;
			public bool IsExempt = false;
			public bool IsUsed = false;
		}
		private const int TAXAUTH_ID_NOT_FOUND = -1;
		IBasicList m_taxCodeDetailList = null;
		IBasicList m_taxAuthList;
		IBasicList m_taxableTaxList;
		IBasicList m_taxResultList;
		IBasicList m_invtTaxDetailList = null;

		public TaxCalculator()
		{
		}

		public TaxCalculator( Sage.Simply.Domain.Entities.Collections.InvtTaxDetailList invtTaxDetails)
		{
			m_invtTaxDetailList = invtTaxDetails;
		}
		/// <summary>
		/// With no ledger detail list, the item's exemption comes from the shared cache. Otherwise
		/// it comes from the given list.
		/// </summary>
		public virtual bool IsTaxExempt(int taxAuthId, int revision, int invtItemID)
		{
			if( m_invtTaxDetailList == null )
				return Sage.Simply.Domain.Entities.TaxInfoCache.Instance.IsInvtExemptFromTax( invtItemID, taxAuthId );
			else
				return Sage.Simply.Domain.Entities.TaxInfoCache.IsLedgerExemptFromTax( invtItemID, taxAuthId, m_invtTaxDetailList );
		}

		public IBasicList CalculateTaxes(ref double lineAmount, int taxCodeID, int invtItemID, int revision, 
			 short decs, ref double taxAmt1, ref double taxAmt2, ref double taxAmount)
		{
			Sage.Simply.Domain.Entities.TaxCodeDetail taxCodeDetail = null;
			Sage.Simply.Domain.Entities.TaxableTax taxableTax = null;
			Sage.Simply.Domain.Entities.TaxAuth taxAuth = null;
			int ii,jj;
			int numOfTaxAuth;
			double taxTotal;
			double includedTax = 0;
			double itemCost = 0;
			TaxableTaxCalcInfo calcInfo;
			TaxableTaxGraph taxableGraph;
			Vertex curVertex;
			int[] taxAuthIds = null;
			LineTaxCalcResult result = null;
			bool bEx;
			TempTaxCalcResult[] m_tempTaxRes = null;	

			// Tax code 0 means no tax: all outputs become zero and the result is null rather than
			// an empty list.
			if( taxCodeID == 0 )
			{
				//purchase transactions. Tax code can be assigned at time of invoicing
				taxAmt1 = 0;	//nolonger important, keep for compatibility
				taxAmt2 = 0;	//nolonger important, keep for compatibility
				taxAmount = 0;
				return null;
			}

			m_taxCodeDetailList = Sage.Simply.Domain.Entities.TaxInfoCache.Instance.GetTaxCodeDetailColl( taxCodeID, revision );
			m_taxAuthList = Sage.Simply.Domain.Entities.TaxInfoCache.Instance.GetTaxAuthorityColl( revision );
			m_taxableTaxList = Sage.Simply.Domain.Entities.TaxInfoCache.Instance.GetTaxableTaxColl( revision );

			//init all tax authoroties
			numOfTaxAuth = 0;
			numOfTaxAuth = m_taxAuthList.Count;

			taxAuthIds = new int[numOfTaxAuth];
			m_tempTaxRes = new TempTaxCalcResult[ numOfTaxAuth ];
			
			for(ii=0; ii<numOfTaxAuth; ii++)
			{
				m_tempTaxRes[ii] = new TempTaxCalcResult();
				taxAuth = (Sage.Simply.Domain.Entities.TaxAuth)(m_taxAuthList[ii]);
				taxAuthIds[ii] = taxAuth.Id;
				m_tempTaxRes[ii].IsPurExempt = taxAuth.IsPurTaxExempt;
			}

			//create a graph, taxdeduct first and then pay
			taxableGraph = new TaxableTaxGraph();
			InitGraph( ref taxableGraph, numOfTaxAuth);
			//set link
			for(ii=0; ii< m_taxableTaxList.Count; ii++)
			{
				taxableTax = (Sage.Simply.Domain.Entities.TaxableTax)(m_taxableTaxList[ii]);
				jj = ConvertTaxAuthIdToIndex(taxAuthIds, taxableTax.TaxedId);
				int tax = ConvertTaxAuthIdToIndex(taxAuthIds, taxableTax.TaxerId);
				if( jj != TAXAUTH_ID_NOT_FOUND && tax != TAXAUTH_ID_NOT_FOUND)
				{
					curVertex = taxableGraph.Vertexes[tax];
					curVertex.TaxedAuthIDs[curVertex.NumOfEdges] = jj;
					curVertex.NumOfEdges ++;
				}
			}
			calcInfo = new TaxableTaxCalcInfo();
			calcInfo.Graph = taxableGraph;
			calcInfo.TaxAuthIds = taxAuthIds;

			// Only detail rows with Taxable status mark an authority as used, and such an
			// authority is exempt only if IsTaxExempt says so. Any other status marks it exempt
			// and unused. Authorities with no detail row stay unused with a rate of 0.
			for (ii = 0; ii < m_taxCodeDetailList.Count; ii++)
			{
				taxCodeDetail = (Sage.Simply.Domain.Entities.TaxCodeDetail)(m_taxCodeDetailList[ii]);
				jj = ConvertTaxAuthIdToIndex(taxAuthIds, taxCodeDetail.TaxAuthID);
				bEx = false;
				if(jj != TAXAUTH_ID_NOT_FOUND )
				{
					if( taxCodeDetail.Status == TaxStatus.Taxable)
					{
						bEx = IsTaxExempt(taxCodeDetail.TaxAuthID, revision, invtItemID);
						m_tempTaxRes[jj].IsUsed = true;
					}
					else
					{
						bEx = true;
						m_tempTaxRes[jj].IsUsed = false;
					}
					m_tempTaxRes[jj].IsExempt = bEx;
				}
			}

			// Each call fills the rates of the authority and, through recursion, of every
			// authority it taxes. Vertices already done are not computed again.
			for (ii = 0; ii < m_taxCodeDetailList.Count; ii++)
			{
				taxCodeDetail = (Sage.Simply.Domain.Entities.TaxCodeDetail)(m_taxCodeDetailList[ii]);
				jj = ConvertTaxAuthIdToIndex(taxAuthIds, taxCodeDetail.TaxAuthID);
				CalculateEffectiveTaxRate( m_tempTaxRes, calcInfo, taxCodeID, taxCodeDetail.TaxAuthID, revision );
			}

			//add up all included taxes 
			taxTotal = 0;
			for( ii = 0; ii < numOfTaxAuth; ii++)
			{
				if( m_tempTaxRes[ii].IsIncluded)
				{
					taxTotal += m_tempTaxRes[ii].EffetiveTaxRate;
				}
			}

			itemCost = lineAmount / (1 + taxTotal);

			taxAmount = 0;
			//calculate taxes		
			for( ii = 0; ii < numOfTaxAuth; ii++)
			{
				// Each amount and the running total are cut to decs decimals as they are added, so
				// taxAmount is the sum of the cut amounts.
				m_tempTaxRes[ii].TaxAmount = Sage.Simply.Common.MiscDll.DiscardDecs(itemCost * m_tempTaxRes[ii].EffetiveTaxRate, decs);
				taxAmount = Sage.Simply.Common.MiscDll.DiscardDecs(taxAmount + m_tempTaxRes[ii].TaxAmount, decs);
			}

			m_taxResultList = new BasicList<LineTaxCalcResult>();
			//test for purchase tax refundable, set result
			for( ii = 0; ii < numOfTaxAuth; ii++)
			{
				if( m_tempTaxRes[ii].IsUsed && !m_tempTaxRes[ii].IsExempt)
				{
					result = new LineTaxCalcResult();
					if( result != null )
					{						
						result.TaxAuthId = taxAuthIds[ii];
						result.IsTaxAmtDef = true;
						if( m_tempTaxRes[ii].IsIncluded)
						{
							if( m_tempTaxRes[ii].IsRefundable)
								result.TaxAmtIncRef = m_tempTaxRes[ii].TaxAmount;
							else
								result.TaxAmtIncNonRef = m_tempTaxRes[ii].TaxAmount;

							includedTax = Sage.Simply.Common.MiscDll.DiscardDecs( includedTax + m_tempTaxRes[ii].TaxAmount, decs);
						}
						else 
						{
							if ( m_tempTaxRes[ii].IsRefundable )
								result.TaxAmtExcRef = m_tempTaxRes[ii].TaxAmount;
							else
								result.TaxAmtExcNonRef = m_tempTaxRes[ii].TaxAmount; // invtcost
						}
					}
					m_taxResultList.Add(result);
				}
			}
			// taxAmt1 and taxAmt2 are the first two authorities by list position, whether or not
			// they appear in the results.
			if( numOfTaxAuth >= 1 )
				taxAmt1 = m_tempTaxRes[0].TaxAmount;
			if( numOfTaxAuth >= 2 )
				taxAmt2 = m_tempTaxRes[1].TaxAmount;

			// The included taxes are removed from the caller's line amount, so in the example
			// 115.5 becomes 100.
			lineAmount = Sage.Simply.Common.MiscDll.DiscardDecs( lineAmount - includedTax, decs);

			DestroyGraph( taxableGraph );
			
			m_tempTaxRes = null;
			taxAuthIds = null;
			return m_taxResultList; 
		}
		public LineTaxes CalculateLineTaxes(ref double lineAmount, int taxCodeID, int invtItemID, int revision, short decs, ref double taxAmt1, ref double taxAmt2, ref double taxAmount)
		{
			LineTaxes lineTaxes = new LineTaxes();			
			lineTaxes.LineTaxCalcResult = CalculateTaxes( ref lineAmount, taxCodeID, invtItemID, revision, decs, ref taxAmt1, ref taxAmt2, ref taxAmount);
			return lineTaxes;
		}
		
		/// <summary>
		/// Linear search; returns TAXAUTH_ID_NOT_FOUND (-1) for an id that is not in the array.
		/// </summary>
		private int ConvertTaxAuthIdToIndex(int[] taxAuthIds, int lId)
		{
			for(int ii = 0; ii < taxAuthIds.Length; ii++)
			{
				if(lId == taxAuthIds[ii])
					return ii;
			}
			return TAXAUTH_ID_NOT_FOUND;
		}

		/// <summary>
		/// Each vertex gets an edge array sized to the authority count, and NumOfEdges counts how
		/// many entries of it are filled.
		/// </summary>
		private void InitGraph(ref TaxableTaxGraph g, int numOfTaxAuth)
		{
			g.Vertexes = new Vertex[numOfTaxAuth];
			g.NumOfVertexes = numOfTaxAuth;
			for(int ii = 0; ii < numOfTaxAuth; ii++)
			{
				g.Vertexes[ii] = new Vertex();
				g.Vertexes[ii].NumOfEdges = 0;
				g.Vertexes[ii].IsPath = false;
				g.Vertexes[ii].IsDone = false;
				if( numOfTaxAuth > 0)
				{
					g.Vertexes[ii].TaxedAuthIDs = new int[numOfTaxAuth];
				}
				else
				{
					g.Vertexes[ii].TaxedAuthIDs = null;
				}
			}
		}

		private void DestroyGraph(TaxableTaxGraph g)
		{
			for(int ii = 0; ii < g.NumOfVertexes; ii++)
			{
				g.Vertexes[ii].NumOfEdges = 0;
				if(g.Vertexes[ii].TaxedAuthIDs != null)
				{
					g.Vertexes[ii].TaxedAuthIDs = null;
				}
			}
			g.NumOfVertexes = 0;
			if(g.Vertexes != null)
			{
				g.Vertexes = null;
			}
		}

		/// <summary>
		/// Memoized through IsDone: the rate is 1 plus the effective rates of the authorities this
		/// one taxes, times Percent/100. A zero percent or an exempt authority gives 0, and its
		/// taxed authorities are not visited.
		/// </summary>
		private double CalculateEffectiveTaxRate(
			TempTaxCalcResult[] tempTaxCalcResult, TaxableTaxCalcInfo calcInfo, 
			int taxCodeId, int taxAuthId, int revision)
		{
			Vertex vertex;
			int k;
			int authIndex;
			double rate;
			Sage.Simply.Domain.Entities.TaxCodeDetail taxCodeDetail = null;
			
			authIndex = ConvertTaxAuthIdToIndex( calcInfo.TaxAuthIds, taxAuthId );
			vertex = calcInfo.Graph.Vertexes[authIndex];
			if(vertex.IsDone == true)
				return tempTaxCalcResult[authIndex].EffetiveTaxRate;

			taxCodeDetail = Sage.Simply.Domain.Entities.TaxInfoCache.Instance.GetTaxCodeDetail( taxCodeId, taxAuthId, revision );

			// With no detail for this code and authority, 0 is returned and the vertex is not
			// marked done, so its scratch entry keeps a rate of 0.
			if(taxCodeDetail == null)
				return 0;
			if( taxCodeDetail.Percent == 0 || tempTaxCalcResult[authIndex].IsExempt )
				rate = 0;
			else
			{
				rate = 1;
				/* calculate refundable effective tax rate */
				for( k = 0; k < vertex.NumOfEdges; k++)
				{		
					rate += CalculateEffectiveTaxRate( tempTaxCalcResult, calcInfo,
						taxCodeId, calcInfo.TaxAuthIds[vertex.TaxedAuthIDs[k]], revision );
				}
				rate = rate * taxCodeDetail.Percent * 0.01;
			}
			vertex.IsDone = true;

			tempTaxCalcResult[authIndex].EffetiveTaxRate = rate;
			tempTaxCalcResult[authIndex].IsIncluded = taxCodeDetail.InPrice;
			tempTaxCalcResult[authIndex].IsRefundable = taxCodeDetail.Refundable;

			return rate;
		}
	}
	/// <summary>
	/// Passed down the recursion so that graph indexes can be turned back into authority ids.
	/// </summary>
	public class TaxableTaxCalcInfo
	{
		public TaxableTaxGraph Graph;
		public int[] TaxAuthIds;
	}

	public class TaxableTaxGraph
	{
		public int NumOfVertexes;
		public Vertex[] Vertexes;
	}

	/// <summary>
	/// One authority in the tax-on-tax graph. TaxedAuthIDs holds authority array indexes; only the
	/// first NumOfEdges entries are valid.
	/// </summary>
	public class Vertex
	{
		public int NumOfEdges;
		public int[] TaxedAuthIDs;
		public bool IsPath ;
		public bool IsDone;
	}

	public class PurchaseTaxCalculator : TaxCalculator
	{	
		private int m_vendorID;

		public PurchaseTaxCalculator(int vendorID) : base()
		{
			SetVendor(vendorID);
		}

		public PurchaseTaxCalculator( int vendorID, Sage.Simply.Domain.Entities.Collections.InvtTaxDetailList invtTaxDetails ) : base(invtTaxDetails)
		{
			SetVendor(vendorID);
		}

		/// <summary>
		/// An authority is exempt for purchases if the item is exempt, if a non-zero vendor is
		/// exempt, or if the authority itself is flagged IsPurTaxExempt in this revision.
		/// </summary>
		public override bool IsTaxExempt(int taxAuthId, int revision, int invtItemID)
		{
			//inherits the sales tax exemption also
			if ( base.IsTaxExempt (taxAuthId, revision, invtItemID) )
				return true;
			else if ( m_vendorID != 0 && Sage.Simply.Domain.Entities.TaxInfoCache.Instance.IsVendExemptFromTax(m_vendorID, taxAuthId) )
				return true;	//exempt from vendor exemption setting			
			else
			{
				IBasicList taxAuths = Sage.Simply.Domain.Entities.TaxInfoCache.Instance.GetTaxAuthorityColl(revision);
				foreach ( Sage.Simply.Domain.Entities.TaxAuth auth in taxAuths)
				{
					if ( auth.Id==taxAuthId && auth.IsPurTaxExempt )
						return true;  //exempt because user said so
				}
			}			
			return false;
		}
		
		/// <summary>
		/// The vendor's exemptions are loaded into the cache up front, so later IsVendExemptFromTax
		/// checks can be answered from it.
		/// </summary>
		private void SetVendor(int vendorID)
		{
			m_vendorID = vendorID;
			Sage.Simply.Domain.Entities.TaxInfoCache.Instance.CacheVendExemptions(vendorID);
		}
	}
	
	public class SalesTaxCalculator : TaxCalculator
	{
		private int m_customerID;

		public SalesTaxCalculator(int customerID) : base()
		{
			m_customerID = customerID;
			//preload exemptions into cache
			Sage.Simply.Domain.Entities.TaxInfoCache.Instance.CacheCustExemptions(customerID);
		}

		public SalesTaxCalculator( int customerID, Sage.Simply.Domain.Entities.Collections.InvtTaxDetailList invtTaxDetails ) : base(invtTaxDetails)
		{
			SetCustomer(customerID);
		}

		/// <summary>
		/// The item exemption is checked first; the customer exemption is only checked when the
		/// customer id is non-zero.
		/// </summary>
		public override bool IsTaxExempt(int taxAuthId, int revision, int invtItemID)
		{
			if ( base.IsTaxExempt (taxAuthId, revision, invtItemID) )
				return true;

			else if ( m_customerID != 0 && Sage.Simply.Domain.Entities.TaxInfoCache.Instance.IsCustExemptFromTax (
				m_customerID, taxAuthId) )
				return true;

			return false;
		}

		private void SetCustomer(int customerID)
		{
			m_customerID = customerID;
			//preload exemptions into cache
			Sage.Simply.Domain.Entities.TaxInfoCache.Instance.CacheCustExemptions(customerID);
		}

	}

}
