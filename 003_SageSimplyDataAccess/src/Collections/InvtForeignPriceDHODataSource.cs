using System;
using System.Xml.Serialization;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// A SimplyDataSource for InvtForeignPriceDHO objects.
	/// </summary>
	/// <seealso cref="InvtForeignPriceDHO" />
	public class InvtForeignPriceDHODataSource : SimplyDHODataSource
	{

		/// <summary>
		/// Parameterless constructor for the InvtForeignPriceDHODataSource
		/// Defaults to using non asynchronous caching.
		/// </summary>
		public InvtForeignPriceDHODataSource()
			: this(false)
		{
		}

		/// <summary>
		/// Constructor for the InvtForeignPriceDHODataSource
		/// </summary>
		/// <param name="async">True if the data source uses asynchronous caching, false if only
		/// synchronous caching.</param>
		public InvtForeignPriceDHODataSource(bool async)
			: base(async)
		{
		}


		/// <summary>
		/// Defines the types for this data source.
		/// </summary>
		protected override Type ItemType
		{
			// Tells the base data source which type of item to build and list.
			get { return typeof(InvtForeignPriceDHO); }
		}

		/// <summary>
		/// Get the DataLayerObject associated with this data source.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				// Reads and writes go through the shared singleton, so every data source of this
				// kind uses one DLO.
				return InvtForeignPriceDLO.Instance;
			}
		}
	}
}
