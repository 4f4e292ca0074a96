/*
 * Presents CustTransDetail entities as a typed list over an EntityDHOList built from a
 * CustTransDetailDHODataSource. TransformDHO wraps each stored dho in a CustTransDetail, and the
 * typed Add, Remove, Insert, CopyTo and indexer pass through to ListInterface.
 */
using System;

using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Typed list of CustTransDetail objects.
	/// </summary>
	[BindableEntityList(typeof(CustTransDetail))]
	public class CustTransDetailList : SimplyEntityList
	{
		/// <summary>
		/// Create a new (empty) list.
		/// </summary>
		public CustTransDetailList() : 
			base(new EntityDHOList(new CustTransDetailDHODataSource()))
		{
		}
		
		/// <summary>
		/// Create a new list with the supplied dhos.
		/// </summary>
		/// <param name="dhos">The DHO list to use.</param>
		public CustTransDetailList(EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// The async flag goes only to the new data source; wantsPages goes on to the base list.
		/// </summary>
		public CustTransDetailList(bool wantsPages, bool async) :
			this(new CustTransDetailDHODataSource(async), wantsPages)
		{
		}

		public CustTransDetailList(CustTransDetailDHODataSource dataSource, bool wantsPages) :
			base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		/// <summary>
		/// Transforms the provided dho into a new CustTransDetail object.
		/// </summary>
		/// <param name="dho"></param>
		/// <returns></returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws InvalidCastException if the list ever holds a dho of another type.
			CustTransDetailDHO realDho = (CustTransDetailDHO) dho;

			// Each wrapped entity gets this list as its parent, under the property name "Data".
			return new CustTransDetail(this, "Data", realDho);
		}

		public int Add(CustTransDetail custTransDetail)
		{
			return ListInterface.Add(custTransDetail);
		}

		public void Remove(CustTransDetail custTransDetail)
		{
			ListInterface.Remove(custTransDetail);
		}

		public void Insert(int index, CustTransDetail custTransDetail)
		{
			ListInterface.Insert(index, custTransDetail);
		}

		public int IndexOf(CustTransDetail custTransDetail)
		{
			return base.IndexOf(custTransDetail);
		}

		public bool Contains(CustTransDetail custTransDetail)
		{
			return base.Contains(custTransDetail);
		}
 
		public void CopyTo(CustTransDetail[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		
		public CustTransDetail GetByKey(int key) 
		{
			// The int key is wrapped in a KeyInfo<int> for the keyed lookup. The cast throws if
			// the stored entity is of another type.
			return (CustTransDetail)KeyedDataListInterface[new KeyInfo<int>(key)];
		}

		public CustTransDetail this[int index]
		{
			get
			{
				return (CustTransDetail) ListInterface[index];
			}
			set
			{
				ListInterface[index] = value;
			}
		}

		protected override EntityDLO DLO
		{
			get
			{
				// Every list shares the single CustTransDetailDLO instance.
				return CustTransDetailDLO.Instance;
			}
		}
	}
}
