using System;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// Strongly typed collection of domain objects
    /// </summary>
	public class EmployeeDHODataSource : SimplyDHODataSource
	{
        #region CONSTRUCTORS

        /// <summary>
        /// Default constructor
        /// </summary>
        public EmployeeDHODataSource()
            : this(false)
        {
        }

        /// <summary>
        /// Constructor that can set this datasource as asynchronous
        /// </summary>
        /// <param name="async">Is this datasource asynchronous</param>
        public EmployeeDHODataSource(bool async)
            : base(async)
        {
        }

        #endregion

        /// <summary>
        /// Field that combines type <c>EmployeeDLO</c> functionality with type <c>EmployeeDHO</c>
        /// and data persistence
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            // All items share the single EmployeeDLO instance for reading and saving.
            get { return EmployeeDLO.Instance; }
        }

        /// <summary>
        /// Returns the type of this data source
        /// </summary>
        protected override Type ItemType
        {
            // Items of this data source are created and bound as EmployeeDHO objects.
            get { return typeof(EmployeeDHO); }
        }
    }
}
