using System;

namespace Sage.DALRONO.RALNONO.Framework.Common.Collections
{
    /// <summary>
    /// BindableEntityListAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public sealed class BindableEntityListAttribute : Attribute
    {
        private Type m_itemType;

        /// <summary>
        /// Initializes a new instance of the BindableEntityListAttribute class.
        /// </summary>
        /// <param name="itemType">The type of the list items.</param>
        public BindableEntityListAttribute(Type itemType)
        {
            // Not checked for null; ItemType returns whatever was given.
            m_itemType = itemType;
        }

        /// <summary>
        /// Gets the type of the list items.
        /// </summary>
        public Type ItemType
        {
            // Passed when the attribute is applied, so a list class can declare its item type.
            get { return m_itemType; }
        }
    }
}
