namespace Sage.Simply.Domain.Entities.Collections
{
	using System;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;
	using Sage.Simply.DataAccess.KeyInfoWrapper;

	/// <summary>
	/// Class that represents a list of invtTaxDetail objects.
	/// </summary>
	[BindableEntityList(typeof(InvtTaxDetail))]
	public class InvtTaxDetailList : SimplyEntityList
	{
		#region constructors

		/// <summary>
		/// Creates an instance of the list.
		/// </summary>
		public InvtTaxDetailList() : base(new EntityDHOList(new InvtTaxDetailDHODataSource()))
		{
		}

		/// <summary>
		/// Creates an instance of the list.
		/// </summary>
		/// <param name="dhos">The DHO list.</param>
		public InvtTaxDetailList(EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// The async flag goes to the data source; wantsPages goes to the base list.
		/// </summary>
		public InvtTaxDetailList(bool wantsPages, bool @async) :
			this(new InvtTaxDetailDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Creates an instance of the list.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		/// <param name="wantsPages">True if pages are desired.</param>
		public InvtTaxDetailList(InvtTaxDetailDHODataSource dataSource, bool wantsPages) :
			base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion

		#region properties
		// Return the entity as the correct type - hides EntityList
		new public InvtTaxDetail this[int index]
		{ 
			// The cast throws InvalidCastException if the slot holds something other than an
			// InvtTaxDetail; the setter stores any value without checking its type.
			get { return ((InvtTaxDetail)this.ListInterface[index]); }
			set { this.ListInterface[index] = value; }
		}

		#endregion

		#region methods

		protected override Entity TransformDHO(EntityDHO dho)
		{
			InvtTaxDetailDHO myDho = (InvtTaxDetailDHO) dho;
			// Each row is wrapped with this list as its change-tracking parent under the property
			// name "Data", so edits to the item report to the list.
			return new InvtTaxDetail(this, "Data", myDho);
		}

		/// <summary>
		/// Adds the instance to the list.
		/// </summary>
		/// <returns>The index of the object instance added.</returns>
		public int Add(InvtTaxDetail invtTaxDetail)
		{
			return this.ListInterface.Add(invtTaxDetail);
		}

		/// <summary>
		/// Removes the instance from the list.
		/// </summary>
		/// <param name="invtTaxDetail">The object to remove from the list.</param>
		public void Remove(InvtTaxDetail invtTaxDetail)
		{
			this.ListInterface.Remove(invtTaxDetail);
		}

		/// <summary>
		/// Inserts an object at the index specified.
		/// </summary>
		/// <param name="index">The index to insert the object.</param>
		/// <param name="invtTaxDetail">The object instance to be inserted.</param>
		public void Insert(int index, InvtTaxDetail invtTaxDetail)
		{
			this.ListInterface.Insert(index, invtTaxDetail);
		}
	
		/// <summary>
		/// Retrieves the index of the object.
		/// </summary>
		/// <param name="invtTaxDetail">The object to get the index for.</param>
		/// <returns>The index of the object, or -1 if not found.</returns>
		public int IndexOf(InvtTaxDetail invtTaxDetail)
		{
			// This delegates to the base IndexOf, which returns -1 when the item is not found.
			return base.IndexOf(invtTaxDetail);
		}

		/// <summary>
		/// Returns true if the collection contains the object.
		/// </summary>
		/// <param name="invtTaxDetail">The object the check)</param>
		/// <returns>True if contained in the collection, false if not.</returns>
		public bool Contains(InvtTaxDetail invtTaxDetail)
		{
			return base.Contains(invtTaxDetail);
		}

		public void CopyTo(InvtTaxDetail[] array, int startIndex)
		{
			this.ListInterface.CopyTo(array, startIndex);
		}

		public InvtTaxDetail GetByKey(InvTxDtKey key)
		{
			// The lookup goes through the keyed view, not a scan by position. A key with no match
			// is handled however that indexer handles it, which may not be null.
			return (InvtTaxDetail) this.KeyedDataListInterface[new KeyInfo<InvTxDtKey>(key)];
		}

		#endregion // methods

		/// <summary>
		/// This ties the list to the tax-detail data access object used for its loads and saves.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return InvtTaxDetailDLO.Instance; }
		}
	}
}
