/*
 * Maps the bilingual field pair onto an inventory item's Name and NameF, so every get or set reads
 * or writes the wrapped item through its own properties.
 */
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain.Entities.Support
{
	/// <summary>
	/// Summary description for BilingualInventoryName.
	/// </summary>
	public class BilingualInventoryName : BilingualInventoryField
	{
		public BilingualInventoryName(Invent invent) : base(invent)
		{}

		public override string EnglishName
		{
			get { return this.Invent.Name;}
			set { this.Invent.Name = value;}
		}
		public override string FrenchName
		{
			get { return this.Invent.NameF;}
			set { this.Invent.NameF = value;}
		}
	}
}
