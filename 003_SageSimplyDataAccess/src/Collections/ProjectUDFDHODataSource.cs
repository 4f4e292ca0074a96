using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// A collection make-up of ProjectUDFDHO's.
    /// </summary>
    public class ProjectUDFDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// The parameterless constructor defaults async to false.
        /// </summary>
        public ProjectUDFDHODataSource() : this(false) { }
		/// <summary>
        /// Constructor
        /// </summary>
        public ProjectUDFDHODataSource(bool async) : base(async) { }

        /// <summary>
        /// Returns the System.Type of the DHO that this datasource stores.
        /// </summary>
        protected override Type ItemType { get { return typeof(ProjectUDFDHO); } }
        
        /// <summary>
        /// Returns an instance of the DLO.
        /// </summary>
        protected override EntityDLO DLO
        {
            // All loading for this source goes through the shared ProjectUDFDLO instance.
            get { return ProjectUDFDLO.Instance; }
        }	
    }
}
