using System.Collections.Generic;

namespace Sage.Simply.DataViewerFramework.Domain
{
    /// <summary>
    /// A component containing CompositeRows. This will typically be part of a tab or
    /// a subtotal component.
    /// </summary>
    public class TableComponent : CompositeComponent
    {
        public TableComponent(DisplayComponent parent, Bounds bounds)
            : base(parent, bounds)
        {
        }
        /// <summary>
        /// The CompositeRow Components inside this composite table
        /// </summary>
        public List<DisplayComponent> Rows
        {
            // Returns the component list itself, so changes made through Rows change the table's
            // components.
            get { return Components; }
        }


    }
}
