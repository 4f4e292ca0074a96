using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// An EntityList that represents a collection of <see cref="RcEntryPayroll" /> objects.
	/// </summary>
	[BindableEntityList(typeof(RcEntryPayroll))]
	public class RcEntryPayrollList : SimplyEntityList
	{
		/// <summary>
		/// Creates a new instance of type <see cref="RcEntryPayrollList" />.
		/// </summary>
		public RcEntryPayrollList()
			: base(new EntityDHOList(new RcEntryPayrollDHODataSource()))
		{
		}

		/// <summary>
		/// Initializes a new instance of type <see cref="RcEntryPayrollList" />.
		/// </summary>
		/// <param name="dhos">An <see cref="EntityDHOList" /> of <see cref="EntityDHO" /> objects that represent the data from which 
		/// <see cref="RcEntryPayroll" />	objects will be lazily loaded.</param>
		public RcEntryPayrollList(EntityDHOList dhos) : 
			base(dhos)
		{
		}

		/// <summary>
		/// Creates a new instance of type <see cref="RcEntryPayrollList" />.
		/// </summary>
		/// <param name="wantsPages">A value indication whether or not the list should be paginated.</param>
		/// <param name="async">A value indication whether the underlying data source should be run asynchronously.</param>
		public RcEntryPayrollList(bool wantsPages, bool async)
			: this(new RcEntryPayrollDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Initializes a new instance of type <see cref="RcEntryPayrollList" />.
		/// </summary>
		/// <param name="dataSource">The data source of <see cref="RcEntryPayrollDHO" /> objects.</param>
		/// <param name="wantsPages">Indicates if the list should be paginated.</param>
		public RcEntryPayrollList(RcEntryPayrollDHODataSource dataSource, bool wantsPages) : 
				base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		/// <summary>
		/// Implements the abstract method defined in EntityList to return an entity that 
		/// represents the specified dho.
		/// </summary>
		/// <param name="dho">The dho for which the entity is to be returned.</param>
		/// <returns>The entity that represents the specified <see cref="RcEntryPayrollDHO" /> object.</returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws InvalidCastException if the list's data holds any other DHO type, so
			// the data source and this list must stay matched.
			RcEntryPayrollDHO castDHO = (RcEntryPayrollDHO)dho;
			// Each call builds a new entity that names this list as its owner; the "Data" string
			// is passed through as given.
			return new RcEntryPayroll(this, "Data", castDHO);
		}

		#region DataListInfo

		protected override EntityDLO DLO
		{
			get
			{
				// Every list of this type shares the one DLO instance, so it must hold no per-list
				// state.
				return RcEntryPayrollDLO.Instance;
			}
		}
		#endregion DataListInfo

		#region Public Methods

		/// <summary>
		/// Adds the specified entity to this list.
		/// </summary>
		/// <param name="rcEntryPayroll">The <see cref="RcEntryPayroll" /> entity that is to be added.</param>
		public int Add(RcEntryPayroll rcEntryPayroll)
		{
			// Goes through ListInterface, so the base list's own add handling applies; the
			// returned value is the index reported by that interface.
			return ListInterface.Add(rcEntryPayroll);
		}

		/// <summary>
		/// Removes the specified entity from this list.
		/// </summary>
		/// <param name="rcEntryPayroll">The <see cref="RcEntryPayroll" /> entity that is to be removed.</param>
		public void Remove(RcEntryPayroll rcEntryPayroll)
		{
			ListInterface.Remove(rcEntryPayroll);
		}

		public void Insert(int index, RcEntryPayroll rcEntryPayroll)
		{
			ListInterface.Insert(index, rcEntryPayroll);
		}

		public int IndexOf(RcEntryPayroll rcEntryPayroll)
		{
			// These typed overloads send the base lookups only entities of this list's element
			// type.
			return base.IndexOf(rcEntryPayroll);
		}

		public bool Contains(RcEntryPayroll rcEntryPayroll)
		{
			return base.Contains(rcEntryPayroll);
		}

		/// <summary>
		/// Copies the elements of this list to the specified array.
		/// </summary>
		/// <param name="array">An array of type <see cref="RcEntryPayroll" />.</param>
		/// <param name="startIndex">The starting index in the destination array.</param>
		public void CopyTo(RcEntryPayroll[] array, int startIndex)
		{
			// The array is typed, so copying fails if the list holds any item that is not of the
			// element type.
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Gets the <see cref="RcEntryPayroll" /> with the specified key.
		/// </summary>
		/// <param name="key">The <see cref="RcEntryPayroll" /> identification.</param>
		/// <returns>If found an object of type <see cref="RcEntryPayroll" />; otherwise null.</returns>
		public RcEntryPayroll GetByKey(int key)
		{
			// The cast is a reference cast, so a null from the keyed lookup comes back as null
			// rather than throwing; the int key is wrapped in KeyInfo for the keyed lookup.
			return (RcEntryPayroll)KeyedDataListInterface[new KeyInfo<int>(key)];
		}

		#endregion Public Methods

		#region Properties

		/// <summary>
		/// Gets/Sets an <see cref="RcEntryPayroll" /> at a specific position in the list.
		/// </summary>
		/// <param name="index">The element index.</param>
		/// <returns>If found an object of type <see cref="RcEntryPayroll" />; otherwise null.</returns>
		public RcEntryPayroll this[int index]
		{
			get
			{
				// A slot holding an entity of another type makes this cast throw rather than
				// return null.
				return (RcEntryPayroll)ListInterface[index];
			}
			set
			{
				// The setter takes only the element type, so code that compiles cannot put another
				// entity type in through this indexer.
				ListInterface[index] = value;
			}
		}
		#endregion Properties
	}
}
