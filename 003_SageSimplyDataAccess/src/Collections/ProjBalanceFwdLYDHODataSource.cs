using System;


using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes.PropertyEnums;


namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// This is the class that provides a way to get collections of ProjBalanceFwdLYDHO objects
	/// using the Fill model.
	/// </summary>
	public class ProjBalanceFwdLYDHODataSource : SimplyDHODataSource 
	{

		public ProjBalanceFwdLYDHODataSource() : this(false)
		{
		}

		/// <summary>
		/// The async flag goes straight to the base class; the constructor with no arguments passes
		/// false.
		/// </summary>
		public ProjBalanceFwdLYDHODataSource(bool async) : base(async)
		{
		}

		/// <summary>
		/// Gets the Type of DHOs this class provides.
		/// </summary>
		protected override Type ItemType
		{
			get
			{
				return typeof(ProjBalanceFwdLYDHO);
			}
		}


		/// <summary>
		/// Returns the DLO to use with this data source.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				// Items come back as ProjBalanceFwdLYDHO, so the DLO used here must create that
				// type.
				return ProjBalanceFwdLYDLO.Instance;
			}
		}

	}
}
