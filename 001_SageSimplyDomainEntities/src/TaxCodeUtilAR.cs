using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for TaxCodeUtilAR.
	/// </summary>
	public class TaxCodeUtilAR : TaxCodeUtil
	{
		/// <summary>
		/// Codes flagged for sales or both sides count on the sales side.
		/// </summary>
		protected override bool UsedIn(TaxCode code)
		{
			return (code.UseInFlag == TAX_USE.Sales || code.UseInFlag == TAX_USE.Both);
		}

		protected override bool IsValid(TaxCode taxCodeWithDetail, int revision)
		{
			if(!base.IsValid(taxCodeWithDetail, revision)) return false;
			if(!SJIsTaxCodeValidForSales(taxCodeWithDetail, revision)) return false;
			return true;
		}

		/// <summary>
		/// A code with no details passes; one detail whose authority is missing from the revision
		/// or lacks a valid sales account rejects the whole code.
		/// </summary>
		private bool SJIsTaxCodeValidForSales(TaxCode taxCodeWithDetail, int revision)
		{
			//	if any TaxAuth in this tax code does not exist in this tax revision, 
			//	or has no valid sales account, then this tax code is invalid
			TaxAuth taxAuth;
			foreach(TaxCodeDetail detail in taxCodeWithDetail.TaxCodeDetails)
			{
				taxAuth = TaxInfoCache.Instance.GetTaxAuth( detail.TaxAuthID, revision);
				if (taxAuth == null) return false;
				if (!taxAuth.SalesAcctNum.IsValid()) return false;
			}
			return true;
		}
	}
}
