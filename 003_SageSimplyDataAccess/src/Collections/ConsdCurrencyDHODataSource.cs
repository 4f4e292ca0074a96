using System;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// The data source object for <see cref="Sage.Simply.DataAccess.ConsdCurrencyDHO" />
    /// </summary>
    public class ConsdCurrencyDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Constructor for a synchronous data source - provided for backwards compatibility
        /// </summary>
		public ConsdCurrencyDHODataSource()
			: this(false)
        {
        }

		/// <summary>
		/// Constructor for an asynchronous data source
		/// </summary>
		public ConsdCurrencyDHODataSource(bool async) : base(async) { }

		/// <summary>
		/// The type of data handling object to use
		/// </summary>
		protected override Type ItemType
		{
			// Items created by this source are ConsdCurrencyDHO, which must match the entity type
			// handled by the DLO below.
			get { return typeof(ConsdCurrencyDHO); }
		}

		/// <summary>
		/// Gets the DLO.
		/// </summary>
		/// <value>The DLO.</value>
		protected override DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			// All reads and writes for this source go through the shared ConsdCurrencyDLO
			// instance.
			get { return ConsdCurrencyDLO.Instance; }
		}
	}

}
