/*
 * Represents one item row of an inventory synopsis report as at a point in time, mapping the base
 * class's abstract item and unit fields onto an InvtSynopAsAtRptDataDHO. It adds the quantity and
 * value at clear, the group code, the service flag and a derived average cost. GetPropertyValue
 * exposes these added members by name and hands every other name to the base class.
 */
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Marked serializable so report rows can be serialized along with their holder.
    /// </summary>
    [System.Serializable]
    public class InvtSynopAsAtRptData : InvtSynopRptDataBase
    {
        /// <summary>
        /// Builds an empty holder so a row made in code has storage for its fields.
        /// </summary>
        public InvtSynopAsAtRptData()
        {
            InvtSynopAsAtRptDataDHO dho = new InvtSynopAsAtRptDataDHO();
            TransientDHO = dho;
        }

        public InvtSynopAsAtRptData(InvtSynopAsAtRptDataDHO dho)
            : base(dho)
        { }

        /// <summary>
        /// Maps the base class's item id onto the holder's lId field.
        /// </summary>
        public override int InventId
        {
            get { return MyTransientDHO.lId; }
            set { MyTransientDHO.lId = value; }
        }

        public override string PartCode
        {
            get { return MyTransientDHO.sPartCode; }
            set { MyTransientDHO.sPartCode = value; }
        }

        public override string Name
        {
            get { return MyTransientDHO.sName; }
            set { MyTransientDHO.sName = value; }
        }

        public override string NameF
        {
            get { return MyTransientDHO.sNameF; }
            set { MyTransientDHO.sNameF = value; }
        }

        public override bool SellAsStk
        {
            get { return MyTransientDHO.bSellAsStk; }
            set { MyTransientDHO.bSellAsStk = value; }
        }

        public override bool BuyAsStk
        {
            get { return MyTransientDHO.bBuyAsStk; }
            set { MyTransientDHO.bBuyAsStk = value; }
        }

        public override bool SellToStk
        {
            get { return MyTransientDHO.bSellToStk; }
            set { MyTransientDHO.bSellToStk = value; }
        }

        public override bool BuyToStk
        {
            get { return MyTransientDHO.bBuyToStk; }
            set { MyTransientDHO.bBuyToStk = value; }
        }

        public override string SellUnit
        {
            get { return MyTransientDHO.sSellUnit; }
            set { MyTransientDHO.sSellUnit = value; }
        }

        public override string BuyUnit
        {
            get { return MyTransientDHO.sBuyUnit; }
            set { MyTransientDHO.sBuyUnit = value; }
        }

        public override string StockUnit
        {
            get { return MyTransientDHO.sStockUnit; }
            set { MyTransientDHO.sStockUnit = value; }
        }

        public override string SellUnitF
        {
            get { return MyTransientDHO.sSellUnitF; }
            set { MyTransientDHO.sSellUnitF = value; }
        }

        public override string BuyUnitF
        {
            get { return MyTransientDHO.sBuyUnitF; }
            set { MyTransientDHO.sBuyUnitF = value; }
        }

        public override string StockUntF
        {
            get { return MyTransientDHO.sStockUntF; }
            set { MyTransientDHO.sStockUntF = value; }
        }

        public override double SellRel
        {
            get { return MyTransientDHO.dSellRel; }
            set { MyTransientDHO.dSellRel = value; }
        }

        public override double BuyRel
        {
            get { return MyTransientDHO.dBuyRel; }
            set { MyTransientDHO.dBuyRel = value; }
        }

        /// <summary>
        /// Not an override like the unit fields above, so it is reachable by name only through the
        /// GetPropertyValue case added below.
        /// </summary>
        public bool Service
        {
            get { return MyTransientDHO.bService; }
            set { MyTransientDHO.bService = value; }
        }

        public double QtyAtClr
        {
            get { return MyTransientDHO.QtyAtClr; }
            set { MyTransientDHO.QtyAtClr = value; }
        }

        public double ValAtClr
        {
            get { return MyTransientDHO.ValAtClr; }
            set { MyTransientDHO.ValAtClr = value; }
        }

        /// <summary>
        /// Overrides the base location id with the holder's lInvLocId field.
        /// </summary>
        public override int InvLocId
        {
            get { return MyTransientDHO.lInvLocId; }
            set { MyTransientDHO.lInvLocId = value; }
        }

        public string GroupCode
        {
            get { return MyTransientDHO.sGroupCode; }
            set { MyTransientDHO.sGroupCode = value; }
        }

	    /// <summary>
	    /// Read-only average cost worked out on each read from the clear value and quantity, for
	    /// example ValAtClr 150 and QtyAtClr 12 give 12.5, and ValAtClr -30 with QtyAtClr -3 gives
	    /// 10.
	    /// </summary>
	    public double Cost
	    {
		    get 
            {
                //Cost = ValAtClear / QtyAtClear
                if (QtyAtClr != 0)
                    return (ValAtClr / QtyAtClr);
                else
                    return 0;
            }
	    }

        /// <summary>
        /// 'as' cast: null when the holder is of another type, in which case every accessor here
        /// throws.
        /// </summary>
        public InvtSynopAsAtRptDataDHO MyTransientDHO
        {
            get { return TransientDHO as InvtSynopAsAtRptDataDHO; }
        }

        /// <summary>
        /// The switch on the property name is exact and case-sensitive, so "qtyatclr" is not
        /// matched here and goes to base.GetPropertyValue.
        /// </summary>
        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Service":
                    return this.Service;
                case "QtyAtClr":
                    return this.QtyAtClr;
                case "ValAtClr":
                    return this.ValAtClr;
                case "InvLocId":
                    return this.InvLocId;
                case "GroupCode":
                    return this.GroupCode;
                case "Cost":
                    return this.Cost;
                // Names not added by this class, such as the item and unit fields, are resolved by
                // the base class.
                default:
                    return base.GetPropertyValue(property);
            }
        }
    }
}
