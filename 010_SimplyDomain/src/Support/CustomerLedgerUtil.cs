using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Common;

namespace Simply.Domain.Support
{
	/// <summary>
	/// This class is the helper class for Ledgers, containing helper methods that work on that domain object.
	/// </summary>
	public class CustomerLedgerUtil: APARLedgerUtil
	{
		#region Protected Methods
		/// <summary>
		/// Get Customer sets of APARLedgerInformation.
		/// </summary>
		protected override SortByNameListRecMgr ListRecManager
		{
			get 
			{
				return CustomerListRecMgr.Instance;
			}
		}

		/// <summary>
		/// Update tax detail for Customer APAr ledger.
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
		protected override bool UpdateTaxDetail(object param)
		{
			int recordId = ((TaxDetailParam)param).RecordId;
			int taxAuthId = ((TaxDetailParam)param).TaxAutId;
			bool exempt = ((TaxDetailParam)param).Exempt;
            CustTaxDetail custtaxDetail = new CustTaxDetail(recordId, taxAuthId);
			if (!custtaxDetail.Load())
				return false;
			custtaxDetail.Exempt = exempt;
			custtaxDetail.Save();
			return true;
		}
		#endregion
	}
}
