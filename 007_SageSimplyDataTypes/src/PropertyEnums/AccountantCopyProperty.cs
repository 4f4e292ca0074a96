/*
 * Names the five AccountantCopy record fields, numbered 0 to 4.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum AccountantCopyProperty
	{
		Created,
		ItemCreated,
		id,
		StJNum,
		StJNumLY
     }
}
