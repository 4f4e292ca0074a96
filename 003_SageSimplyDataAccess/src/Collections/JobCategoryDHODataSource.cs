using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;

//CSOFF
namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// JobCategoryDHO data source implementation.
    /// </summary>
    public class JobCategoryDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public JobCategoryDHODataSource() : this(false) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public JobCategoryDHODataSource(bool async) : base(async) { }

        /// <summary>
        /// Returns the data type of the DHOs in this collection.
        /// </summary>
        protected override Type ItemType { get { return typeof(JobCategoryDHO); } }


		/// <summary>
		/// The items are read and written through the shared JobCategoryDLO singleton; no parent
		/// filter is defined here, so the base class rules decide what is loaded.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return JobCategoryDLO.Instance;
			}
		}


		}
}
