/*
 * Presents ReceiptHeader entities as a typed, bindable list derived from SimplyEntityList. Its
 * default and paging constructors wrap a ReceiptHeaderDHODataSource in an EntityDHOList, and the
 * base turns each loaded DHO into a ReceiptHeader through TransformDHO, passing this list as owner
 * with the "Data" name. The typed add, remove, search and indexer members are thin casts over the
 * base interfaces, and DLO supplies the single ReceiptHeaderDLO instance.
 */
using System;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
    [BindableEntityList(typeof(ReceiptHeader))]
    public class ReceiptHeaderList : SimplyEntityList
    {
        #region Constructors

        public ReceiptHeaderList() : base(new EntityDHOList(new ReceiptHeaderDHODataSource()))
        {
        }

        public ReceiptHeaderList(EntityDHOList dhos) : base(dhos)
        {
        }

        public ReceiptHeaderList(bool wantsPages, bool async)
            : this(new ReceiptHeaderDHODataSource(async), wantsPages)
        {
        }

        public ReceiptHeaderList(ReceiptHeaderDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
        {
        }

        #endregion Constructors

        #region EntityDHOList methods

        protected override Entity TransformDHO(EntityDHO dho)
        {
            var receiptHeaderDHO = (ReceiptHeaderDHO)dho;
            return new ReceiptHeader(this, "Data", receiptHeaderDHO);
        }

        public int Add(ReceiptHeader receiptHeader)
        {
            return ListInterface.Add(receiptHeader);
        }

        public void Remove(ReceiptHeader receiptHeader)
        {
            ListInterface.Remove(receiptHeader);
        }

        public void Insert(int index, ReceiptHeader receiptHeader)
        {
            ListInterface.Insert(index, receiptHeader);
        }

        public int IndexOf(ReceiptHeader receiptHeader)
        {
            // Casting to Entity routes to the base IndexOf; the uncast call would bind back to
            // this overload and recurse without end.
            return IndexOf((Entity)receiptHeader);
        }

        public bool Contains(ReceiptHeader receiptHeader)
        {
            return Contains((Entity)receiptHeader);
        }

        public void CopyTo(ReceiptHeader[] array, int startIndex)
        {
            ListInterface.CopyTo(array, startIndex);
        }

        public ReceiptHeader GetByKey(int key)
        {
            // The int is wrapped in KeyInfo<int> to query the keyed view, and the result is cast
            // to ReceiptHeader, which throws if the stored entity is of another type.
            return (ReceiptHeader)KeyedDataListInterface[new KeyInfo<int>(key)];
        }

        /// <summary>
        /// Declared new to hide the base indexer with a ReceiptHeader-typed one; the setter still
        /// stores through the untyped ListInterface.
        /// </summary>
        public new ReceiptHeader this[int index]
        {
            get { return (ReceiptHeader)ListInterface[index]; }
            set { ListInterface[index] = value; }
        }

        protected override EntityDLO DLO
        {
            get { return ReceiptHeaderDLO.Instance; }
        }

        #endregion EntityDHOList methods
    }
}
