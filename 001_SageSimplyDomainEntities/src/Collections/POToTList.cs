/*
 * Typed list of POToT entities built on SimplyEntityList. Rows come from a POToTDHODataSource
 * wrapped in an EntityDHOList, and TransformDHO turns each data-holder row into a POToT owned by
 * this list. The typed Add, Remove, Insert, CopyTo and indexer pass through to the base
 * ListInterface, and GetByKey looks an entity up through KeyedDataListInterface.
 */
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities.Collections
{
	[BindableEntityList(typeof(POToT))]
	public class POToTList : SimplyEntityList
	{
		#region Construction

		public POToTList()
			: base(new EntityDHOList(new POToTDHODataSource()))
		{
		}

		public POToTList(EntityDHOList dhos)
			: base(dhos)
		{
		}

		public POToTList(bool wantsPages, bool async)
			: this(new POToTDHODataSource(async), wantsPages)
		{
		}
		
		public POToTList(POToTDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion
		#region List Overrides (clean)

		protected override DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(EntityDHO dho)
		{
			// The cast assumes every row handed in is a POToTDHO; a DHO of any other type throws
			// InvalidCastException here.
			POToTDHO	aDHO = (POToTDHO)dho;

			return new POToT(
				this, "Data", aDHO);
		}

		public int Add(POToT pOToT)
		{
			return base.ListInterface.Add(pOToT);
		}

		public void Remove(POToT pOToT)
		{
			base.ListInterface.Remove(pOToT);
		}

		public void Insert(int index, POToT pOToT)
		{
			base.ListInterface.Insert(index, pOToT);
		}

		public int IndexOf(POToT pOToT)
		{
			return base.IndexOf(pOToT);
		}

		public bool Contains(POToT pOToT)
		{
			return base.Contains(pOToT);
		}

		public void CopyTo(POToT[] array, int startIndex)
		{
			base.ListInterface.CopyTo(array, startIndex);
		}

		public POToT GetByKey(POToTKey key)
		{
			// The lookup uses the key wrapped in KeyInfo<POToTKey>, not the bare key, and the
			// result is cast to POToT, so an entry of another type would throw.
			return (POToT) KeyedDataListInterface[new KeyInfo<POToTKey>(key)];
		}

		public new POToT this[int index]
		{
			get
			{
				return (POToT) ListInterface[index];
			}
			set
			{
				ListInterface[index] = value;
			}
		}
		
		#endregion
		protected override EntityDLO DLO
		{
			get
			{
				return POToTDLO.Instance;
			}
		}
	}
}
