using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;

// -----------------------------------------------------------
//	WARNING: Do not modify this file as it is automatically
//	generated. Any of your changes will be overwritten.
// -----------------------------------------------------------

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// Summary description for <see cref="UserWindowMetricDHODataSource"/>.
	/// </summary>
	public class UserWindowMetricDHODataSource : SimplyDHODataSource
	{
		#region .Ctor

		///////////////////////////////////////////////////////////////
		///
		/// Use the default constuctor for synchronous behavior and
		/// pass true to the other constructor to create an asynchronous
		/// instance of this collection.
		/// 
		/// .Ctor
		/// 
		///////////////////////////////////////////////////////////////
		public UserWindowMetricDHODataSource () : this (false)
		{
		}
			
			/// <summary>
			/// Passing true gives an asynchronous instance; the parameterless constructor passes
			/// false.
			/// </summary>
			public UserWindowMetricDHODataSource (bool async) : base (async)
			{
			}
					
		#endregion


		#region Non-Generic Specializations

		/// <summary>
		/// Returns the type of all objects in this collection.
		/// </summary>
		protected override Type ItemType
		{
			get
			{ 
				// Every item in this collection must be of this type.
				return typeof (UserWindowMetricDHO);
			}
		}

		/// <summary>
		/// Returns the DLO util class the handles all calls for this collection for loading/saving.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				// All loads and saves for this collection go through the shared cached DLO.
				return UserWindowMetricDLO.Instance;
			}
		}    
    
		#endregion
	}
} // namespace Sage.Simply.DataAccess.Collections
