using System;

namespace Sage.DALRONO.RALNONO.Framework.Common
{
    /// <summary>
    /// Controls how a list will be sorted or filtered.
    /// </summary>
    public sealed class PropertySortOrder
    {
        /// <summary>
        /// Property is held as a plain Enum, so any enum value is accepted. No check ties it to a
        /// Field enumeration.
        /// </summary>
        private readonly Enum m_property;
        private readonly PropertySortDirection m_direction;

        /// <summary>
        /// Constructs a PropertySortOrder object.
        /// </summary>
        /// <param name="property">One of the "Field" enumerations on the collection.</param>
        /// <param name="direction">Direction the sort should be performed.</param>
        public PropertySortOrder(Enum property, PropertySortDirection direction)
        {
            m_property = property;
            m_direction = direction;
        }

        /// <summary>
        /// One of the "Field" enumerations on the collection.
        /// </summary>
        public Enum Property
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_property; }
        }

        /// <summary>
        /// Direction the sort should be performed.
        /// </summary>
        public PropertySortDirection Direction
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_direction; }
        }
    }
}
