/*
 * Customer flavour of the aged report factory: each override creates a new list, has it load
 * itself through the customer aged query, and returns it, so every call gives a separate result.
 */
using System;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>
	/// Summary description for CustAgedRptDet.
	/// </summary>
	public class CustAgedRptDetFactory : VCAgedRptDetFactory
	{
		public override VendCustRptDataList SelectVendCust(DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			VendCustRptDataList lVendCustRptDataList = new VendCustRptDataList();
			lVendCustRptDataList.SelectCustAged(dateAsAt, sortCriteria, filterCriteria);
			return lVendCustRptDataList;
		}
		/// <summary>
		/// The ID and both optional dates pass unchanged to the customer aged transaction query;
		/// this factory adds no checks of its own.
		/// </summary>
		public override VCTranRptDataList SelectVCAgedTrans(int ID, DateTime? dateAsAt, DateTime? dateInvoicePaid)
		{
			VCTranRptDataList lVCTranRptDataList = new VCTranRptDataList();
			lVCTranRptDataList.SelectCustomerAgedTrans(ID, dateAsAt, dateInvoicePaid);
			return lVCTranRptDataList;
		}
	}
}
