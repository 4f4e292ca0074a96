using System;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;


namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// A data source that fills itself with CompPayrollDHO items loaded through CompPayrollDLO.
	/// </summary>
	public class CompPayrollDHODataSource : SimplyDHODataSource
	{
		#region Constructors
	
		/// <summary>
		/// Synchronous by default.
		/// </summary>
		public CompPayrollDHODataSource()
			:	this(false)
		{
		}
	
		public CompPayrollDHODataSource(bool async)
			:	base(async)
		{
		}
	
		#endregion
		#region Overloaded Properties
	
		/// <summary>
		/// Gets the type of Item that will be created and stored by this IDataSource object.
		/// </summary>
		protected override Type ItemType
		{
			get {
				return typeof(CompPayrollDHO);
			}
		}
	
		/// <summary>
		/// Gets the DLO used to fill this collection.
		/// </summary>
		protected override EntityDLO DLO
		{
			get 
			{
				// A single shared DLO instance serves every data source of this type.
				return CompPayrollDLO.Instance;
			}
		}
	
		#endregion
	}
}
