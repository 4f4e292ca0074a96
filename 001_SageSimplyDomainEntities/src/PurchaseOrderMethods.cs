using System;
using System.Collections.Generic;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Collections;
using global::Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using ARFCommon = Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Represents an order for a vendor with a number of items for purchase.
	/// </summary>
	public partial class PurchaseOrder
	{
		#region Event Methods
		/// <summary>
		/// Event that fires the PurchaseOrderSaved event as necessary.
		/// </summary>
		public static event SavedEventHandler PurchaseOrderSaved
		{
			// Handlers are registered against the PurchaseOrder type, not an instance. They
			// therefore receive save notifications for every purchase order.
			add { AddStaticSavedEventHandler(value, typeof(PurchaseOrder)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(PurchaseOrder)); }
		}

		/// <summary>
		/// Event that fires the PurchaseOrderDeleted event as necessary.
		/// </summary>
		public static event DeletedEventHandler PurchaseOrderDeleted
		{
			// Handlers are registered against the PurchaseOrder type, so they receive delete
			// notifications for every purchase order.
			add { AddStaticDeletedEventHandler(value, typeof(PurchaseOrder)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(PurchaseOrder)); }
		}
		#endregion

		#region Public Properties - Inherited
		/// <summary>
		/// List of detail line items for this order.
		/// </summary>
		public override SimplyEntityList DetailLines
		{
			get
			{
				// The list is created on first read, so callers never see null. Assigning null
				// through the setter causes a fresh empty list on the next read.
				if (base.DetailLines == null)
				{
					// AddToDetailLineLst casts this list to POLineList. A list of any other type
					// assigned through the setter makes that cast throw InvalidCastException.
					base.DetailLines = new POLineList();
				}
				return base.DetailLines;
			}
			set { base.DetailLines = value; }
		}

		/// <summary>
		/// List of tax total line items for this order.
		/// </summary>
		public override SimplyEntityList TaxTotals
		{
			get
			{
				if (base.TaxTotals == null)
				{
					// AddToTaxTotalLst and GetTaxTotalByIndex cast this list to POToTList, so it
					// must stay that type.
					base.TaxTotals = new POToTList();
				}
				return base.TaxTotals;
			}
			set { base.TaxTotals = value; }
		}

		/// <summary>
		/// The Data Access service class for the Purchase Order.
		/// </summary>
		public override OrderQuoteDataService DataService
		{
			get
			{
				if (base.DataService == null)
				{
					// The data service is created lazily on first access and kept for later calls
					// unless it is replaced through the setter.
					base.DataService = new PuchaseOrderQuoteDataService();
				}
				return base.DataService;
			}
			set { base.DataService = value; }
		}
		#endregion

		#region Protected Properties - Inherited
		/// <summary>
		/// Gets the name of the table containing the LEGACY header information.
		/// </summary>
		protected override string OrderHeaderTableName
		{
			// This table name is supplied to the shared order and quote code, which uses it for
			// the header table of purchase orders.
			get { return "tPurordr"; }
		}
		#endregion

		#region Public Methods - Inherited
		/// <summary>
		/// Create the purchase order quote line filter.
		/// </summary>
		/// <param name="id">Unique identifier of the purchase order</param>
		/// <returns>The filter with properties populated</returns>
		public override SimplyEntityFilter CreateOrderQuoteLineFilter(int id)
		{
			// The filter restricts line queries to the given order ID.
			return new PurchaseOrderQuoteLineFilter(id);
		}

		/// <summary>
		/// Create the purchase order tax line filter.
		/// </summary>
		/// <param name="id">Unique identifier of the purchase order</param>
		/// <param name="lineNum">Line number of the purchase order tax line</param>
		/// <returns>The filter with properties populated</returns>
		public override SimplyEntityFilter CreateOrderQuoteTaxLineFilter(int id, short lineNum)
		{
			// The tax line filter needs both the order ID and the line number to identify one tax
			// line.
			return new PurchaseOrderQuoteTaxLineFilter(id, lineNum);
		}

		/// <summary>
		/// Create the purchase order tax total filter.
		/// </summary>
		/// <param name="id">Unique identifier of the purchase order</param>
		/// <returns>The filter with properties populated</returns>
		public override SimplyEntityFilter CreateOrderQuoteTaxTotalFilter(int id)
		{
			return new PurchaseOrderQuoteTaxTotalFilter(id);
		}

		/// <summary>
		/// Load the existing order quote record.
		/// </summary>
		/// <param name="id">Unique identifier of the order quote record</param>
		public override void LoadExistingRec(int id)
		{
			// This goes through LoadExists, so the record is assumed to exist and no found-or-not
			// result is returned.
			this.LoadExists(id);
		}

		/// <summary>
		/// Set the next purchase order number.
		/// </summary>
		/// <param name="nextID">The next available purchase order number</param>
		public override void SetNextPID(int nextID)
		{
			// The counter is written directly on the global operation. The value given becomes the
			// number returned by the next GetNextPID or LockNextPID.
			PurchaseOrderDLO.Instance.SetNextPID(ConnectionManager.Instance.GlobalOperation, nextID);
		}

		/// <summary>
		/// Adds a Purchase Order Detail Line to the end of the list.
		/// </summary>
		/// <param name="line">Detail line to add</param>
		public override void AddToDetailLineLst(OrderQuoteLine line)
		{
			((POLineList)DetailLines).Add((POLine)line);
		}

		/// <summary>
		/// Adds a Purchase Order Tax Total to the end of the list.
		/// </summary>
		/// <param name="taxTot">Tax total line to add</param>
		public override void AddToTaxTotalLst(OrderQuoteTotalTax taxTot)
		{
			((POToTList)TaxTotals).Add((POToT)taxTot);
		}

		/// <summary>
		/// Returns indexed tax total line.
		/// </summary>
		/// <param name="idx">Index of tax total line</param>
		/// <returns>Tax total line</returns>
		public override OrderQuoteTotalTax GetTaxTotalByIndex(int idx)
		{
			// The index is passed straight to the list's indexer with no range check of its own.
			return ((POToTList)TaxTotals)[idx];
		}
		#endregion

		#region Protected Methods - Inherited
		/// <summary>
		/// Calculates the purchase order quote item quantity.
		/// </summary>
		/// <param name="invByLocation">Inventory by location class</param>
		/// <param name="qty">Item quantity to calculate</param>
		/// <param name="removed">True if we are recalculating to update the database</param>
		protected override void UpdateItemQty(InventByLocation invByLocation, double qty, bool removed)
		{
			// The sign of qty is applied as given. A negative quantity reverses the direction of
			// the adjustment.
			if (removed)
			{
				// A removed line takes its quantity back off the on-order total. For example,
				// QtyOnOrd 10 with a 4-unit line becomes 6 on removal and 14 on addition.
				invByLocation.QtyOnOrd -= qty;
			}
			else
			{
				invByLocation.QtyOnOrd += qty;
			}
		}
		#endregion
	}
}
