namespace Sage.Simply.Common
{
	/// <summary>
	/// The unit an inventory quantity is in, as journal lines store it (UnitType) and
	/// InventUnitsSupport reads it: 1 stocking, 2 buying, 3 selling unit.
	/// </summary>
	public enum InvUnit : short
	{
		/// <summary>No unit of the item (InventUnitsSupport.InvUnitType finds none: -1).</summary>
		iuNone = -1,
		iuStock = 1,
		iuPurchase = 2,
		iuSales = 3,
		// names the journal lines use for the same units
		StockUnit = iuStock,
		ioLargeUnits = iuStock,
		ioCases = iuPurchase,
		Sell = iuSales,
		ioSellUnits = iuSales
	}
}

namespace Sage.Simply.Common
{
	/// <summary>
	/// The unit a quantity is converted to (InventUnitsSupport.CreateToUnitHelper: 1 stocking,
	/// 2 buying, 3 selling unit), the numbers of InvUnit.
	/// </summary>
	public enum ToUnitType : short
	{
		STOCK_UNIT = InvUnit.iuStock,
		BUYING_UNIT = InvUnit.iuPurchase,
		SELLING_UNIT = InvUnit.iuSales
	}
}

namespace Sage.Simply.Common
{
	/// <summary>The unit a report shows quantities in: InventoryUnit is the stocking unit (1), the default of the inventory reports.</summary>
	public enum ReportQuantitiesInUnit : short
	{
		InventoryUnit = InvUnit.iuStock
	}

	/// <summary>The unit a transaction quantity is converted to (the short InventUnitsSupport.CreateToUnitHelper takes).</summary>
	public static class ItemUnitOperation
	{
		/// <summary>The selling unit of a sale.</summary>
		public const short TransactionSelling = (short)InvUnit.iuSales;
	}
}
