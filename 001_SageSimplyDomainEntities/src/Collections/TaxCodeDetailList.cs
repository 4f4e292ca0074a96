using System;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Collections;
using TxCdDtlKey = Sage.Simply.DataAccess.KeyInfoWrapper.TxCdDtlKey;

namespace Sage.Simply.Domain.Entities.Collections {
	/// <summary>
	/// .Net implementation of the TaxCodeDetailList business entity collection
	/// </summary>
	[BindableEntityList(typeof(TaxCodeDetail))]
	public class TaxCodeDetailList : SimplyEntityList {
		#region Fields and Such
		#endregion //Fields and Such
		#region Detail Class Specific Variables
	
		#endregion //Detail Class Specific Variables

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public TaxCodeDetailList() : base(new EntityDHOList(new TaxCodeDetailDHODataSource())) {
		}

		/// <summary>
		/// Additional constructor takes EntityDHOList passed
		/// </summary>
		public TaxCodeDetailList(EntityDHOList dhos)
			: base(dhos) {
		}

		/// <summary>
		/// New style constructor that allows sync or async loading
		/// </summary>
		/// <param name="wantsPages">True to load in pages</param>
		/// <param name="async">True if asynchronous loading needed</param>
		public TaxCodeDetailList(bool wantsPages, bool async)
			: this(new TaxCodeDetailDHODataSource(async), wantsPages) {
		}

		/// <summary>
		/// New style constructor that allows sync or async loading.
		/// </summary>
		/// <param name="dataSource"></param>
		/// <param name="wantsPages"></param>
		public TaxCodeDetailList(TaxCodeDetailDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages) {
		}

		#endregion //Constructors
		
		#region Transform DHO To Entity
		/// <summary>
		/// Base entity TransformDHO override to transform the current DHO in the DHOList into an entity.
		/// </summary>
        /// <param name="dho">The EntityDHO to to use</param>
		protected override Entity TransformDHO(EntityDHO dho) {
			// Every DHO in this list is expected to be a TaxCodeDetailDHO. Any other type fails
			// the cast.
			TaxCodeDetailDHO detailDho = (TaxCodeDetailDHO) dho;
			// Each detail is created with this list as parent and "Data" as the property name, so
			// its changes are tracked through this list.
			return new TaxCodeDetail(this, "Data", detailDho);
		}
		#endregion //Transform DHO To Entity		
		#region Specific Collection Methods
		///<summary>
		///This method adds an item to the collection.
		///</summary>
		///<param name="taxCodeDetail">The item to be added.</param>
		public int Add(TaxCodeDetail taxCodeDetail) {
			// Returns the index at which the item was placed, as the underlying list reports it.
			return base.ListInterface.Add(taxCodeDetail);
		}
		///<summary>
		///This method removes an item from the collection.
		///</summary>
		///<param name="taxCodeDetail">The item to be removed.</param>
		public void Remove(TaxCodeDetail taxCodeDetail) {
			base.ListInterface.Remove(taxCodeDetail);
		}
		///<summary>
		///This method inserts a new item at the specified position within the collection.
		///</summary>
		///<param name="index">The index to place the item.</param>
		///<param name="taxCodeDetail">The item to be inserted.</param>
		public void Insert(int index, TaxCodeDetail taxCodeDetail) {
			base.ListInterface.Insert(index, taxCodeDetail);
		}
		///<summary>
		///This method gets the index of a specific item.
		///</summary>
		///<param name="taxCodeDetail">The item to find.</param>
		///<returns>Returns the index of the item or -1 if not found.</returns>
		public int IndexOf(TaxCodeDetail taxCodeDetail) {
			// Returns -1 when the item is absent.
			return base.IndexOf(taxCodeDetail);	
		}
		///<summary>
		///This method indicates if a given item is contained within the collection.
		///</summary>
		///<param name="taxCodeDetail">The item to check.</param>
		///<returns>Returns true if found or false if not found.</returns>
		public bool Contains(TaxCodeDetail taxCodeDetail) {
			return base.Contains(taxCodeDetail);
		}

		/// <summary>
		/// This method is used to copy a section of list objects to an array.
		/// </summary>
		/// <param name="array">The target object array.</param>
		/// <param name="startIndex">The index at which to start the copy.</param>
		public void CopyTo(TaxCodeDetail[] array, int startIndex) {
			base.ListInterface.CopyTo(array, startIndex);
		}
		#endregion //Specific Collection Methods

		#region Bindable Collection Support Methods
		#endregion //Bindable Collection Support Methods
	
		#region KeyedDataList Methods
		/// <summary>
		///  Getting the object of this entity from the database and returns the generated class of the business entity by KeyInfo Class
		/// </summary>
		/// <param name="key">This is KeyInfo Class As per your design data members are generated for defined keys.</param>
		/// <returns>Gets the items exactly matching the key object.</returns>
		public TaxCodeDetail GetByKey(TxCdDtlKey key) {
			// Looks up by the key wrapped in KeyInfo. The cast assumes every keyed entry is a
			// TaxCodeDetail.
			return (TaxCodeDetail) this.KeyedDataListInterface[new KeyInfo<TxCdDtlKey>(key)];
		}
		#endregion //KeyedDataList Methods
		#region Indexer Property
		/// <summary>
		/// This indexer allows direct access to the collection class items by
		/// index.
		/// </summary>
		public TaxCodeDetail this[int index]
		{
			get {
				// The cast assumes items were added through the typed members of this class.
				return (TaxCodeDetail) base.ListInterface[index];
			}
			set {
				base.ListInterface[index] = value;
			}
		}
		#endregion //Indexer Property		
		#region Extension Reference
		
		#endregion		
	
		#region DHO, DLO and KeyInfo Declarations
		/// <summary>
		/// Overridden method to return the correct type of DLO for this entity
		/// </summary>
		protected override EntityDLO DLO {
			get { return TaxCodeDetailDLO.Instance; }
		}
		#endregion //DHO, DLO & KeyInfo Declarations
		
	}
}
