/*
 * Purchase-side tax code rules: codes flagged Purchases or Both count as used, and for the general
 * journal a detail must also be refundable, on top of the base authority and active-status checks.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for TaxCodeUtilAP.
	/// </summary>
	public class TaxCodeUtilAP : TaxCodeUtil
	{
		protected override bool IsValidForGeneralJournal(TaxCodeDetail detail, int taxAuthId)
		{
			if(!base.IsValidForGeneralJournal(detail, taxAuthId)) return false;
			if(!detail.Refundable) return false;
			return true;
		}

		protected override bool UsedIn(TaxCode code)
		{
			return (code.UseInFlag == TAX_USE.Purchases || code.UseInFlag == TAX_USE.Both);
		}
	}
}
