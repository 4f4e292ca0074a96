using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// Class to represent a collection of <see cref="CustomizeJournalDHO"/> objects.
    /// </summary>
    public class CustomizeJournalDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Constructor which chooses not to fetch all rows immediately.
        /// </summary>
        public CustomizeJournalDHODataSource() : this(false) {}

        /// <summary>
        /// Constructor which takes a value determining whether to fetch all rows immediately.
        /// </summary>
        /// <param name="async">
        /// true to retrieve all rows immediately so the object doesn't have to refer to the 
        /// database each time 
        /// or false so the client side is independent from the network.
        /// </param>
        public CustomizeJournalDHODataSource(bool async) : base(async) {}

        /// <summary>
        /// Gets the Type which identifies the specific DHO subclass which is held in this collection.
        /// </summary>
        protected override Type ItemType
        {
            // Each item fetched for this collection is created and filled as this type, so it has
            // to match the DHO the journal DLO works with.
            get { return typeof(CustomizeJournalDHO); }
        }

        /// <summary>
        /// Gets the <see cref="EntityDLO"/> which manipulates these DHOs in the database.
        /// </summary>
        protected override EntityDLO DLO
        {
            // The shared singleton is used, so every collection of this type goes through the same
            // journal DLO instance for database work.
            get { return CustomizeJournalDLO.Instance; }
        }
    }

}
