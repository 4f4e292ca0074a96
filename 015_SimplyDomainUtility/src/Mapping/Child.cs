using System;

namespace Simply.Domain.Utility.Mapping
{
    /// <summary>
    /// Mapping class defines mapping between entity and child, criteria is
    /// optional but should be set to non-null value if the child (or
    /// collection) is created dynamically at runtime.
    /// </summary>
    /// <code>
    /// [Child(typeof(Customer), "ID", "customerID")]
    /// public Customer Customer
    /// {
    ///     get {
    ///         return myCustomer;
    ///     }
    ///     set {
    ///         myCustomer = value;
    ///     }
    /// }
    /// </code>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple=true, Inherited=true)]
    public class Child : Attribute
    {
        private Type m_childType;
        private string m_fieldName;
        private string m_criteriaProperty;
        
        /// <summary>
        /// Constructor for mapping but no dynamic criteria.
        /// </summary>
        /// <param name="childType">The type of object to be loaded from db.</param>
        /// <param name="fieldName">The name of the foreign key field.</param>
        public Child(Type childType, string fieldName)
        {
            m_childType = childType;
            m_fieldName = fieldName;
            // An empty criteria property marks a mapping without dynamic criteria.
            m_criteriaProperty = "";
        }

        /// <summary>
        /// Constructor for mapping with dynamic criteria.
        /// </summary>
        /// <param name="childType">The type of object to be loaded from db.</param>
        /// <param name="fieldName">The name of the primary key in child object.</param>
        /// <param name="criteriaPropertyName">The name of the property in parent object used for finding the child object.</param>
        public Child(Type childType, string fieldName, string criteriaPropertyName)
        {
            m_childType = childType;
            m_fieldName = fieldName;
            m_criteriaProperty = criteriaPropertyName;
        }
        
        /// <summary>
        /// Get or set the type of object to be loaded from db.
        /// </summary>
        public Type ChildType
        {
            get {
                return m_childType;
            }
            set {
                m_childType = value;
            }
        }
        
        /// <summary>
        /// Get or set the name of the field being returned as the primary key.
        /// </summary>
        public string FieldName
        {
            get {
                return m_fieldName;
            }
            set {
                m_fieldName = value;
            }
        }

         /// <summary>
        /// Get or set the dynamic criteria for this collection.
        /// </summary>
        public string CriteriaPropertyName
        {
            get {
                return m_criteriaProperty;
            }
            set {
                m_criteriaProperty = value;
            }
        }
    }
}
