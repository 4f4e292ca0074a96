/*
 * Has the same three members in the same order as GenJourMiscLYProperty, so each name carries the
 * same number in both enums.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum GenJourMiscProperty
    {
        JEntID,
        AllocToAll,
        CompId,
    }
}
