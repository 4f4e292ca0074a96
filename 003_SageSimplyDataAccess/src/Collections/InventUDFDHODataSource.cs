using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// This class represents a data source that manages objects of type <see cref="InventUDFDHO"/>.
    /// This class implements <see cref="IDataSource"/> and exposes an object of this type through the <see cref="IDataSource.DataSource"/> property.
    /// Queries and persistence operations for this data source and type are available
    /// through the <see cref="IPersistenceHandler"/> interface of the DataSource object.
    /// To use this type of object along with another data source (which may use a different object type), see <see cref="UnifiedBusinessObject"/>.
    /// </summary>
    public class InventUDFDHODataSource : SimplyDHODataSource
    {
        //
        // Constructors
        //

        /// <summary>
        /// Initializes a new instance of the InventUDFDHODataSource class.
        /// </summary>
        public InventUDFDHODataSource() : this(false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the InventUDFDHODataSource class for use in asynchronous operations.
        /// </summary>
        /// <param name="async">flag that specifies that this data source will be used with asynchronous operations.</param>
        public InventUDFDHODataSource( bool async )
            : base( async )
        {
        }

        /// <summary>
        /// The type of objects this data source holds.
        /// </summary>
        protected override Type ItemType
        {
            get
            {
                // Lists and lookups built from this data source create InventUDFDHO rows, so this
                // must agree with the DLO's CreateDHO.
                return typeof( InventUDFDHO );
            }
        }

        /// <summary>
        /// The instance of the object-layer database access object that is used with this data source.
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                // All instances share the single DLO, so per-instance state must never be kept on
                // it.
                return InventUDFDLO.Instance;
            }
        }
    }
}
