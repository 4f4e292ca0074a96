/*
 * Supplies a SimplyDHODataSource with its item type, JournalEntryLYDHO, and its data layer object,
 * the shared JournalEntryLYDLO instance, by overriding the two properties the base class declares
 * for them.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Collections
{
    public class JournalEntryLYDHODataSource : SimplyDHODataSource
    {
        #region Constructors

        /// <summary>
        /// Constructor for Journal Entry LY data source.
        /// </summary>
        public JournalEntryLYDHODataSource() : this(false) { }

        /// <summary>
        /// Constructor for Journal Entry LY data source.
        /// </summary>
        public JournalEntryLYDHODataSource(bool async) : base(async) { }

        #endregion Constructors

        #region Protected Properties for EntityDHODataSource

        protected override Type ItemType
        {
            get { return typeof(JournalEntryLYDHO); }
        }

        /// <summary>
        /// Returns the singleton rather than a new object, so every data source of this type shares
        /// one data layer object.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return JournalEntryLYDLO.Instance; }
        }

        #endregion Protected Properties for EntityDHODataSource
    }
}
