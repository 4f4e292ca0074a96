using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Framework = Sage.DALRONO.RALNONO.Framework;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Strongly typed collection of <see cref="UserPreference" /> objects.
	/// </summary>
	[BindableEntityList(typeof(UserPreference))]
	public class UserPreferenceList : SimplyEntityList
	{
		/// <summary>
		/// Instantiates a basic list that is persistent.
		/// </summary>
		public UserPreferenceList() : base(new Framework.DataAccess.Collections.EntityDHOList(new DataAccess.Collections.UserPreferenceDHODataSource()))
		{}

		/// <summary>
		/// Instantiates a list over the given data holder objects.
		/// </summary>
		/// <param name="dhos">The data holder objects to wrap</param>
		public UserPreferenceList(Framework.DataAccess.Collections.EntityDHOList dhos) : base(dhos)
		{}

		/// <summary>
		/// Instantiates a list of UserPreference persistent objects that get their data paged at a time
		/// </summary>
		/// <param name="wantsPages">Whether or not paging should be used</param>
		/// <param name="async">Whether or not the paging should get the next page asynchronously (i.e. in a background thread and prefetch the page)</param>
		public UserPreferenceList( bool wantsPages, bool async ) : this( new Sage.Simply.DataAccess.Collections.UserPreferenceDHODataSource( async ), wantsPages )
		{}

		/// <summary>
		/// Instantiates a list of UserPreference persistent objects that get their data paged at a time
		/// </summary>
		/// <param name="dataSource">A custom data source to use to get the data</param>
		/// <param name="wantsPages">Whether or not paging should be used</param>
		public UserPreferenceList( Sage.Simply.DataAccess.Collections.UserPreferenceDHODataSource dataSource, bool wantsPages ) : base(new Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages)
		{}

		/// <summary>
		/// Implements the abstract method defined in Bll.EntityList
		/// This will create the correct business object.
		/// </summary>
		protected override Framework.BusinessLogic.Entity TransformDHO(Framework.DataAccess.EntityDHO dho)
		{
			// The cast throws InvalidCastException if the data source yields any other DHO type,
			// so the data source and this list must stay paired.
			DataAccess.UserPreferenceDHO userPreferenceDHO = (DataAccess.UserPreferenceDHO) dho;
			// The list passes itself as owner together with the name "Data", so the entity is
			// created bound to this list rather than standing alone.
			return new UserPreference(this, "Data", userPreferenceDHO );
		}
        
		#region BasicList methods
		/// <summary>
		/// Adds a UserPreference object to the list
		/// </summary>
		/// <param name="userPreference">The UserPreference instance to add</param>
		/// <returns>The index value</returns>
		public int Add(UserPreference userPreference)
		{
		  // Add, Remove, Insert, CopyTo and the indexer go through ListInterface, while IndexOf
		  // and Contains call the base class; changes to either path affect only the members that
		  // use it.
		  return ListInterface.Add(userPreference);
		}


		/// <summary>
		/// Removes a UserPreference object from the list
		/// </summary>
		/// <param name="userPreference">The userPreference instance to remove</param>
		public void Remove(UserPreference userPreference)
		{
		  ListInterface.Remove(userPreference);
		}

		/// <summary>
		/// Inserts a userPreference instance into the list at the given index
		/// </summary>
		/// <param name="index">Index to insert userPreference to</param>
		/// <param name="userPreference">The userPreference instance to insert</param>
		public void Insert(int index, UserPreference userPreference)
		{
		  ListInterface.Insert(index, userPreference);
		}


		/// <summary>
		/// Gets the index of a userPreference instance.
		/// </summary>
		/// <param name="userPreference">The userPreference instance to get the index of</param>
		/// <returns>The index, -1 if not found</returns>
		public int IndexOf(UserPreference userPreference)
		{
		  // This goes to the base class lookup, not ListInterface; the documented result is -1
		  // when the item is absent.
		  return base.IndexOf(userPreference);
		}

		/// <summary>
		/// Determines if the list contains a given userPreference instance
		/// </summary>
		/// <param name="userPreference">The userPreference instance to check for</param>
		/// <returns>True if the list contains the supplied objects, false otherwise</returns>
		public bool Contains(UserPreference userPreference)
		{
		  return base.Contains(userPreference);
		}

		/// <summary>
		/// Copies the contents of this list to system array
		/// </summary>
		/// <param name="array">The system array to copy to</param>
		/// <param name="startIndex">the index to start copying to</param>
		public void CopyTo(UserPreference[] array, int startIndex )
		{
		  ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Returns the UserPreference object with the given ID
		/// </summary>
		/// <param name="key">UserPreference ID</param>
		public UserPreference GetByKey(int key)
		{
			// The lookup uses the keyed interface wrapped in KeyInfo<int>, so the key must be the
			// entity ID and not a position in the list.
			return (UserPreference)(KeyedDataListInterface[new Framework.DataAccess.KeyInfo<int>(key)]);
		}

		/// <summary>
		/// Indexer for the <see cref="UserPreference"/> list
		/// </summary>
		public UserPreference this[ int index ]
		{
			// The cast assumes every stored item is a UserPreference, which holds while items only
			// enter through TransformDHO and the typed members here.
			get { return (UserPreference) ListInterface[index]; }
			set { ListInterface[index] = value; }
		}

		#endregion

		#region EntityList Members

		/// <summary>
		/// The Data Layer Object
		/// </summary>
		protected override Framework.DataAccess.EntityDLO DLO
		{
		  // The framework uses this shared singleton for persistence, so every UserPreferenceList
		  // works with the same data layer object.
		  get { return DataAccess.UserPreferenceDLO.Instance; }
		}
    
		#endregion
	}
}
