/*
 * Specializes SimplyDHODataSource for JournalEntryTYDHO items by overriding the item type and the
 * EntityDLO it goes through; the constructors only pass the async flag to the base.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Collections
{
    public class JournalEntryTYDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Chains to the other constructor with async set to false.
        /// </summary>
        public JournalEntryTYDHODataSource() : this(false) 
        {
        }

        public JournalEntryTYDHODataSource(bool async) : base(async)
        {
        }

        protected override System.Type ItemType
        {
            get { return typeof(JournalEntryTYDHO); }
        }

        protected override EntityDLO DLO
        {
            // Returns the shared JournalEntryTYDLO.Instance, not a new object for each source.
            get { return JournalEntryTYDLO.Instance; }
        }
    }
}
