/*
 * Exposes an inventory item's stock unit as a bilingual pair: EnglishName maps to StockUnit and
 * FrenchName to StockUntF, and each get and set passes straight through to the wrapped item.
 */
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain.Entities.Support
{
	/// <summary>
	/// Summary description for BilingualInventoryStockUnit.
	/// </summary>
	public class BilingualInventoryStockUnit : BilingualInventoryField
	{
		public BilingualInventoryStockUnit(Invent invent) : base(invent)
		{}

		public override string EnglishName
		{
			get { return this.Invent.StockUnit;}
			set { this.Invent.StockUnit = value;}
		}
		public override string FrenchName
		{
			get { return this.Invent.StockUntF;}
			set { this.Invent.StockUntF = value;}
		}
	}
}
