using System;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Base class for providing reflection information.
    public abstract class ColumnReflectionValue
    {
        //
        // Summary:
        //     Gets the value for display purpose.
        //
        // Parameters:
        //   data:
        //     The specified data object.
        //
        // Returns:
        //     Returns the value for display purpose.
        public abstract object DisplayValue(object data);

        //
        // Summary:
        //     Gets the value for sorting purpose.
        //
        // Parameters:
        //   data:
        //     The specified data object.
        //
        // Returns:
        //     Returns the value for sorting purpose.
        public virtual IComparable SortValue(object data)
        {
            // Display values that do not implement IComparable give a null sort value.
            return DisplayValue(data) as IComparable;
        }
    }
}
