/*
 * PendOrdersByInvItemRptDataList loads the order lines still to be filled for chosen items and
 * locations, from sales orders through LoadSal or from purchase orders through LoadPur. It wraps
 * each DHO in a PendOrdersByInvItemRptData that exposes its fields read-only. Both load methods
 * take the same five arguments and differ only in which DLO method they call.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>One order line still to be filled (pending orders by item): the order, its customer or vendor, the item and what remains.</summary>
	public class PendOrdersByInvItemRptData : TransientEntity
	{
		public PendOrdersByInvItemRptData(PendOrdersByInvItemRptDataDHO dho)
			: base(dho)
		{
		}

		private PendOrdersByInvItemRptDataDHO MyTransientDHO
		{
			// This is a direct cast, so a DHO of any other type fails with InvalidCastException
			// when a property is first read.
			get { return (PendOrdersByInvItemRptDataDHO)this.TransientDHO; }
		}

		/// <summary>The customer (or vendor) of the order.</summary>
		public int CusId { get { return MyTransientDHO.lCusId; } }
		public string Name { get { return MyTransientDHO.sName; } }
		public string SoNum { get { return MyTransientDHO.sSoNum; } }
		public DateTime? SODate { get { return MyTransientDHO.dtSODate; } }
		/// <summary>
		/// Price, ExchRate and CurrncyId are returned as stored; no conversion between them happens
		/// in this class.
		/// </summary>
		public int CurrncyId { get { return MyTransientDHO.lCurrncyId; } }
		public double ExchRate { get { return MyTransientDHO.dExchRate; } }
		public int InventId { get { return MyTransientDHO.lInventId; } }
		public string PartCode { get { return MyTransientDHO.sPartCode; } }
		public int InvLocId { get { return MyTransientDHO.lInvLocId; } }
		/// <summary>The quantity still to fill, in stocking units.</summary>
		public double Remaining { get { return MyTransientDHO.dRemaining; } }
		public string Units { get { return MyTransientDHO.sUnits; } }
		public short UnitType { get { return MyTransientDHO.nUnitType; } }
		public double Price { get { return MyTransientDHO.dPrice; } }
		public int TaxCode { get { return MyTransientDHO.lTaxCode; } }
		public int TaxRev { get { return MyTransientDHO.lTaxRev; } }
	}

	/// <summary>The order lines still to be filled for chosen items, from sales orders (LoadSal) or purchase orders (LoadPur).</summary>
	public class PendOrdersByInvItemRptDataList : TransientEntityList<PendOrdersByInvItemRptData>
	{
		public void LoadSal(IBasicList inventoryIds, IBasicList locationIds, DateTime? date, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			// Item ids, location ids, the date, and the sort and filter lists all go straight to
			// the DLO's sales query; the list makes no checks of its own.
			base.TransformDHOList(new PendOrdersByInvItemRptDataDLO().LoadSal(ConnectionManager.Instance.GlobalOperation,
				inventoryIds, locationIds, date, sortCriteria, filterCriteria));
		}

		public void LoadPur(IBasicList inventoryIds, IBasicList locationIds, DateTime? date, IBasicList sortCriteria, IBasicList filterCriteria)
		{
			// Takes the same arguments as LoadSal and passes them to the purchase query instead,
			// with a new DLO on each call.
			base.TransformDHOList(new PendOrdersByInvItemRptDataDLO().LoadPur(ConnectionManager.Instance.GlobalOperation,
				inventoryIds, locationIds, date, sortCriteria, filterCriteria));
		}

		public override object Clone()
		{
			// CopyTo fills a new list of this type, so the clone keeps the
			// PendOrdersByInvItemRptDataList type.
			PendOrdersByInvItemRptDataList clone = new PendOrdersByInvItemRptDataList();
			this.CopyTo(clone);
			return clone;
		}

		protected override PendOrdersByInvItemRptData TransformDHO(TransientDHO dho)
		{
			// Each DHO the base list hands over is cast and wrapped one to one; a DHO of another
			// type throws InvalidCastException.
			return new PendOrdersByInvItemRptData((PendOrdersByInvItemRptDataDHO)dho);
		}
	}
}
