/*
 * Reads a named value from an object, through IPropValLookup when it implements that, else by
 * reflection; GetDoubleValue unboxes, so the value must be a boxed double.
 */
namespace Sage.Simply.DataViewerFramework.Data
{
	public interface IPropValLookup
	{
		object GetPropertyValue(string property);
	}

	public class ReflectionHelper
	{
		public static object GetProperty(object obj, string property)
		{
			IPropValLookup lookup = obj as IPropValLookup;
			if (lookup != null)
			{
				return lookup.GetPropertyValue(property);
			}
			else
			{
				return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(obj, property);
			}
		}

		public static double GetDoubleValue(object obj, string property)
		{
			return (double)GetProperty(obj, property);
		}
	}
}
