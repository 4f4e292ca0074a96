/*
 * Loads vendor or customer transaction rows for the overdue and aged reports. Each Select method
 * runs its query through a new VCTranRptDataDLO on the global connection operation, and
 * TransformDHOList turns each returned holder into a VCTranRptData through TransformDHO. The
 * nullable dates of the aged queries pass through unchanged. Clone copies the current items into a
 * new list of the same type.
 */
using System;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for VCTranRptDataList.
	/// </summary>
	public class VCTranRptDataList : TransientEntityList<VCTranRptData>
	{
		public void SelectVendorOverdueTrans(int ID)
		{
			VCTranRptDataDLO lVCTranRptDataDLO = new VCTranRptDataDLO();
			base.TransformDHOList(
				lVCTranRptDataDLO.SelectVendorOverdueTrans(ConnectionManager.Instance.GlobalOperation, ID));
		}
		public void SelectCustomerOverdueTrans(int ID)
		{
			VCTranRptDataDLO lVCTranRptDataDLO = new VCTranRptDataDLO();
			base.TransformDHOList(
				lVCTranRptDataDLO.SelectCustomerOverdueTrans(ConnectionManager.Instance.GlobalOperation, ID));
		}
		public void SelectVendorAgedTrans(int ID, DateTime? dateAsAt, DateTime? dateInvoicePaid)
		{
			VCTranRptDataDLO lVCTranRptDataDLO = new VCTranRptDataDLO();
			base.TransformDHOList(
				lVCTranRptDataDLO.SelectVendorAgedTrans(ConnectionManager.Instance.GlobalOperation, ID, dateAsAt, dateInvoicePaid));
		}
		public void SelectCustomerAgedTrans(int ID, DateTime? dateAsAt, DateTime? dateInvoicePaid)
		{
			VCTranRptDataDLO lVCTranRptDataDLO = new VCTranRptDataDLO();
			base.TransformDHOList(
				lVCTranRptDataDLO.SelectCustomerAgedTrans(ConnectionManager.Instance.GlobalOperation, ID, dateAsAt, dateInvoicePaid));
		}

		public override object Clone()
		{
			VCTranRptDataList lVCTranRptDataList = new VCTranRptDataList();
			this.CopyTo(lVCTranRptDataList);
			return lVCTranRptDataList;
		}
		/// <summary>
		/// Every holder must be a VCTranRptDataDHO; any other type makes the cast throw.
		/// </summary>
		protected override VCTranRptData TransformDHO(TransientDHO dho)
		{
			VCTranRptDataDHO lDHO = (VCTranRptDataDHO) dho;
			return new VCTranRptData(lDHO);
			}
	}
}
