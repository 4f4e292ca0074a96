/*
 * Declares a fixed set of field descriptors for a recurring sales entry line. RECENTRYSALLINE
 * exposes one shared RcEntrySalLineField per field, each carrying the name under which that field
 * is tracked. Callers refer to a field by the static member and read its Name, which keeps the
 * upper-case member name and the mixed-case tracked name paired in one place.
 */
namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// The fields of a recurring sales entry line, each with the name under which it is tracked for
    /// change and merge.
    /// </summary>
    public static class RECENTRYSALLINE
    {
        /// <summary>
        /// These are static readonly objects, not constants. Each is created once when
        /// RECENTRYSALLINE is initialized, so every use of ACCTDEF refers to the same instance.
        /// </summary>
        public static readonly RcEntrySalLineField ACCTDEF = new RcEntrySalLineField("AcctDef");
        public static readonly RcEntrySalLineField ACCTDPTID = new RcEntrySalLineField("AcctDptId");
        public static readonly RcEntrySalLineField ACCTID = new RcEntrySalLineField("AcctId");
        public static readonly RcEntrySalLineField AMOUNT = new RcEntrySalLineField("Amount");
        public static readonly RcEntrySalLineField BASEPRICE = new RcEntrySalLineField("BasePrice");
        public static readonly RcEntrySalLineField BSPRICDEF = new RcEntrySalLineField("BsPricDef");
        public static readonly RcEntrySalLineField DESC = new RcEntrySalLineField("Desc");
        public static readonly RcEntrySalLineField DESCDEF = new RcEntrySalLineField("DescDef");
        public static readonly RcEntrySalLineField FREIGHT = new RcEntrySalLineField("Freight");
        public static readonly RcEntrySalLineField INVENTID = new RcEntrySalLineField("InventId");
        public static readonly RcEntrySalLineField INVITEM = new RcEntrySalLineField("InvItem");
        public static readonly RcEntrySalLineField LINEDISC = new RcEntrySalLineField("LineDisc");
        public static readonly RcEntrySalLineField LINENUM = new RcEntrySalLineField("LineNum");
        public static readonly RcEntrySalLineField ORDERED = new RcEntrySalLineField("Ordered");
        public static readonly RcEntrySalLineField PARTCODE = new RcEntrySalLineField("PartCode");
        public static readonly RcEntrySalLineField PRCLISTID = new RcEntrySalLineField("PrcListId");
        public static readonly RcEntrySalLineField PRICE = new RcEntrySalLineField("Price");
        public static readonly RcEntrySalLineField PRICEDEF = new RcEntrySalLineField("PriceDef");
        public static readonly RcEntrySalLineField QUANTITY = new RcEntrySalLineField("Quantity");
        /// <summary>
        /// The member is RCSALID but the tracked name is "RCSalId"; Name, not the member's
        /// identifier, is the string to match.
        /// </summary>
        public static readonly RcEntrySalLineField RCSALID = new RcEntrySalLineField("RCSalId");
        public static readonly RcEntrySalLineField REMAINING = new RcEntrySalLineField("Remaining");
        public static readonly RcEntrySalLineField SERVICE = new RcEntrySalLineField("Service");
        public static readonly RcEntrySalLineField TAXCODE = new RcEntrySalLineField("TaxCode");
        public static readonly RcEntrySalLineField UNITDEF = new RcEntrySalLineField("UnitDef");
        public static readonly RcEntrySalLineField UNITREL = new RcEntrySalLineField("UnitRel");
        public static readonly RcEntrySalLineField UNITS = new RcEntrySalLineField("Units");
        public static readonly RcEntrySalLineField UNITTYPE = new RcEntrySalLineField("UnitType");
    }

    /// <summary>
    /// One field of a recurring sales entry line.
    /// </summary>
    public sealed class RcEntrySalLineField
    {
        /// <summary>
        /// The constructor stores name as given without checking it, so any string, null included,
        /// is accepted.
        /// </summary>
        public RcEntrySalLineField(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Name can only be set inside the class, and only the constructor sets it, so a
        /// descriptor's name never changes. The class does not override Equals, so two descriptors
        /// built with the same name are still different objects.
        /// </summary>
        public string Name { get; private set; }
    }
}
