/*
 * Vendor flavour of the aged report factory: each override creates a new list, lets it run the
 * vendor aged query, and returns it, so every call gives a separate result.
 */
using System;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>
	/// Summary description for VendAgedRptDetFactory.
	/// </summary>
	public class VendAgedRptDetFactory : VCAgedRptDetFactory
	{
		public override VendCustRptDataList SelectVendCust(DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			VendCustRptDataList lVendCustRptDataList = new VendCustRptDataList();
			lVendCustRptDataList.SelectVendAged(dateAsAt, sortCriteria, filterCriteria);
			return lVendCustRptDataList;
		}
		/// <summary>
		/// The ID and both optional dates pass unchanged to the vendor aged transaction query; this
		/// factory adds no checks of its own.
		/// </summary>
		public override VCTranRptDataList SelectVCAgedTrans(int ID, DateTime? dateAsAt, DateTime? dateInvoicePaid)
		{
			VCTranRptDataList lVCTranRptDataList = new VCTranRptDataList();
			lVCTranRptDataList.SelectVendorAgedTrans(ID, dateAsAt, dateInvoicePaid);
			return lVCTranRptDataList;
		}
	}
}
