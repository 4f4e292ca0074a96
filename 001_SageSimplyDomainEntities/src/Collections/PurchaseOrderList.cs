/*
 * Typed list of PurchaseOrder entities built over an EntityDHOList. The data source supplies
 * PurchaseOrderDHO rows, and TransformDHO wraps each one as a PurchaseOrder whose parent is this
 * list. The typed Add, Remove, Insert, CopyTo and indexer forward to ListInterface, while IndexOf
 * and Contains go to the base class. GetByKey looks entries up by an int key through
 * KeyedDataListInterface.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.Collections;
namespace Sage.Simply.Domain.Entities.Collections
{
    [BindableEntityList(typeof(PurchaseOrder))]
    public class PurchaseOrderList : SimplyEntityList
    {
        #region Constructors
        public PurchaseOrderList()
            : base (new EntityDHOList(new PurchaseOrderDHODataSource()))
        {}
        public PurchaseOrderList(EntityDHOList dhos)
            : base(dhos)
        {}
        /// <summary>
        /// Chains to the data-source constructor: async goes to the new PurchaseOrderDHODataSource
        /// and wantsPages goes to the base list.
        /// </summary>
        public PurchaseOrderList(bool wantsPages, bool async)
            : this(new PurchaseOrderDHODataSource(async), wantsPages)
        {}
        public PurchaseOrderList(PurchaseOrderDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {}
        #endregion
        protected override Entity TransformDHO(EntityDHO dho)
        {
            // The cast throws InvalidCastException if the list hands over any DHO that is not a
            // PurchaseOrderDHO.
            PurchaseOrderDHO origDHO = (PurchaseOrderDHO)dho;
            // Each wrapped entity gets this list as its parent, under the property name "Data".
            return new PurchaseOrder(this, "Data", origDHO);
        }
        public int Add(PurchaseOrder purchaseOrder)
        {
            return ListInterface.Add(purchaseOrder);
        }
        public void Remove(PurchaseOrder purchaseOrder)
        {
            ListInterface.Remove(purchaseOrder);
        }
        public void Insert(int index, PurchaseOrder purchaseOrder)
        {
            ListInterface.Insert(index, purchaseOrder);
        }
        public int IndexOf(PurchaseOrder purchaseOrder)
        {
            return base.IndexOf(purchaseOrder);
        }
        public bool Contains(PurchaseOrder purchaseOrder)
        {
            return base.Contains(purchaseOrder);
        }
        public void CopyTo(PurchaseOrder[] array, int startIndex)
        {
            ListInterface.CopyTo(array, startIndex);
        }
        public PurchaseOrder GetByKey(int key)
        {
            // Wraps the int in a KeyInfo<int> for the keyed lookup; the cast fails if the stored
            // entry is not a PurchaseOrder.
            return (PurchaseOrder)KeyedDataListInterface[new KeyInfo<int>(key)];
        }
        /// <summary>
        /// Hides the base indexer with "new" so callers get PurchaseOrder without casting; both
        /// accessors go through ListInterface.
        /// </summary>
        public new PurchaseOrder this[int index]
        {
            get { return (PurchaseOrder)ListInterface[index]; }
            set { ListInterface[index] = value; }
        }
        protected override EntityDLO DLO
		{
            get { return PurchaseOrderDLO.Instance; }
		}
        
    }
}
