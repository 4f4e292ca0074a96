using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities.Collections
{
	#region Collections for ReportOptionsDetail

	#region Collection class for ReportOptionsDetail

	/// <summary>
	/// Collection class for ReportOptionsDetail.
	/// </summary>
	[BindableEntityList(typeof(ReportOptionsDetail))]
	public class ReportOptionsDetailList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Creates a new collection.
		/// </summary>
		public ReportOptionsDetailList() : 
			base(new EntityDHOList(new ReportOptionsDetailDHODataSource()))
		{
		}
		/// <summary>
		/// Creates a new collection with the given EntityDHOList underlying it
		/// </summary>
		public ReportOptionsDetailList(EntityDHOList dhos) : 
			base(dhos)
		{
		}
		/// <summary>
		/// Creates a new collection, with an underlying collection data source.
		/// </summary>
		/// <param name="wantsPages">Will this collection need to use paging?</param>
		/// <param name="async">Spawns an asynchronous thread for the query?</param>
		public ReportOptionsDetailList(bool wantsPages, bool async) : 
			this(new ReportOptionsDetailDHODataSource(async), wantsPages)
		{
		
		}
		/// <summary>
		/// Creates a new collection, with the specified underlying ReportOptionsDetailDHODataSource.
		/// </summary>
		/// <param name="dataSource">The underlying data source</param>
		/// <param name="wantsPages">Will this collection use paging?</param>
		public ReportOptionsDetailList(ReportOptionsDetailDHODataSource dataSource, bool wantsPages) : 
			base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion

		/// <summary>
		/// Transforms the given DHO into a BLO.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(EntityDHO dho)
		{
			// The cast fails with an InvalidCastException if the data source yields a DHO of
			// another type; only ReportOptionsDetailDHO rows are expected here.
			ReportOptionsDetailDHO d = (ReportOptionsDetailDHO)dho;
			// Each wrapped entity tracks changes with this list as parent under the property name
			// "Data", so edits to an item report through the collection.
			return new ReportOptionsDetail(this, "Data", d);
		}
		
		#region Transformation methods
		
		/// <summary>
		/// Adds a item to this collection.
		/// </summary>
		public int Add(ReportOptionsDetail reportOptionsDetail)
		{
			// Returns the index the underlying list assigns to the new item.
			return ListInterface.Add(reportOptionsDetail);
		}

		/// <summary>
		/// Removes the given item from this collection.
		/// </summary>
		public void Remove(ReportOptionsDetail reportOptionsDetail)
		{
			ListInterface.Remove(reportOptionsDetail);
		}

		/// <summary>
		/// Inserts a item into this collection.
		/// </summary>
		public void Insert(int index, ReportOptionsDetail reportOptionsDetail)
		{
			ListInterface.Insert(index, reportOptionsDetail);
		}

		/// <summary>
		/// Returns the index of a given item in the collection.
		/// </summary>
		public int IndexOf(ReportOptionsDetail reportOptionsDetail)
		{
			// The cast to Entity picks the base overload, so the lookup is not a call back into
			// this method.
			return IndexOf((Entity)reportOptionsDetail);
		}
		
		/// <summary>
		/// Determines if a given item exists in the collection.
		/// </summary>
		public bool Contains(ReportOptionsDetail reportOptionsDetail)
		{
			// The cast to Entity picks the base overload, so the check is not a call back into
			// this method.
			return Contains((Entity)reportOptionsDetail);
		}

		/// <summary>
		/// Copies the entities in this collection to a one-dimensional array.
		/// </summary>
		public void CopyTo(ReportOptionsDetail[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Returns a item by a given key, or null if it can't be found
		/// </summary>
		public ReportOptionsDetail GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.RptOpDtKey key)
		{
			// The raw key is wrapped in KeyInfo so it matches the key form the keyed list indexes
			// by; a missing key gives null rather than an exception.
			return ((ReportOptionsDetail)KeyedDataListInterface[new KeyInfo<RptOpDtKey>(key)]);
		}

		/// <summary>
		/// Returns the item at the specified index
		/// </summary>
		public ReportOptionsDetail this[int index]
		{
			get { return (ReportOptionsDetail)ListInterface[index]; }
			set { ListInterface[index] = value; }
		}
		#endregion

		/// <summary>
		/// Returns the DLO for this collection
		/// </summary>
		protected override EntityDLO DLO
		{
			// The collection and the entity share the same DLO instance, so both read and write
			// through one data access object.
			get { return ReportOptionsDetailDLO.Instance; }
		}
	}

	#endregion
	#endregion Collections for ReportOptionsDetail
}
