/*
 * Base for overdue report factories: a subclass chooses the vendor or customer overdue transaction
 * query per ID, and the protected constructor lets only subclasses create instances.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>
	/// Summary description for VCOverdueRptDetFactory.
	/// </summary>
	public abstract class VCOverdueRptDetFactory : VCRptDetFactory
	{
		public abstract VCTranRptDataList SelectVCOverdueTrans(int ID);
		protected VCOverdueRptDetFactory()
		{
		}
	}
}
