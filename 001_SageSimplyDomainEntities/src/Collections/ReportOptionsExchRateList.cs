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
	#region Collections for ReportOptionsExchRate

	#region Collection class for ReportOptionsExchRate

	/// <summary>
	/// Collection class for ReportOptionsExchRate.
	/// </summary>
	[BindableEntityList(typeof(ReportOptionsExchRate))]
	public class ReportOptionsExchRateList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Creates a new collection.
		/// </summary>
		public ReportOptionsExchRateList() : 
			base(new EntityDHOList(new ReportOptionsExchRateDHODataSource()))
		{
		}
		/// <summary>
		/// Creates a new collection with the given EntityDHOList underlying it
		/// </summary>
		public ReportOptionsExchRateList(EntityDHOList dhos) : 
			base(dhos)
		{
		}
		/// <summary>
		/// Creates a new collection, with an underlying collection data source.
		/// </summary>
		/// <param name="wantsPages">Will this collection need to use paging?</param>
		/// <param name="async">Spawns an asynchronous thread for the query?</param>
		public ReportOptionsExchRateList(bool wantsPages, bool async) : 
			this(new ReportOptionsExchRateDHODataSource(async), wantsPages)
		{
		
		}
		/// <summary>
		/// Creates a new collection, with the specified underlying ReportOptionsExchRateDHODataSource.
		/// </summary>
		/// <param name="dataSource">The underlying data source</param>
		/// <param name="wantsPages">Will this collection use paging?</param>
		public ReportOptionsExchRateList(ReportOptionsExchRateDHODataSource dataSource, bool wantsPages) : 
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
			// another type; only ReportOptionsExchRateDHO rows are expected here.
			ReportOptionsExchRateDHO d = (ReportOptionsExchRateDHO)dho;
			// Each wrapped entity tracks changes with this list as parent under the property name
			// "Data", so edits to an item report through the collection.
			return new ReportOptionsExchRate(this, "Data", d);
		}
		
		#region Transformation methods
		
		/// <summary>
		/// Adds a item to this collection.
		/// </summary>
		public int Add(ReportOptionsExchRate reportOptionsExchRate)
		{
			// Returns the index the underlying list assigns to the new item.
			return ListInterface.Add(reportOptionsExchRate);
		}

		/// <summary>
		/// Removes the given item from this collection.
		/// </summary>
		public void Remove(ReportOptionsExchRate reportOptionsExchRate)
		{
			ListInterface.Remove(reportOptionsExchRate);
		}

		/// <summary>
		/// Inserts a item into this collection.
		/// </summary>
		public void Insert(int index, ReportOptionsExchRate reportOptionsExchRate)
		{
			ListInterface.Insert(index, reportOptionsExchRate);
		}

		/// <summary>
		/// Returns the index of a given item in the collection.
		/// </summary>
		public int IndexOf(ReportOptionsExchRate reportOptionsExchRate)
		{
			// The cast to Entity picks the base overload, so the lookup is not a call back into
			// this method.
			return IndexOf((Entity)reportOptionsExchRate);
		}
		
		/// <summary>
		/// Determines if a given item exists in the collection.
		/// </summary>
		public bool Contains(ReportOptionsExchRate reportOptionsExchRate)
		{
			// The cast to Entity picks the base overload, so the check is not a call back into
			// this method.
			return Contains((Entity)reportOptionsExchRate);
		}

		/// <summary>
		/// Copies the entities in this collection to a one-dimensional array.
		/// </summary>
		public void CopyTo(ReportOptionsExchRate[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Returns a item by a given key, or null if it can't be found
		/// </summary>
		public ReportOptionsExchRate GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey key)
		{
			// The raw key is wrapped in KeyInfo so it matches the key form the keyed list indexes
			// by; a missing key gives null rather than an exception.
			return ((ReportOptionsExchRate)KeyedDataListInterface[new KeyInfo<RptOpExKey>(key)]);
		}

		/// <summary>
		/// Returns the item at the specified index
		/// </summary>
		public ReportOptionsExchRate this[int index]
		{
			get { return (ReportOptionsExchRate)ListInterface[index]; }
			set { ListInterface[index] = value; }
		}
		#endregion

		/// <summary>
		/// Returns the DLO for this collection
		/// </summary>
		protected override EntityDLO DLO
		{
			// The collection uses the same DLO instance as the entity type, so both go through one
			// data access object.
			get { return ReportOptionsExchRateDLO.Instance; }
		}
	}

	#endregion
	#endregion Collections for ReportOptionsExchRate
}
