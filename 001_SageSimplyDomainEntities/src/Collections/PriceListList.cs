using System;
using System.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Dho = Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// A collection of <see cref="PriceList"/> business entities.
	/// </summary>
	[BindableEntityList(typeof(PriceList))]
	public class PriceListList : SimplyEntityList
	{
		#region Constructors

        /// <summary>
        /// Creates a collection of <see cref="PriceList"/> business entities.
        /// </summary>
        public PriceListList() : base(new EntityDHOList(new PriceListDHODataSource())) { }

		/// <summary>
		/// Creates a collection of <see cref="PriceList"/> business entities from the given DHO list.
        /// </summary>
        /// <param name="dhos">DHO List for the business entity list to use.</param>
        public PriceListList(EntityDHOList dhos) : base(dhos) { }

        /// <summary>
        /// Creates a collection of <see cref="PriceList"/> business entities.
        /// </summary>
        /// <param name="wantsPages">Flag indicating if paging is wanted/working.</param>
        /// <param name="async">Flag indicating if data source should work asynchronously.</param>
        public PriceListList(bool wantsPages, bool async)
            : this(new PriceListDHODataSource(async), wantsPages) { }

        /// <summary>
        /// Creates a collection of <see cref="PriceList"/> business entities.
        /// </summary>
        /// <param name="dataSource">Data source for the DHO list.</param>
        /// <param name="wantsPages">Flag indicating if paging is wanted/working.</param>
        public PriceListList(PriceListDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages) { }

		#endregion

        #region Transformation

        /// <summary>
        /// Wraps each data holder from the data layer in a PriceList entity that reports its
        /// changes back to this list. The cast throws if the list's data source yields any other
        /// DHO type.
        /// </summary>
        protected override Entity TransformDHO(Dho.EntityDHO dho)
        {
            // The constructors pass PriceListDHODataSource, so every DHO reaching here is expected
            // to be a PriceListDHO.
            DataAccess.PriceListDHO priceListDHO = (DataAccess.PriceListDHO)dho;
            return new Sage.Simply.Domain.Entities.PriceList(this, "Data", priceListDHO);
        }

        #endregion

		#region ICollection-Wrapping

		/// <summary>
		/// Appends a <see cref="PriceList"/> business entity to the end of this collection.
		/// </summary>
		/// <param name="priceList">The PriceList business entity to add.</param>
		public int Add(PriceList priceList)
		{
			// Goes through the list interface rather than a base overload so that the bound list
			// sees the addition. Returns the index the entity was placed at.
			return base.ListInterface.Add(priceList);
		}

		/// <summary>
		/// Removes a <see cref="PriceList"/> business entity from this collection.
		/// </summary>
		/// <param name="priceList">The PriceList business entity to remove.</param>
		public void Remove(PriceList priceList)
		{
			// Removing an entity not in the collection is passed to the list interface unchanged;
			// this wrapper adds no check.
			base.ListInterface.Remove(priceList);
		}

		/// <summary>
		/// Inserts a <see cref="PriceList"/> business entity into this collection at a specific index.
		/// </summary>
		/// <param name="index">Zero-based index.</param>
		/// <param name="priceList">The PriceList business entity to insert.</param>
		public void Insert(int index, PriceList priceList)
		{
			// The index is zero-based and is passed to the list interface without range checking
			// here.
			base.ListInterface.Insert(index, priceList);
		}

		/// <summary>
		/// Gets the index of a <see cref="PriceList"/> business entity in this collection.
		/// </summary>
		/// <param name="priceList">The PriceList business entity to retrieve the index for.</param>
		public int IndexOf(PriceList priceList)
		{
			// Returns the position in the ordered collection, the same order the integer indexer
			// uses.
			return base.IndexOf(priceList);
		}

		/// <summary>
		/// Determines if a <see cref="PriceList"/> business entity is in this collection.
		/// </summary>
		/// <param name="priceList">The PriceList business entity to find.</param>
		/// <returns><b>True</b> if found, else <b>false</b>.</returns>
		public bool Contains(PriceList priceList)
		{
			return base.Contains(priceList);
		}

		/// <summary>
		/// Copies the elements of this collection to a compatible single-dimensional array. The copy will begin at the specified array index.
		/// </summary>
		/// <param name="array">The destination array. The array must have zero-based indexing.</param>
		/// <param name="startIndex">The zero-based index in the destination array at which copying begins.</param>
		public void CopyTo(PriceList[] array, int startIndex)
		{
			// The destination array must have room for every element from startIndex onward.
			base.ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Returns the PriceList business entity with the given key.
		/// </summary>
		/// <param name="key">The PriceList entity's key.</param>
		public PriceList GetByKey(int key)
		{
			// Looks up by key, not by position. The int key is wrapped in KeyInfo because the
			// keyed interface takes that type.
			return (PriceList)KeyedDataListInterface[new KeyInfo<int>(key)];
		}

		#endregion

		#region Indexers

		/// <summary>
		/// Gets or sets the <see cref="PriceList"/> business entity at the given index of the ordered collection.
		/// </summary>
		/// <param name="index">Zero-based index.</param>
		public PriceList this[int index]
		{
			// The cast assumes only PriceList entities are stored, which Add, Insert and the
			// setter keep true.
			get { return (PriceList)base.ListInterface[index]; }
			set { base.ListInterface[index] = value; }
		}

        #endregion

        #region Data Layer Object

        /// <summary>
        /// Supplies the data layer object the base list uses for PriceList records; it always
        /// returns the shared PriceListDLO instance.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return PriceListDLO.Instance; }
        }

        #endregion
    }
}
