using System;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// This class represents a collection of <see cref="UserWindowMetric"/> that are
	/// contained within this list.
	/// </summary>
	[BindableEntityList( typeof( UserWindowMetric ) )]
	public class
	UserWindowMetricList
	: SimplyEntityList
	{
		#region Constructors
		#region Default
		/// <summary>
		/// Creates an empty list.
		/// </summary>
		public UserWindowMetricList () : base (new EntityDHOList (new UserWindowMetricDHODataSource ()))
		{
		}
		#endregion
		#region DHO Container
		/// <summary>
		/// Creates a list from an existing list of DHO objects.
		/// </summary>
		/// <param name="dhos">Existing list of DHO objects.</param>
		public UserWindowMetricList (EntityDHOList dhos) : base (dhos)
		{}
		#endregion
		#region Load with Data Source and Optional Pages
		/// <summary>
		/// Creates a list from a data source; if wantsPages is true the readahead
		/// will maintain paging data on the purposes of scrolling.
		/// </summary>
		/// <param name="dataSource">Data source from which to read the list of data.</param>
		/// <param name="wantsPages">Specify true if you want paging support; otherwise false.</param>
		public UserWindowMetricList (UserWindowMetricDHODataSource dataSource, bool wantsPages) : base (new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion
		#region Load with Browse Arguments
		/// <summary>
		/// Creates a list with optional paging, reading from a new data source
		/// that loads synchronously or asynchronously.
		/// </summary>
		public UserWindowMetricList (bool wantsPages, bool async) : this (new UserWindowMetricDHODataSource (async), wantsPages)
		{}
		#endregion
        #endregion
		#region Protected Methods

		/// <summary>
		/// Returns a business entity from a DHO.
		/// </summary>
		/// <param name="dho">EntityDHO instance.</param>
		protected override Entity TransformDHO (EntityDHO dho)
		{
			// The cast throws if the data source yields any other DHO type. Each wrapped entity is
			// made a child of this list under the property name "Data", so its changes are tracked
			// as changes to the list.
			UserWindowMetricDHO    userRptDHO    = (UserWindowMetricDHO)dho;
			return new UserWindowMetric (this, "Data", userRptDHO);
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Add a UserWindowMetric entity to the list.
		/// </summary>
		/// <param name="userWindowMetric">UserWindowMetric entity to add to the list.</param>
		/// <returns>The index of the inserted item.</returns>
		public int Add (UserWindowMetric userWindowMetric)
		{
			// Goes through the base list interface so the base class applies its own add handling,
			// and the returned value is that interface's index.
			return base.ListInterface.Add (userWindowMetric);
		}
		/// <summary>
		/// Remove an entity to the list.
		/// </summary>
		/// <param name="userWindowMetric">UserWindowMetric entity to remove.</param>
		public void Remove (UserWindowMetric userWindowMetric)
		{
			base.ListInterface.Remove (userWindowMetric);
		}
		/// <summary>
		/// Insert a UserWindowMetric entity into the list at a specific index.
		/// </summary>
		/// <param name="index">The ordinal position where the item should be inserted.</param>
		/// <param name="userWindowMetric">UserWindowMetric entity to insert into the list.</param>
		public void Insert (int index, UserWindowMetric userWindowMetric)
		{
			base.ListInterface.Insert (index, userWindowMetric);
		}
		/// <summary>
		/// Return the index of a specified UserWindowMetric entity from the list.
		/// </summary>
		/// <param name="userWindowMetric">UserWindowMetric entity to retrieve the index for.</param>
		public int IndexOf (UserWindowMetric userWindowMetric)
		{
			// These typed overloads pass the call to the base members and add only a typed
			// parameter.
			return base.IndexOf (userWindowMetric);
		}
		/// <summary>
		/// Return true or false if the list contains a given UserWindowMetric entity.
		/// </summary>
		/// <param name="userWindowMetric">UserWindowMetric entity for search for.</param>
		/// <returns>True or False depending on if the entity is found.</returns>
		public bool Contains (UserWindowMetric userWindowMetric)
		{
			return base.Contains (userWindowMetric);
		}
		/// <summary>
		/// Copy current list to the array.
		/// </summary>
		/// <param name="array">Items copied from List to array.</param>
		/// <param name="startIndex">Zero-base index at which copying begins.</param>
		public void CopyTo (UserWindowMetric[] array, int startIndex)
		{
			base.ListInterface.CopyTo (array, startIndex);
		}

		/// <summary>
		/// Find an entity with the given key.
		/// </summary>
		/// <param name="key">Key of the entity to find.</param>
		/// <returns>The entity or null</returns>
		public UserWindowMetric GetByKey(int key)
		{
			// Looks the key up through the keyed interface of the base class, wrapping the integer
			// in a KeyInfo. The cast passes on a null result, so an unknown key returns null, as
			// the doc comment states.
			return (UserWindowMetric)KeyedDataListInterface[new KeyInfo<int>(key)];
		}
		/// <summary>
		/// Return the specific UserWindowMetric entity at the specified index from the list.
		/// </summary>
		public UserWindowMetric this[int index]
		{
			// The cast throws if an item of another type was stored at this index through the
			// untyped interface.
			get { return (UserWindowMetric)base.ListInterface[index]; }
			set { base.ListInterface[index] = value; }
		}
		#endregion
		#region DLO

		/// <summary>
		/// Passed to base to that base can implement required methods.
		/// </summary>
		protected override EntityDLO DLO => UserWindowMetricDLO.Instance;
		#endregion //DLO
	}
}
