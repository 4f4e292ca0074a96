using System;

using Sage.Simply.DataAccess;


namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// Fetch and save FileVerDHO objects.
	/// </summary>
	public class FileVerDHODataSource : SimplyDHODataSource
	{
		#region Constructors

		/// <summary>
		/// Create a new DHO data source for multiple FileVerDHO DHOs.
		/// </summary>
        public FileVerDHODataSource() : this(false)
        {
        }


		/// <summary>
        /// Initializes a new instance of the FileVerDHODataSource.
		/// </summary>
		/// <param name="async">Use asynchronous database queries.</param>
        public FileVerDHODataSource(bool async) : base(async)
		{
        }

		#endregion


		#region Protected properties

		/// <summary>
		/// The type for a FileVerDHO.
		/// </summary>
        protected override Type ItemType => typeof(FileVerDHO);

        /// <summary>
		/// The DLO associated with this module.
		/// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO => FileVerDLO.Instance;

        #endregion
    }
}
