/*
 * Customer flavour of the overdue report factory: each override creates a new list, lets it run
 * the customer overdue query, and returns it, so every call gives a separate result.
 */
using System;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>
	/// Summary description for CustOverdueRptDet.
	/// </summary>
	public class CustOverdueRptDetFactory : VCOverdueRptDetFactory
	{
		public override VendCustRptDataList SelectVendCust(DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			VendCustRptDataList lVendCustRptDataList = new VendCustRptDataList();
			lVendCustRptDataList.SelectCustOverdue(dateAsAt, sortCriteria, filterCriteria);
			return lVendCustRptDataList;
		}
		/// <summary>
		/// Only the ID goes to the query, since overdue transactions take no as-at or paid date
		/// here.
		/// </summary>
		public override VCTranRptDataList SelectVCOverdueTrans(int ID)
		{
			VCTranRptDataList lVCTranRptDataList = new VCTranRptDataList();
			lVCTranRptDataList.SelectCustomerOverdueTrans(ID);
			return lVCTranRptDataList;
		}
	}
}
