/*
 * Typed list of VendTransDetail entities layered over an EntityDHOList, whose rows come from a
 * VendTransDetailDHODataSource unless the caller supplies an EntityDHOList directly. Each
 * VendTransDetailDHO reaches callers through TransformDHO, which wraps it in a VendTransDetail
 * whose parent is this list. The typed Add, Remove, Insert, indexer and CopyTo members forward to
 * the base ListInterface, and GetByKey looks entries up by integer key through
 * KeyedDataListInterface.
 */
namespace Sage.Simply.Domain.Entities.Collections
{
	using System;
	using System.Collections.Generic;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	
    [BindableEntityListAttribute(typeof(VendTransDetail))]
	public class VendTransDetailList : SimplyEntityList
	{
        public VendTransDetailList() : base(new EntityDHOList(new Sage.Simply.DataAccess.Collections.VendTransDetailDHODataSource()))
		{
		}
        
		public VendTransDetailList(EntityDHOList dhos) : base(dhos)
		{
		}
        
        /// <summary>
        /// Chains to the data-source constructor with a new data source built from the async flag,
        /// so both flags reach the base list.
        /// </summary>
        public VendTransDetailList(bool wantsPages, bool async) : this(new Sage.Simply.DataAccess.Collections.VendTransDetailDHODataSource(async), wantsPages)
		{
		}

		public VendTransDetailList(Sage.Simply.DataAccess.Collections.VendTransDetailDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		
		protected override Entity TransformDHO(EntityDHO dho)
		{
            // The cast throws InvalidCastException if the list holds a DHO of any other type.
            Sage.Simply.DataAccess.VendTransDetailDHO vendTransDetailDHO = (Sage.Simply.DataAccess.VendTransDetailDHO)dho;
			
			// Each wrapped entity gets this list as its parent and "Data" as its parent property
			// name.
			return new VendTransDetail(this, "Data", vendTransDetailDHO);
		}
		
		public int Add(VendTransDetail vendTransDetail)
		{
			return base.ListInterface.Add(vendTransDetail);
		}

		public void Remove(VendTransDetail vendTransDetail)
		{
			base.ListInterface.Remove(vendTransDetail);
		}
		
		public void Insert(int index, VendTransDetail vendTransDetail)
		{
			base.ListInterface.Insert(index, vendTransDetail);
		}
		
		public int IndexOf(VendTransDetail vendTransDetail)
		{
			return base.IndexOf(vendTransDetail);
		}

		public bool Contains(VendTransDetail vendTransDetail)
		{
			return base.Contains(vendTransDetail);
		}
		
		public void CopyTo(VendTransDetail[] array, int startIndex)
		{
			base.ListInterface.CopyTo(array, startIndex);
		}
		
		public VendTransDetail GetByKey(int key)
		{
            // The integer is wrapped in KeyInfo<int> before indexing, and the entry found is cast,
            // so an entry of another entity type would throw.
            return (VendTransDetail)(KeyedDataListInterface[new KeyInfo<int>(key)]);		
		}
		
		public VendTransDetail this[int index]
		{
			get { return (VendTransDetail)base.ListInterface[index]; }
			set { base.ListInterface[index] = value; }
		}
		
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO 
		{
			get { return Sage.Simply.DataAccess.VendTransDetailDLO.Instance; }
		}
	}
}
