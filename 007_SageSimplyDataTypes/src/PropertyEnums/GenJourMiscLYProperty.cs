/*
 * Names three properties, JEntID 0, AllocToAll 1 and CompId 2, matching GenJourMiscProperty member
 * for member.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum GenJourMiscLYProperty
    {
        JEntID,
        AllocToAll,
        CompId,
    }
}
