using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// A bindable list of TaxDetail entities.
	/// </summary>
	[BindableEntityList(typeof(TaxDetail))]
	public class TaxDetailList : SimplyEntityList
	{
		#region constructors
		/// <summary>
		/// Construct a new TaxDetailList of virtual type DHOList
		/// </summary>
		public TaxDetailList()
			: base(new EntityDHOList(new TaxDetailDHODataSource()))
		{
		}

		/// <summary>
		/// Construct one that wraps the given DHO list
		/// </summary>
		public TaxDetailList(EntityDHOList dhos)
			: base(dhos)
		{
		}
		
		/// <summary>
		/// Construct a new TaxDetailList of virtual type DHOList
		/// </summary>
		public TaxDetailList(bool wantsPages, bool async)
			: this(new TaxDetailDHODataSource(async), wantsPages)
		{
		}
		
		/// <summary>
		/// Construct one that uses the given DHO DataSource
		/// </summary>
		public TaxDetailList(TaxDetailDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource),
			wantsPages)
		{
		}
		#endregion
		#region Protected methods

		/// <summary>
		/// Each DHO is wrapped in a new TaxDetail whose parent is this list under the property name
		/// "Data", so changes to the item are reported through the list.
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// This cast throws InvalidCastException if the data source yields anything other than
			// a TaxDetailDHO.
			TaxDetailDHO typedDHO = (TaxDetailDHO)dho;
			return new TaxDetail(this, "Data", typedDHO);
		}
		#endregion

		#region List Interface methods
		/// <summary>
		/// Adds the details into the collection. 
		/// </summary>
		/// <param name="taxDetail">the object to add to this collection</param>
		/// <returns>The stored order of the collection of details</returns>
		public int Add(TaxDetail taxDetail)
		{
			return ListInterface.Add(taxDetail);
		}
		/// <summary>
		/// Removes the given details into the collection. 
		/// </summary>
		/// <param name="taxDetail">the object to remove from this collection</param>
		public void Remove(TaxDetail taxDetail)
		{
			ListInterface.Remove(taxDetail);
		}

		/// <summary>
		/// Insert a taxDetail into a particular Index
		/// </summary>
		public void Insert(int index, TaxDetail taxDetail)
		{
			ListInterface.Insert(index, taxDetail);
		}
		/// <summary>
		/// Get the index of this taxDetail in the collection. 
		/// </summary>
		public int IndexOf(TaxDetail taxDetail)
		{
			// This goes through the base lookup instead of ListInterface, unlike Add, Remove and
			// Insert.
			return base.IndexOf(taxDetail);
		}
		/// <summary>
		/// Does this collection contain this taxDetail?
		/// </summary>
		public bool Contains(TaxDetail taxDetail)
		{
			return base.Contains(taxDetail);
		}

		/// <summary>
		/// Copy the collection to the given array starting at an index
		/// </summary>
		public void CopyTo(TaxDetail[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		#endregion

		#region Keyed List Interface Methods
		/// <summary>
		/// Gets a TaxDetail by the key
		/// </summary>
		/// <param name="key">The TaxDetail's key</param>
		/// <returns>The TaxDetail object with the given key</returns>
		public TaxDetail GetByKey(int key)
		{
			// The lookup builds a KeyInfo<int>, so it matches only items whose key is a single
			// int.
			return (TaxDetail)KeyedDataListInterface[new KeyInfo<int>(key)];
		}
		#endregion
		#region Raw Interface methods
		/// <summary>
		/// return an entity in the entity array at a certain index
		/// </summary>
		/// <param name="index">the index of the array you are trying to access</param>
		public TaxDetail this[int index]
		{
			get 
			{ 
				// This cast throws InvalidCastException if a non-TaxDetail entry was stored
				// through the untyped list interface.
				return (TaxDetail)ListInterface[index]; 
			}
			set
			{
				ListInterface[index] = value;
			}
		}
		#endregion
		#region properties
		/// <summary>
		/// Overridden by child classes to get the DLO onto which an instance's static CRUD methods
		/// delegate
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return TaxDetailDLO.Instance;
			}
		}
		#endregion

	}
}
