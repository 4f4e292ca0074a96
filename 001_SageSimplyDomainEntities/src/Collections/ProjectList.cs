using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Framework = Sage.DALRONO.RALNONO.Framework;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Strongly typed collection of <see cref="Project" /> objects.
	/// </summary>
	[BindableEntityList(typeof(Project))]
	public class ProjectList : SimplyEntityList
	{
		/// <summary>
		/// Instantiates a basic list that is persistent.
		/// </summary>
		public ProjectList() : base(new Framework.DataAccess.Collections.EntityDHOList(new DataAccess.Collections.ProjectDHODataSource()))
		{}

		/// <summary>
		/// Instantiates a list over the given data holder objects.
		/// </summary>
		/// <param name="dhos">The data holder objects to wrap</param>
		public ProjectList(Framework.DataAccess.Collections.EntityDHOList dhos) : base(dhos)
		{}

		/// <summary>
		/// Instantiates a list of Project persistent objects that get their data paged at a time
		/// </summary>
		/// <param name="wantsPages">Whether or not paging should be used</param>
		/// <param name="async">Whether or not the paging should get the next page asynchronously (i.e. in a background thread and prefetch the page)</param>
		public ProjectList( bool wantsPages, bool async ) : this( new Sage.Simply.DataAccess.Collections.ProjectDHODataSource( async ), wantsPages )
		{}

		/// <summary>
		/// Instantiates a list of Project persistent objects that get their data paged at a time
		/// </summary>
		/// <param name="dataSource">A custom data source to use to get the data</param>
		/// <param name="wantsPages">Whether or not paging should be used</param>
		public ProjectList( Sage.Simply.DataAccess.Collections.ProjectDHODataSource dataSource, bool wantsPages ) : base(new Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages)
		{}

		/// <summary>
		/// Implements the abstract method defined in Bll.EntityList
		/// This will create the correct business object.
		/// </summary>
		protected override Framework.BusinessLogic.Entity TransformDHO(Framework.DataAccess.EntityDHO dho)
		{
			// The cast throws InvalidCastException if the data source yields any other DHO type,
			// so the data source and this list must stay paired.
			DataAccess.ProjectDHO projectDHO = (DataAccess.ProjectDHO) dho;
			// The list passes itself as owner together with the name "Data", so the entity is
			// created bound to this list rather than standing alone.
			return new Project(this, "Data", projectDHO );
		}
        
		#region BasicList methods
		/// <summary>
		/// Adds a Project object to the list
		/// </summary>
		/// <param name="project">The Project instance to add</param>
		/// <returns>The index value</returns>
		public int Add(Project project)
		{
		  // Add, Remove, Insert, CopyTo and the indexer go through ListInterface, while IndexOf
		  // and Contains call the base class; changes to either path affect only the members that
		  // use it.
		  return ListInterface.Add(project);
		}


		/// <summary>
		/// Removes a Project object from the list
		/// </summary>
		/// <param name="project">The project instance to remove</param>
		public void Remove(Project project)
		{
		  ListInterface.Remove(project);
		}

		/// <summary>
		/// Inserts a project instance into the list at the given index
		/// </summary>
		/// <param name="index">Index to insert project to</param>
		/// <param name="project">The project instance to insert</param>
		public void Insert(int index, Project project)
		{
		  ListInterface.Insert(index, project);
		}


		/// <summary>
		/// Gets the index of a project instance.
		/// </summary>
		/// <param name="project">The project instance to get the index of</param>
		/// <returns>The index, -1 if not found</returns>
		public int IndexOf(Project project)
		{
		  // This goes to the base class lookup, not ListInterface; the documented result is -1
		  // when the item is absent.
		  return base.IndexOf(project);
		}

		/// <summary>
		/// Determines if the list contains a given project instance
		/// </summary>
		/// <param name="project">The project instance to check for</param>
		/// <returns>True if the list contains the supplied objects, false otherwise</returns>
		public bool Contains(Project project)
		{
		  return base.Contains(project);
		}

		/// <summary>
		/// Copies the contents of this list to system array
		/// </summary>
		/// <param name="array">The system array to copy to</param>
		/// <param name="startIndex">the index to start copying to</param>
		public void CopyTo(Project[] array, int startIndex )
		{
		  ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Returns the Project object with the given ID
		/// </summary>
		/// <param name="key">Project ID</param>
		public Project GetByKey(int key)
		{
			// The lookup uses the keyed interface wrapped in KeyInfo<int>, so the key must be the
			// entity ID and not a position in the list.
			return (Project)(KeyedDataListInterface[new Framework.DataAccess.KeyInfo<int>(key)]);
		}

		/// <summary>
		/// Indexer for the <see cref="Project"/> list
		/// </summary>
		public Project this[ int index ]
		{
			// The cast assumes every stored item is a Project, which holds while items only enter
			// through TransformDHO and the typed members here.
			get { return (Project) ListInterface[index]; }
			set { ListInterface[index] = value; }
		}

		#endregion

		#region EntityList Members

		/// <summary>
		/// The Data Layer Object
		/// </summary>
		protected override Framework.DataAccess.EntityDLO DLO
		{
		  // The framework uses this shared singleton for persistence, so every ProjectList works
		  // with the same data layer object.
		  get { return DataAccess.ProjectDLO.Instance; }
		}
    
		#endregion
	}
}
