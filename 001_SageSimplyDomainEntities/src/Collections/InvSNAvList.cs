using System;
using System.Collections.Generic;
using System.Linq;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.Domain.Entities.Collections;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Provides access to a read-only collection of InvSNAv objects.
	/// </summary>
	[BindableEntityListAttribute(typeof(InvSNAv))]
	public class InvSNAvList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="InvSNAvList"/> class.
		/// </summary>
		public InvSNAvList() : base(new EntityDHOList(new InvSNAvDHODataSource()))
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="InvSNAvList"/> class
		/// with a user-defined collection of DHOs.  This should only be used
		/// internally.
		/// </summary>
		/// <param name="dhos">A collection of DHOs</param>
		public InvSNAvList(EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InvSNAvList"/> class with the ability to choose the type of data source.
		/// </summary>
		/// <param name="wantsPages"><c>true</c> to use pages, <c>false</c> to not use pages.</param>
		/// <param name="async"><c>true</c> to force synchronous mode, <c>false</c> to allow asynchronous mode.</param>
		public InvSNAvList(bool wantsPages, bool async) : this(new InvSNAvDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InvSNAvList"/> class with the ability to choose the type of data source.
		/// </summary>
		/// <param name="dataSource">The data source to use for asynchronous retrievals of this list.  This is useful if you need to customize the sort or filter.  Leaving this null will use the default sort.</param>
		/// <param name="wantsPages"><c>true</c> to use pages, <c>false</c> to not use pages.</param>
		public InvSNAvList(InvSNAvDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion
		
		/// <summary>
		/// Called when a DHO is requested information, to turn it into a BO.
		/// </summary>
		/// <param name="dho">The DHO to transform.</param>
		/// <returns>The BO that was transformed from the DHO.</returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast assumes the data source only yields InvSNAvDHO; any other DHO type throws
			// InvalidCastException.
			InvSNAvDHO itemDho = (InvSNAvDHO)dho;
			// Each call builds a new InvSNAv with this list as its parent under "Data", so two
			// reads of the same index give two separate objects.
			return new InvSNAv(this, "Data", itemDho);
		}

		#region Default Indexer
		/// <summary>
		/// Gets or sets the InvSNAv item at the given index.
		/// </summary>
		/// <value></value>
		public new InvSNAv this[int index] { get { return (InvSNAv)ListInterface[index];} set { ListInterface[index] = value;} }
		#endregion

		#region Public Methods

		/// <summary>
		/// Adds an item to the underlying InvSNAv collection.
		/// </summary>
		/// <param name="invSNAv">The item to Add.</param>
		/// <returns>The index of the newly added item.</returns>
		public int Add(InvSNAv invSNAv)
		{
			// The item goes into the underlying bound list, whose data source decides how it is
			// stored or paged.
			return ListInterface.Add(invSNAv);
		}
		/// <summary>
		/// Removes a particular item from the collection.
		/// </summary>
		/// <param name="invSNAv">The InvSNAv to remove.</param>
		public void Remove(InvSNAv invSNAv)
		{
			ListInterface.Remove(invSNAv);
		}
		/// <summary>
		/// Inserts an item at a particular point in the collection.
		/// </summary>
		/// <param name="index">The index to insert the item at.</param>
		/// <param name="invSNAv">The item to insert.</param>
		public void Insert(int index, InvSNAv invSNAv)
		{
			ListInterface.Insert(index, invSNAv);
		}
		/// <summary>
		/// Returns the index of a particular object in the collection.
		/// </summary>
		/// <param name="invSNAv">The InvSNAv to find.</param>
		/// <returns>The index of the item, or -1 if it can not be found.</returns>
		public int IndexOf(InvSNAv invSNAv)
		{
			// The base implementation does the search; this overload only narrows the parameter
			// type to InvSNAv.
			return base.IndexOf(invSNAv);
		}
		/// <summary>
		/// Determines whether the collection contains a particular item.
		/// </summary>
		/// <param name="invSNAv">The item to look for.</param>
		/// <returns><c>true</c> if the item is found, <c>false</c> if it cannot be found.</returns>
		public bool Contains(InvSNAv invSNAv)
		{
			return base.Contains(invSNAv);
		}
		/// <summary>
		/// Copies this collection to an array.
		/// </summary>
		/// <param name="array">The array to copy to.</param>
		/// <param name="startIndex">The index in the destination array to start copying to.</param>
		public void CopyTo(InvSNAv[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		#endregion //Public Methods

		/// <summary>
		/// Gets a particular item with the given keys.
		/// </summary>
		/// <param name="key">The keys on the item to get.</param>
		/// <returns>The item found, or null.</returns>
		public InvSNAv GetByKey(InvSNAvKey key)
		{
			// The lookup uses the list's keyed index and not a scan of the loaded items; a key
			// that is not present comes back as null.
			return (InvSNAv)KeyedDataListInterface[new KeyInfo<InvSNAvKey>(key)];
		}

		/// <summary>
		/// Gets the DLO.  If constructed, this will be an InvSNAvDLO.
		/// </summary>
		/// <value></value>
		protected override EntityDLO DLO
		{
			get
			{
				// The list shares the one DLO instance with every other InvSNAvList.
				return InvSNAvDLO.Instance;
			}
		}

	}
}
