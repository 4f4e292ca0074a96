using System;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Logger = Sage.DALRONO.RALNONO.Framework.Common.Logger;


namespace Simply.Domain.Support
{
	#region TaxDetailParam Struct
	/// <summary>
	/// to pass the current task information
	/// </summary>
	internal class TaxDetailParam
	{
		#region Private Data Member
		/// <summary>
		/// the record id
		/// </summary>
		private int m_recordId;

		/// <summary>
		/// the tax auth Id
		/// </summary>
		private int m_authId;

		/// <summary>
		/// exempt or not
		/// </summary>
		private bool m_exempt;
		#endregion

		#region Constructor
		/// <summary>
		/// The constructor
		/// </summary>
		/// <param name="recordId"></param>
		/// <param name="authId"></param>
		/// <param name="exempt"></param>
		public TaxDetailParam(int recordId, int authId,
			bool exempt ) 
		{
			this.m_recordId = recordId;
			this.m_authId = authId;
			this.m_exempt = exempt;
		}
		#endregion 

		#region Properties
		/// <summary>
		/// The record id
		/// </summary>
		public int RecordId
		{
			get 
			{
				return this.m_recordId;
			}
		}

		/// <summary>
		/// Tax Auth Id
		/// </summary>
		public int TaxAutId
		{
			get 
			{
				return this.m_authId;
			}
		}

		/// <summary>
		/// Exempt or not
		/// </summary>
		public bool Exempt
		{
			get 
			{
				return this.m_exempt;
			}
		}
		#endregion
	}
	#endregion
	/// <summary>
	/// Util class for modifying AP and AR ledgers.
	/// </summary>
	public abstract class APARLedgerUtil
	{
		#region Protected Methods
		/// <summary>
		/// To be over wrote by Customer or Vendor
		/// </summary>
		protected abstract SortByNameListRecMgr ListRecManager
		{
			// Customer or vendor list that ledger names are looked up in.
			get;
		}


		/// <summary>
        /// RawDataHelper may have some problem to query by "SortByNameListRecMgr.DepartmentName",
		/// so we have to do with it in this way
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
		protected abstract bool UpdateTaxDetail(object param);
		#endregion

		#region Public Methods
		/// <summary>
        /// Bulk sets the tax exemption information for all Vendors/Customers for a given Tax Authority.
		/// </summary>
        /// <param name="ledgerName">Name of the Vendor/Customer to set tax exemption for</param>
		/// <param name="taxAuthName"></param>
		/// <param name="exempt"></param>
		public bool SetTaxExempt(string ledgerName,string taxAuthName, bool exempt) 
		{
			int ndx = 0;
			if (! this.ListRecManager.FindNdxByName(ledgerName, out ndx))
				return false;

			int recordId = this.ListRecManager.GetIdByNdx( ndx );

			// Find the TaxAuthID
			int taxAutId = 0;
			IBasicList taxAuthorityColl = TaxInfoCache.Instance.GetTaxAuthorityColl(TaxInfoCache.Instance.GetLatestTaxRevision());
			foreach (TaxAuth currValue in taxAuthorityColl)
			{
				if(String.Compare(taxAuthName, currValue.NameInCurrLang, StringComparison.CurrentCultureIgnoreCase) == 0)
				{
					taxAutId = currValue.Id;
					break;
				}
			}

			// If we couldn't find this tax authority then just return
			if(taxAutId == 0)
            {
                Logger.Instance.Error("Tax feature", "SetTaxExempt", "Can't find Tax Authrity information of " + taxAuthName);
				return false;
            }

			
			TaxDetailParam taskParam = new TaxDetailParam(
				recordId, 
				taxAutId,
				exempt);

			return  SimplySystem.Instance.TransactionManager.DoTransaction(
				new BoolTransactionMethodWithParam(UpdateTaxDetail), taskParam);

		}
		#endregion
	}	
}
