/*
 * ITRecRptDataList loads invoice headers for a salesperson and date range through ITRecRptDataDLO.
 * It wraps each returned DHO in an ITRecRptData, which exposes the DHO's fields read-only.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>One sales invoice header (tITRec) of the sales-by-salesperson reports.</summary>
	public class ITRecRptData : TransientEntity
	{
		public ITRecRptData(ITRecRptDataDHO dho)
			: base(dho)
		{
		}

		private ITRecRptDataDHO MyTransientDHO
		{
			// This is a direct cast, so a DHO of any other type fails with InvalidCastException on
			// the first property access.
			get { return (ITRecRptDataDHO)this.TransientDHO; }
		}

		public int ID { get { return MyTransientDHO.lId; } }
		public int VenCusId { get { return MyTransientDHO.lVenCusId; } }
		public DateTime? JournalDate { get { return MyTransientDHO.dtJournal; } }
		public string Source1 { get { return MyTransientDHO.sSource1; } }
		public int CurIdUsed { get { return MyTransientDHO.lCurIdUsed; } }
		public bool UseMCurr { get { return MyTransientDHO.bUseMCurr; } }
		public double ExchRate { get { return MyTransientDHO.dExchRate; } }
		public double Freight { get { return MyTransientDHO.dFreight; } }
	}

	/// <summary>The sales invoices one salesperson sold in a date range.</summary>
	public class ITRecRptDataList : TransientEntityList<ITRecRptData>
	{
		public void Load(int empId, DateTime? startDate, DateTime? endDate)
		{
			// Each call creates a new DLO and uses the global operation. empId and both dates pass
			// through unchanged, so how a null date is treated is left to the DLO.
			base.TransformDHOList(new ITRecRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation, empId, startDate, endDate));
		}

		public override object Clone()
		{
			// Clone builds a fresh list of this type and fills it through CopyTo, so the clone
			// keeps the ITRecRptDataList type.
			ITRecRptDataList clone = new ITRecRptDataList();
			this.CopyTo(clone);
			return clone;
		}

		protected override ITRecRptData TransformDHO(TransientDHO dho)
		{
			return new ITRecRptData((ITRecRptDataDHO)dho);
		}
	}
}
