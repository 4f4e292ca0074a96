using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// Implementation of DHODataSource for DHO type DeductPrlSettingDHO.
    /// </summary>
    public class DeductPrlSettingDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Creates an empty DeductPrlSettingDHODataSource.
		/// </summary>
		public DeductPrlSettingDHODataSource()
			: this(false)
		{
		}

		/// <summary>
		/// Creates an empty DeductPrlSettingDHODataSource that can run asychronously.
		/// </summary>
		/// <param name="async">true if the data source can create a new thread to fill the DHO.</param>
		public DeductPrlSettingDHODataSource(bool async)
			: base(async)
		{
		}

		/// <summary>
		/// Tells the base data source which DHO type its items are.
		/// </summary>
		protected override Type ItemType
		{
			get
			{
				return typeof(DeductPrlSettingDHO);
			}
		}

		/// <summary>
		/// Overridden to return static instance for performance.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return DeductPrlSettingDLO.Instance;
			}
		}
	}
}
