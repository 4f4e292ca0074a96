/*
 * Supplies a data source for DeductPrlSettingUSDHO items. Its overrides give the base class the
 * item type to create and the DeductPrlSettingUSDLO singleton to work through. The parameterless
 * constructor passes false for async.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;


namespace Sage.Simply.DataAccess.Collections
{
	public class DeductPrlSettingUSDHODataSource : SimplyDHODataSource
	{
		#region Constructors

		public DeductPrlSettingUSDHODataSource()
			: this( false )
		{
		}

		public DeductPrlSettingUSDHODataSource( bool async )
			: base( async )
		{
		}

		#endregion

		#region Overrides

		protected override Type ItemType
		{
			get
			{
				return typeof( DeductPrlSettingUSDHO );
			}
		}

		protected override EntityDLO DLO
		{
			get
			{
				return DeductPrlSettingUSDLO.Instance;
			}
		}

		#endregion
	}
}
