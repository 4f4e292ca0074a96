using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Support
{
    /// <summary>
    /// InventUnitsSupport's unit helper called on the item itself.
    /// </summary>
    public static class InventUnitsExtensions
    {
        /// <summary>
        /// The helper converting the item's quantities from the given unit (1 stocking, 2 buying,
        /// 3 selling): InventUnitsSupport.CreateToUnitHelper.
        /// </summary>
        public static UnitConversionHelperBase CreateToUnitHelper(this IInventUnitData inventRec, short unitType)
        {
            return InventUnitsSupport.CreateToUnitHelper(inventRec, unitType);
        }
    }
}
