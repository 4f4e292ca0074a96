using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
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
	/// This class represents a strongly typed <see cref="SimplyEntityList"/> of <see cref="RcEntryGJTax"/>
    ///  Objects.
	/// </summary>
	[BindableEntityList(typeof(RcEntryGJTax))]
    public class RcEntryGJTaxList : SimplyEntityList
	{
		#region Constructors
		/// <summary>
		/// Creates a new instance of <see cref="RcEntryGJTaxList"/>.
		/// </summary>
		public RcEntryGJTaxList()
			: base(new EntityDHOList(new RcEntryGJTaxDHODataSource())) { }

		/// <summary>
		/// Wraps an existing DHO list; no new data source is created.
		/// </summary>
		public RcEntryGJTaxList(EntityDHOList dhos)
			: base(dhos) { }

		/// <summary>
		/// This constructor initializes a new instance of <see cref="RcEntryGJTaxList"/>
        /// that optionally loads data in an asynchronous fashion.
		/// </summary>
		/// <param name="async">True to load data asynchronously.</param>
		public RcEntryGJTaxList(bool wantsPages, bool async) : this(new RcEntryGJTaxDHODataSource(async), wantsPages) { }

		/// <summary>
		/// This can be used to change the way the data source is set and whether it uses paging.
		/// Note, if the entity list has been instantiated, this will cause a re-load.
		/// </summary>
		public RcEntryGJTaxList(RcEntryGJTaxDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages) { }

		#endregion

		#region Data List/Entity Framework
		/// <summary>
		/// This method creates a new <see cref="RcEntryGJTax"/> initialized with the specified dho.
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			RcEntryGJTaxDHO rcEntryGJTaxDho = (RcEntryGJTaxDHO)dho;

			// Each row becomes an RcEntryGJTax whose parent is this list under the property name
			// "Data", so its changes are tracked through the list.
			return new RcEntryGJTax(this, "Data", rcEntryGJTaxDho);
		}

		/// <summary>
		/// Ties the data source to the parent journal entry so only that entry's tax lines are
		/// read.
		/// </summary>
		protected override void ResolveMyParentRelationships(Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity parent)
		{
			// Assumes the list was built on an EntityDHOList over an RcEntryGJTaxDHODataSource, as
			// every constructor here does; other sources fail the cast.
			EntityDHOList dhoList =  (EntityDHOList) DataSource;
			RcEntryGJTaxDHODataSource myDataSource =  (RcEntryGJTaxDHODataSource)dhoList.DataSource;

			// For any other parent type the data source filter is left as it was.
			if(parent is RcEntryGJ)
			{
				RcEntryGJ p = (RcEntryGJ)parent;
				myDataSource.RCGenIdRcEntryGJ = p.ID;
			}
		} 
		#endregion

		#region Collection Specific Members

		/// <summary>
		/// This method adds the specified instance into the current <see cref="RcEntryGJTaxList"/>.
		/// </summary>
		/// <param name="rcEntryGJTax">RcEntryGJTax</param>
		public int Add(RcEntryGJTax rcEntryGJTax)
		{
			return ListInterface.Add(rcEntryGJTax);
		}
		/// <summary>
		/// This method removes the specified instance from the current <see cref="RcEntryGJTaxList"/>.
		/// </summary>
		/// <param name="rcEntryGJTax">An instance of RcEntryGJTax.</param>
		public void Remove(RcEntryGJTax rcEntryGJTax)
		{
			ListInterface.Remove(rcEntryGJTax);
		}

		/// <summary>
		/// This method inserts a new instance of <see cref="RcEntryGJTax"/> into the list.
		/// </summary>
		public void Insert(int index, RcEntryGJTax rcEntryGJTax)
		{
			ListInterface.Insert(index, rcEntryGJTax);
		}

		/// <summary>
		/// This method returns the 0 based index of the specified <see cref="RcEntryGJTax"/>.  If
		/// the specified instance does not exist in the list, -1 is returned.
		/// </summary>
		public int IndexOf(RcEntryGJTax rcEntryGJTax)
		{
			// The cast to Entity picks the base overload and keeps this method from calling
			// itself.
			return IndexOf((Entity)rcEntryGJTax);
		}

		/// <summary>
		/// This method returns true if the specified instance of <see cref="RcEntryGJTax"/>
		/// exists in the list.
		/// </summary>
		public bool Contains(RcEntryGJTax rcEntryGJTax)
		{
			return Contains((Entity)rcEntryGJTax);
		}

		/// <summary>
		/// This method copies the current <see cref="RcEntryGJTaxList"/> to a target
		/// array starting at the specified index.
		/// </summary>
		public void CopyTo(RcEntryGJTax[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// This method returns a specific <see cref="RcEntryGJTax"/> instance by its key.
		/// Null is returned if no instance can be found with the specified key.
		/// </summary>
		public RcEntryGJTax GetByKey(KeyInfoWrapper.RCGenLTKey key)
		{
			// Lookup is by the RCGenLTKey composite key, not by position, and gives null when no
			// entry matches.
			return (RcEntryGJTax) KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.RCGenLTKey>(key)];
		}

		/// <summary>
		/// This indexer returns the <see cref="RcEntryGJTax"/> at the specified index.
		/// </summary>
		public RcEntryGJTax this[int index]
		{
			get { return (RcEntryGJTax)ListInterface[index]; }
			set { ListInterface[index] = value; }
		}
		#endregion
  		#region Dynamic Property Handling

        protected override EntityDLO DLO { get { return RcEntryGJTaxDLO.Instance; } }
 		#endregion
	}
}
