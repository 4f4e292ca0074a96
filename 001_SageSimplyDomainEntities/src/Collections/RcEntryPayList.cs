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
	/// An EntityList that represents a collection of <see cref="RcEntryPay" /> objects.
	/// </summary>
	[BindableEntityList(typeof(RcEntryPay))]
	public class RcEntryPayList : SimplyEntityList
	{
		/// <summary>
		/// Creates a new instance of type <see cref="RcEntryPayList" />.
		/// </summary>
		public RcEntryPayList()
			: base(new EntityDHOList(new RcEntryPayDHODataSource()))
		{
		}

		/// <summary>
		/// Initializes a new instance of type <see cref="RcEntryPayList" />.
		/// </summary>
		/// <param name="dhos">An <see cref="EntityDHOList" /> of <see cref="EntityDHO" /> objects that represent the data from which 
		/// <see cref="RcEntryPay" />	objects will be lazily loaded.</param>
		public RcEntryPayList(EntityDHOList dhos) : 
			base(dhos)
		{
		}

		/// <summary>
		/// Creates a new instance of type <see cref="RcEntryPayList" />.
		/// </summary>
		/// <param name="wantsPages">A value indication whether or not the list should be paginated.</param>
		/// <param name="async">A value indication whether the underlying data source should be run asynchronously.</param>
		public RcEntryPayList(bool wantsPages, bool async)
			: this(new RcEntryPayDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Initializes a new instance of type <see cref="RcEntryPayList" />.
		/// </summary>
		/// <param name="dataSource">The data source of <see cref="RcEntryPayDHO" /> objects.</param>
		/// <param name="wantsPages">Indicates if the list should be paginated.</param>
		public RcEntryPayList(RcEntryPayDHODataSource dataSource, bool wantsPages) : 
				base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		/// <summary>
		/// Implements the abstract method defined in EntityList to return an entity that 
		/// represents the specified dho.
		/// </summary>
		/// <param name="dho">The dho for which the entity is to be returned.</param>
		/// <returns>The entity that represents the specified <see cref="RcEntryPayDHO" /> object.</returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws InvalidCastException if the list's data holds any other DHO type, so
			// the data source and this list must stay matched.
			RcEntryPayDHO castDHO = (RcEntryPayDHO)dho;
			// Each call builds a new entity that names this list as its owner; the "Data" string
			// is passed through as given.
			return new RcEntryPay(this, "Data", castDHO);
		}

		#region DataListInfo

		protected override EntityDLO DLO
		{
			get
			{
				// Every list of this type shares the one DLO instance, so it must hold no per-list
				// state.
				return RcEntryPayDLO.Instance;
			}
		}
		#endregion DataListInfo

		#region Public Methods

		/// <summary>
		/// Adds the specified entity to this list.
		/// </summary>
		/// <param name="rcEntryPay">The <see cref="RcEntryPay" /> entity that is to be added.</param>
		public int Add(RcEntryPay rcEntryPay)
		{
			// Goes through ListInterface, so the base list's own add handling applies; the
			// returned value is the index reported by that interface.
			return ListInterface.Add(rcEntryPay);
		}

		/// <summary>
		/// Removes the specified entity from this list.
		/// </summary>
		/// <param name="rcEntryPay">The <see cref="RcEntryPay" /> entity that is to be removed.</param>
		public void Remove(RcEntryPay rcEntryPay)
		{
			ListInterface.Remove(rcEntryPay);
		}

		public void Insert(int index, RcEntryPay rcEntryPay)
		{
			ListInterface.Insert(index, rcEntryPay);
		}

		public int IndexOf(RcEntryPay rcEntryPay)
		{
			// These typed overloads send the base lookups only entities of this list's element
			// type.
			return base.IndexOf(rcEntryPay);
		}

		public bool Contains(RcEntryPay rcEntryPay)
		{
			return base.Contains(rcEntryPay);
		}

		/// <summary>
		/// Copies the elements of this list to the specified array.
		/// </summary>
		/// <param name="array">An array of type <see cref="RcEntryPay" />.</param>
		/// <param name="startIndex">The starting index in the destination array.</param>
		public void CopyTo(RcEntryPay[] array, int startIndex)
		{
			// The array is typed, so copying fails if the list holds any item that is not of the
			// element type.
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Gets the <see cref="RcEntryPay" /> with the specified key.
		/// </summary>
		/// <param name="key">The <see cref="RcEntryPay" /> identification.</param>
		/// <returns>If found an object of type <see cref="RcEntryPay" />; otherwise null.</returns>
		public RcEntryPay GetByKey(int key)
		{
			// The cast is a reference cast, so a null from the keyed lookup comes back as null
			// rather than throwing.
			return (RcEntryPay)KeyedDataListInterface[new KeyInfo<int>(key)];
		}

		#endregion Public Methods

		#region Properties

		/// <summary>
		/// Gets/Sets an <see cref="RcEntryPay" /> at a specific position in the list.
		/// </summary>
		/// <param name="index">The element index.</param>
		/// <returns>If found an object of type <see cref="RcEntryPay" />; otherwise null.</returns>
		public RcEntryPay this[int index]
		{
			get
			{
				// A slot holding an entity of another type makes this cast throw rather than
				// return null.
				return (RcEntryPay)ListInterface[index];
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
