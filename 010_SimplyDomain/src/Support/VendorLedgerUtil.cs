using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Common;

namespace Simply.Domain.Support
{
	/// <summary>
	/// This class is the helper class for Ledgers, containing helper methods that work on that domain object.
	/// </summary>
	public class VendorLedgerUtil: APARLedgerUtil
	{
		#region Protected Methods
		/// <summary>
		/// Get Vendor sets of APARLedgerInformation.
		/// </summary>
		protected override SortByNameListRecMgr ListRecManager
		{
			get 
			{
				return VendorListRecMgr.Instance;
			}
		}

		/// <summary>
		/// Update tax detail for Vendor APAr ledger.
		/// </summary>
		/// <param name="param"></param>
		/// <returns></returns>
		protected override bool UpdateTaxDetail(object param)
		{
			int recordId = ((TaxDetailParam)param).RecordId;
			int taxAuthId = ((TaxDetailParam)param).TaxAutId;
			bool exempt = ((TaxDetailParam)param).Exempt;

			VendTaxDetail vendtaxDetail = new VendTaxDetail(recordId, taxAuthId);
			if (!vendtaxDetail.Load())
				return false;
			vendtaxDetail.Exempt = exempt;
			vendtaxDetail.Save();
			return true;
		}
		#endregion
	}
}
