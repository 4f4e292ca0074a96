using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// This class represents a data source that manages objects of type <see cref="InvExtDHO"/>.
    /// This class implements <see cref="IDataSource"/> and exposes an object of this type through the <see cref="IDataSource.DataSource"/> property.
    /// Queries and persistence operations for this data source and type are available
    /// through the <see cref="IPersistenceHandler"/> interface of the DataSource object.
    /// To use this type of object along with another data source (which may use a different object type), see <see cref="UnifiedBusinessObject"/>.
    /// </summary>
    public class InvExtDHODataSource : SimplyDHODataSource
    {
        //
        // Constructors
        //

        /// <summary>
        /// Initializes a new instance of the InvExtDHODataSource class.
        /// </summary>
        public InvExtDHODataSource() : this(false)
        {
        }

		/// <summary>
		/// Initializes a new instance of the InvExtDHODataSource class for use in asynchronous operations.
		/// </summary>
		/// <param name="async">flag that specifies that this data source will be used with asynchronous operations.</param>
		public InvExtDHODataSource(bool async)
			: base(async)
		{
		}

        /// <summary>
        /// The type of objects this data source holds.
        /// </summary>
        protected override Type ItemType
        {
            get
            {
                // This must be the object type that InvExtDLO creates, because the data source
                // builds its items from that type.
                return typeof( InvExtDHO );
            }
        }
        
        /// <summary>
        /// The instance of the object-layer database access object that is used with this data source.
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                // This is the shared DLO instance, so every InvExtDHODataSource uses the same
                // database access object.
                return InvExtDLO.Instance;
            }
        }
    }
}
