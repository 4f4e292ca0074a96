/*
 * Holds tax data per revision through one lazily created shared instance. Authorities with their
 * taxable taxes, and codes with their details, are loaded the first time a revision is requested
 * and kept in synchronized hashtables keyed by revision number. The flat taxable-tax and
 * code-detail lists are then derived from these. Lookups scan the cached lists one by one.
 * Per-ledger exemption lists are filled by the Cache methods and read by the IsExempt methods.
 * Closing the company or a disconnect drops the instance, so the next Instance call starts empty.
 */
using System;
using System.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Custom;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for TaxInfoCache.
	/// </summary>
	public class TaxInfoCache
	{
		//Core
		private static TaxInfoCache m_instance;
		
		//This cache has an entry for each tax revision
		//Each cached item is a list itself
		private Hashtable m_taxAuthCache = Hashtable.Synchronized(new Hashtable(30));
		private Hashtable m_taxableTaxCache = Hashtable.Synchronized(new Hashtable(30));
		private Hashtable m_taxCodeCache = Hashtable.Synchronized(new Hashtable(50));
		private Hashtable m_taxCodeDetailCache = Hashtable.Synchronized(new Hashtable(30));

		//This cache has an entry for each widget only. This cache is used to lookup tax exempt info.
		private CustTaxDetailList m_CustTaxDetailCache = new CustTaxDetailList();
		/// <summary>
		/// Each exemption list holds whatever the last Cache call for its ledger type loaded, and
		/// the Uncache methods replace it with a new empty list.
		/// </summary>
		private VendTaxDetailList m_VendTaxDetailCache = new VendTaxDetailList();
		private InvtTaxDetailList m_InvtTaxDetailCache = new InvtTaxDetailList();


		/// <summary>
		/// The constructor subscribes to CompanyClosed, so that closing a company drops the shared
		/// instance.
		/// </summary>
		private TaxInfoCache()
		{
			SimplySystem.Instance.CompanyClosed += new SimplyEventHandler(PurgeAll);
		}

		#region public property
		public static TaxInfoCache Instance
		{
			get
			{
				// Created on first access; the new instance also subscribes to Disconnected, so a
				// lost connection drops it too.
				if (m_instance == null)
				{
					m_instance = new TaxInfoCache();
					ConnectionManager.Instance.Disconnected += new SimplyEventHandler(m_instance.PurgeAll);
				}
				return m_instance;
			}
		}
		#endregion

		#region public functions
		/// <summary>
		/// The first entry whose TaxAuth matches decides the result, and the ledger ID is not
		/// checked. Example: entries (auth 2, exempt) and (auth 2, not exempt) give true for auth
		/// 2; an empty list gives false.
		/// </summary>
		public static bool IsTaxExempt(IList exempts, int taxAuth)
		{
			foreach(ILedgerTaxExempt lTax in exempts)
			{
				if (lTax.TaxAuth == taxAuth) 
				{
					return lTax.Exempt;
				}
			}
			return false;
		}
		public int GetLatestTaxRevision()
		{
			return TaxDataService.ReadLastestTaxRevision();
		}
		#region C.R.U.D.L. Functions and Variables
		/// <summary>
		/// Loads the whole revision on first use, then returns the authority with a matching Id, or
		/// null.
		/// </summary>
		public TaxAuth GetTaxAuth(int taxAuthId, int revision)
		{
			IBasicList taxAuthorityColl = GetTaxAuthorityColl(revision);
			if(taxAuthorityColl != null)
			{
				foreach(TaxAuth taxAuth in taxAuthorityColl)
				{
					if(taxAuth.Id == taxAuthId) return taxAuth;
				}
			}
			return null;
		}

		/// <summary>
		/// Names are compared in the current language, ignoring case.
		/// </summary>
		public bool IsTaxAuthValid(string taxAuthName, int revision)
		{
			IBasicList taxAuthorityColl = GetTaxAuthorityColl(revision);
			if (taxAuthorityColl != null)
			{
				foreach (TaxAuth taxAuth in taxAuthorityColl)
				{
					if (String.Compare(taxAuth.NameInCurrLang, taxAuthName, true) == 0) return true;
				}
			}
			return false;
		}

		public int GetNumOfTaxAuth(int revision)
		{
			IBasicList taxAuthorityColl = GetTaxAuthorityColl(revision);
			if(taxAuthorityColl != null)
			{
				return taxAuthorityColl.Count;
			}
			return 0;
		}

		/// <summary>
		/// Looks only under the authority whose Id equals taxedId, then matches both ends of the
		/// taxable-tax pair; null if either lookup fails.
		/// </summary>
		public TaxableTax GetTaxableTax(int taxedId, int taxerId, int revision)
		{
			IBasicList taxAuthorityColl = GetTaxAuthorityColl(revision);
			if(taxAuthorityColl != null)
			{
				foreach(TaxAuth taxAuth in taxAuthorityColl)
				{
					if(taxAuth.Id == taxedId && taxAuth.TaxableTaxes != null)
					{
						foreach(TaxableTax taxableTax in taxAuth.TaxableTaxes)
						{
							if(taxableTax.TaxedId == taxedId && taxableTax.TaxerId == taxerId) return taxableTax;
						}
					}
				}
			}
			return null;
		}

		public TaxCode GetTaxCode(int taxCodeId, int revision)
		{
			IBasicList taxCodeWithDetailColl = GetTaxCodeWithDetailColl(revision);
			if(taxCodeWithDetailColl != null)
			{
				foreach(TaxCode taxCodeWithDetail in taxCodeWithDetailColl)
				{
					if(taxCodeWithDetail.ID == taxCodeId) return taxCodeWithDetail;
				}
			}
			return null;
		}
		/// <summary>
		/// Returns an empty string when the code is not in that revision.
		/// </summary>
		public string GetTaxCodeString(int taxCodeId, int revision)
		{
			TaxCode taxCodeWithDetail = GetTaxCode(taxCodeId, revision);
			if (taxCodeWithDetail == null)
			{
				return "";
			}
			return taxCodeWithDetail.Code;
		}

		/// <summary>
		/// Scans every code's details and needs both the code ID and the authority ID to match.
		/// </summary>
		public TaxCodeDetail GetTaxCodeDetail(int taxCodeId, int taxAuthId, int revision)
		{
			IBasicList taxCodeWithDetailColl = GetTaxCodeWithDetailColl(revision);
			if(taxCodeWithDetailColl != null)
			{
				foreach(TaxCode taxCodeWithDetail in taxCodeWithDetailColl)
				{
					if(taxCodeWithDetail.TaxCodeDetails != null)
					{
						foreach(TaxCodeDetail taxCodeDetail in taxCodeWithDetail.TaxCodeDetails)
						{
							if(taxCodeDetail.TaxCodeId == taxCodeId && taxCodeDetail.TaxAuthID == taxAuthId) return taxCodeDetail;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Codes are compared with MiscDll.CompareForSort; 0 means no code matched.
		/// </summary>
		public int GetTaxCodeId(string taxCode, int revision)
		{
			IBasicList taxCodeWithDetailColl = GetTaxCodeWithDetailColl(revision);
			if(taxCodeWithDetailColl != null)
			{
				foreach(TaxCode taxCodeWithDetail in taxCodeWithDetailColl)
				{
					if (MiscDll.CompareForSort(taxCodeWithDetail.Code, taxCode) == 0) return taxCodeWithDetail.ID;
				}
			}
			return 0;
		}

		public void CacheCustExemptions(int custId)
		{
			// Loads into the current list object; call UncacheCustExemptions first to start from
			// an empty list.
			m_CustTaxDetailCache.LoadAll(new CustTaxExemptionFilter(custId));
		}
		/// <summary>
		/// Returns the live cached list, not a copy, so later Cache or Uncache calls affect what
		/// callers see.
		/// </summary>
		public IBasicList CachedCustExemptions
		{
			get {return m_CustTaxDetailCache;}
		}
		public void UncacheCustExemptions()
		{
			m_CustTaxDetailCache = new CustTaxDetailList();
		}

		public void CacheVendExemptions(int vendId)
		{
			m_VendTaxDetailCache.LoadAll(new VendTaxExemptionFilter(vendId));
		}
		public IBasicList CachedVendExemptions
		{
			get {return m_VendTaxDetailCache;}
		}
		public void UncacheVendExemptions()
		{
			m_VendTaxDetailCache = new VendTaxDetailList();
		}

		public void CacheInvtExemptions(int invtId)
		{
			m_InvtTaxDetailCache.LoadAll(new InvtTaxExemptionFilter(invtId));
		}
		public IBasicList CachedInvtExemptions
		{
			get {return m_InvtTaxDetailCache;}
		}
		public void UncacheInvtExemptions()
		{
			m_InvtTaxDetailCache = new InvtTaxDetailList();
		}
		/// <summary>
		/// The first entry matching both the ledger and the authority decides the result. Example:
		/// ledger 7 with auth 3 marked exempt gives true; no matching entry gives false.
		/// </summary>
		public static bool IsLedgerExemptFromTax(int ledgerID, int taxAuthID, IList taxDetailList)
		{
			foreach(ILedgerTaxExempt lTax in taxDetailList)
			{
                if (lTax.LedgerID == ledgerID && lTax.TaxAuth == taxAuthID)
				{
					return lTax.Exempt;
				}
			}
			return false;
		}
		public bool IsCustExemptFromTax(int custId, int taxAuthId)
		{
			return IsLedgerExemptFromTax(custId, taxAuthId, m_CustTaxDetailCache);
		}

		public bool IsVendExemptFromTax(int vendId, int taxAuthId)
		{
			return IsLedgerExemptFromTax(vendId, taxAuthId, m_VendTaxDetailCache);
		}

		public bool IsInvtExemptFromTax(int InvtId, int taxAuthId)
		{
			return IsLedgerExemptFromTax(InvtId, taxAuthId, m_InvtTaxDetailCache);
		}
		
		/// <summary>
		/// Drops cached revisions 1 through latest minus 1 in all four tables. Example: with latest
		/// 4, revisions 1, 2 and 3 are removed, while revision 4 and any entry at 0 or above 4
		/// stay.
		/// </summary>
		public void PurgeHistorical()
		{
			int latestRevision=GetLatestTaxRevision();
			for(int i=1; i<latestRevision; i++)
			{
				IBasicList taxAuthList = (IBasicList)m_taxAuthCache[i];
				if(taxAuthList!=null)
				{
					m_taxAuthCache.Remove(i);
				}
				IBasicList taxableTaxList = (IBasicList)m_taxableTaxCache[i];
				if(taxableTaxList!=null)
				{
					m_taxableTaxCache.Remove(i);
				}
				IBasicList taxCodeWithDetailList = (IBasicList)m_taxCodeCache[i];
				if(taxCodeWithDetailList!=null)
				{
					m_taxCodeCache.Remove(i);
				}
				IBasicList taxCodeDetailList = (IBasicList)m_taxCodeDetailCache[i];
				if(taxCodeDetailList!=null)
				{
					m_taxCodeDetailCache.Remove(i);
				}
			}
		}
		/// <summary>
		/// Only clears the static reference; the next Instance call builds a new object with empty
		/// tables.
		/// </summary>
		public void PurgeAll()
		{
			m_instance = null;
		}
		//IMPORTANT: update these 4 GET functions below after major tax list change
		//this is so extra information (linked list object) can be retrieved 

		public IBasicList GetTaxAuthorityColl(int revision)
		{
			// The cached list is shared with every caller, so changing it changes the cache.
			IBasicList taxAuthorityColl = (IBasicList)m_taxAuthCache[revision];
			if(taxAuthorityColl != null) return taxAuthorityColl;
			//so we did not find in cache, load this up.
			TaxAuthList taxAuthList = new TaxAuthList();
			taxAuthList.SortAndFilter(new TaxAuthByRevisionFilter(revision));
			TaxableTaxList taxableTaxList = new TaxableTaxList();
			taxableTaxList.SortAndFilter(new TaxableTaxByRevisionFilter(revision));
			// Attaches each taxable tax to the authority it taxes (TaxedId equals Id). A taxable
			// tax with no matching authority is left out of every list, including
			// GetTaxableTaxColl.
			foreach (TaxAuth taxAuth in taxAuthList)
			{
				foreach (TaxableTax taxableTax in taxableTaxList)
				{
					if (taxAuth.Id == taxableTax.TaxedId)
					{
						taxAuth.TaxableTaxes.Add(taxableTax);
					}
				}
			}
			// Hashtable.Add throws on an existing key; this line runs only after the lookup above
			// found no list for the revision.
			m_taxAuthCache.Add(revision, taxAuthList);
			return taxAuthList;
		}
		/// <summary>
		/// Built by flattening each authority's TaxableTaxes, so it first loads the authority list
		/// if needed.
		/// </summary>
		public IBasicList GetTaxableTaxColl(int revision)
		{
			IBasicList taxableTaxColl = (IBasicList)m_taxableTaxCache[revision];
			if(taxableTaxColl != null) return taxableTaxColl;
			IBasicList taxAuthorityColl = GetTaxAuthorityColl(revision);

			taxableTaxColl = new BasicList<TaxableTax>();
			foreach(TaxAuth taxAuth in taxAuthorityColl)
			{
				taxableTaxColl.AddRange(taxAuth.TaxableTaxes);
			}

			m_taxableTaxCache.Add(revision, taxableTaxColl);
			return taxableTaxColl;
		}
		/// <summary>
		/// Example: codes 1 and 2 with details for code 1 (auth 5), code 1 (auth 6) and code 3
		/// leave code 1 with two details, code 2 with none, and the code 3 detail in no list.
		/// </summary>
		public IBasicList GetTaxCodeWithDetailColl(int revision)
		{
			IBasicList taxCodeWithDetailList = (IBasicList)m_taxCodeCache[revision];
			if(taxCodeWithDetailList != null) return taxCodeWithDetailList;

			TaxCodeList taxCodeList = new TaxCodeList();
			taxCodeList.SortAndFilter(new TaxCodeByRevisionFilter(revision));
			TaxCodeDetailList taxCodeDetailList = new TaxCodeDetailList();
			taxCodeDetailList.SortAndFilter(new TaxCodeDtlByRevisionFilter(revision));
			foreach (TaxCode taxCode in taxCodeList)
			{
				foreach (TaxCodeDetail taxCodeDetail in taxCodeDetailList)
				{
					if (taxCode.ID == taxCodeDetail.TaxCodeId)
					{
						taxCode.TaxCodeDetails.Add(taxCodeDetail);
					}
				}
			}
			m_taxCodeCache.Add(revision, taxCodeList);
			return taxCodeList;
		}
		/// <summary>
		/// Flattens the details of every code in the revision, in code order, and caches the result
		/// under its own table.
		/// </summary>
		public IBasicList GetTaxCodeDetailColl(int revision)
		{
			IBasicList taxCodeDetailList = (IBasicList)m_taxCodeDetailCache[revision];
			if(taxCodeDetailList != null) return taxCodeDetailList;

			IBasicList taxCodeWithDetailColl = GetTaxCodeWithDetailColl(revision);

			taxCodeDetailList = new BasicList<TaxCodeDetail>();
			foreach (TaxCode taxCodeWithDetail in taxCodeWithDetailColl)
			{
				foreach (TaxCodeDetail taxCodeDetail in taxCodeWithDetail.TaxCodeDetails)
				{
					taxCodeDetailList.Add(taxCodeDetail);
				}
			}

			m_taxCodeDetailCache.Add(revision, taxCodeDetailList);
			return taxCodeDetailList;
		}
		/// <summary>
		/// Builds a new filtered list on every call; this list is not cached, though the full
		/// detail list it reads is.
		/// </summary>
		public IBasicList GetTaxCodeDetailColl(int taxCodeID, int revision)
		{
			IBasicList taxCodeDetailList = GetTaxCodeDetailColl(revision);

			IBasicList taxCodeDetailList1 = new BasicList<TaxCodeDetail>();
			foreach (TaxCodeDetail taxCodeDetail in taxCodeDetailList)
			{
				if (taxCodeDetail.TaxCodeId == taxCodeID)
				{
					taxCodeDetailList1.Add(taxCodeDetail);
				}
			}
			return taxCodeDetailList1;

		}
		#endregion
		
		#endregion
	}
}
