namespace Sage.Simply.Domain.Entities.Collections
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.Collections;

		using Sage.Simply.DataAccess.KeyInfoWrapper;
	    
        
	/// <summary>
	/// Typed list of user containers. Its key is a composite UserCntKey rather than an int.
	/// </summary>
	[BindableEntityListAttribute(typeof(UserContainer))]
    public class UserContainerList : SimplyEntityList
    {
		#region Construction/Finalization

		/// <summary>
		/// Constructor
		/// </summary>
		public UserContainerList()
			: base(new EntityDHOList(new UserContainerDHODataSource()))
		{
		}

		/// <summary>
		/// Constructor which assigns the dhos parameter to the list implementation. Used for filtering.
		/// </summary>
		public UserContainerList(EntityDHOList dhos)
			: base(dhos)
		{
		}

		/// <summary>
		/// Constructor which defers loading when wantsPages is true. This constructor is useful for paging support.
		/// </summary>
		/// <param name="wantsPages">True to defer loading, used for paging support.</param>
		/// <param name="async">True to execute load asynchronously.</param>
		public UserContainerList(bool wantsPages, bool async)
			: this(new UserContainerDHODataSource(async), wantsPages)
		{
		}	

		/// <summary>
		/// Constructor which uses the given data source and defers loading when wantsPages is true.
		/// </summary>
		/// <param name="dataSource">The data source supplying the DHOs.</param>
		/// <param name="wantsPages">True to defer loading, used for paging support.</param>
		public UserContainerList(UserContainerDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion	
		#region Implementation
		
		/// <summary>
		/// Transforms the dho object into a entity object.
		/// </summary>
		/// <param name="dho">DHO to transform.</param>
		/// <returns>Corresponding entity.</returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			UserContainerDHO theDHO = (UserContainerDHO) dho;
					
			// As in the time-slip list, the "Data" property name links change notices on each item
			// back to this list.
			return new UserContainer(this, "Data", theDHO);
		}
		#endregion
			
	    #region Methods
		/// <summary>Adds a UserContainer to the collection.</summary>
		/// <param name="userContainer">The UserContainer to add.</param>		

		public int Add(UserContainer userContainer)
		{
			return base.ListInterface.Add(userContainer);
		}

		/// <summary>Removes a UserContainer from the collection.</summary>
		/// <param name="userContainer">The UserContainer to remove.</param>	

		public void Remove(UserContainer userContainer)
		{
			base.ListInterface.Remove(userContainer);
		}

		/// <summary>Inserts a UserContainer into the collection at a specified index location.</summary>
		/// <param name="index">The requested index location of the UserContainer.</param>
		/// <param name="userContainer">The UserContainer to insert.</param>
	
		public void Insert(int index, UserContainer userContainer)
		{
			base.ListInterface.Insert(index, userContainer);
		}

		/// <summary>Determines the index of a specified UserContainer in the collection.</summary>
		/// <param name="userContainer">Returns the index of the object in the collection or -1 if its not in the collection.</param>

		public int IndexOf(UserContainer userContainer)
		{
			return base.IndexOf(userContainer);
		}

		/// <summary>Determines if the collection contains a specified UserContainer.</summary>
		/// <param name="userContainer">The UserContainer to look for.</param>
	
		public bool Contains(UserContainer userContainer)
		{
			return base.Contains(userContainer);
		}

		/// <summary>Copies the collection to a UserContainer array.</summary>
		/// <param name="array">The destination array.</param>
		/// <param name="startIndex">The index in the destination array to start the copy.</param>
		/// <remarks>Array length must be enough to contain the collection (+ starting index).</remarks>

		public void CopyTo(UserContainer[] array, int startIndex)
		{
			base.ListInterface.CopyTo(array, startIndex);
		}
			
		/// <summary>Gets the UserContainer associated with key field values specified.</summary>
		/// <param name="key">The key .</param>
		/// <returns>A UserContainer or null if not found.</returns>
		public UserContainer GetByKey(UserCntKey key)
		{
			// The lookup only matches when the key is wrapped as KeyInfo<UserCntKey>, the same
			// wrapper the entities use for their keys. By its summary, a missing key gives null.
			return (UserContainer)this.KeyedDataListInterface[new KeyInfo<UserCntKey>(key)];
		}

		#endregion
		#region Properties

		/// <summary>Gets or sets the UserContainer at the specified index.</summary>
		/// <value>The UserContainer reference.</value>
		public UserContainer this[int index]
		{
			get	{ return (UserContainer) base.ListInterface[index]; }
			set { base.ListInterface[index] = value; }
		
		}

		#endregion
		
		#region Implementation
		
		/// <summary>
		/// DLO object for data access.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return UserContainerDLO.Instance;
			}
		}
		
		#endregion
    }


}
