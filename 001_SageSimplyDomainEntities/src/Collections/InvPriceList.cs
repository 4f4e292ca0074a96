using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// A list of <see cref="InvPrice"/> entities hosted on the application server.
	/// </summary>
	[Serializable]
	[Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityListAttribute(typeof(Sage.Simply.Domain.Entities.InvPrice ))]
	public class InvPriceList : SimplyEntityList
	{
		#region Construction

		/// <summary>
		/// Default constructor.  Initialized the list with no entries.
		/// </summary>
		public InvPriceList() : base(new EntityDHOList(new InvPriceDHODataSource()))
		{
		}

		/// <summary>
		/// Create this instance using the passed in DHO list.
		/// </summary>
		/// <param name="dhos">Previously created <see cref="EntityDHOList"/> that this list uses to manage the collection.</param>
		public InvPriceList(EntityDHOList dhos) : base (dhos)
		{
		}
		
		/// <summary>
		/// Create this instance using the currently configured data source.
		/// </summary>
		/// <param name="async">
		/// If true, the data source will be configured in asynchronous mode,
		/// meaning that the list will return immediatly, and will use the thread pool
		/// to finish loading itself.  This will have the effect that any data bound
		/// components using this list will not block the user interface.
		/// </param>
		public InvPriceList(bool wantsPages, bool async) : this(new InvPriceDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Create this instance using the passed in data source.  This is considered the
		/// most specific constructor for this class.
		/// </summary>
		/// <param name="dataSource">The data source to use for this list.</param>
		public InvPriceList(InvPriceDHODataSource dataSource, bool wantsPages) : 
				base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion

		#region Concrete Implementation and Type-Specific Public Methods

        protected override Entity TransformDHO(EntityDHO dho)
		{
			InvPriceDHO concreteDHO = (InvPriceDHO)dho;
			
			// Each entity is created with this list as its parent under the property name "Data",
			// so its changes are tracked through the list.
			return new InvPrice(this, "Data", concreteDHO);
		}  
	
		/// <summary>
		/// Delegate for adding an entity to the collection
		/// </summary>
		/// <param name="invPrice">An instance of <see cref="InvPrice"/> to add.</param>
		public new int Add(InvPrice invPrice)
		{
			// These members hide the base list members with InvPrice-typed versions and pass the
			// calls to ListInterface.
			return ListInterface.Add(invPrice);
		}

		/// <summary>
		/// Delegate for removing an entity from the collection
		/// </summary>
		/// <param name="invPrice">An instance of <see cref="InvPrice"/> to remove.</param>
		public new void Remove(InvPrice invPrice)
		{
			ListInterface.Remove(invPrice);
		}

		/// <summary>
		/// Delegate for inserting an entity into the collection
		/// </summary>
		/// <param name="invPrice">An instance of <see cref="InvPrice"/> to insert.</param>
		public new void Insert(int index, InvPrice invPrice)
		{
			ListInterface.Insert(index, invPrice);
		}

		/// <summary>
		/// Delegate for getting the index of an entity in the collection
		/// </summary>
		/// <param name="invPrice">An instance of <see cref="InvPrice"/> to look for.</param>
		public new int IndexOf(InvPrice invPrice)
		{
			return base.IndexOf(invPrice);
		}

		/// <summary>
		/// Delegate that returns true if the passed in instance is in the collection.
		/// </summary>
		/// <param name="invPrice">An instance of <see cref="InvPrice"/> to search for.</param>
		public new bool Contains(InvPrice invPrice)
		{
			return base.Contains(invPrice);
		}

		/// <summary>
		/// Copies the contents of the collection to a preallocated array.
		/// </summary>
		/// <param name="array">The array to copy into.</param>
		/// <param name="startIndex">The start index.</param>
		public void CopyTo(InvPrice[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Gets an entity in this collection by key is possible.
		/// </summary>
		public InvPrice GetByKey(KeyInfoWrapper.InvPrcKey key)
		{
			// The key is wrapped in KeyInfo to match the keyed list's indexer; the cast expects
			// every stored entity to be an InvPrice.
			return (InvPrice) KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.InvPrcKey>(key)];
		}
		
		#endregion

		#region Basic Collection Members Support
		/// <summary>
		/// Used by the CollectionEditor to set and get entities in this collection.
		/// </summary>
		public new InvPrice this[int index]
		{
			get{return (InvPrice) ListInterface[index];}
			set{ListInterface[index] = value;}
		}
		#endregion

		#region DLO Access
		/// <summary>
		/// Used to access the singleton DLO ambiently.  Depends on the parameterization
		/// of this class to differentiate which singleton to contact.
		/// </summary>
		override protected Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			// The list reaches storage through the InvPriceDLO singleton.
			get{return InvPriceDLO.Instance;}
		}
		#endregion
	}
}
