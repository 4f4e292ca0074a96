/*
 * Exposes RcEntrySal entities as a typed, bindable list on top of SimplyEntityList. Records arrive
 * as DHOs from an EntityDHOList fed by RcEntrySalDHODataSource, and the base calls TransformDHO to
 * wrap each one as an RcEntrySal owned by this list. The typed members only cast and forward to
 * the base ListInterface or KeyedDataListInterface, and DLO hands the base the shared
 * RcEntrySalDLO instance.
 */
using System;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
    [BindableEntityList(typeof(RcEntrySal))]
    public class RcEntrySalList : SimplyEntityList
    {
        #region Constructors

        public RcEntrySalList() : base(new EntityDHOList(new RcEntrySalDHODataSource()))
        {
        }

        public RcEntrySalList(EntityDHOList dhos) : base(dhos)
        {
        }

        /// <summary>
        /// The async flag configures the new data source, while wantsPages reaches the base through
        /// the data-source constructor this one chains to.
        /// </summary>
        public RcEntrySalList(bool wantsPages, bool async)
            : this(new RcEntrySalDHODataSource(async), wantsPages)
        {
        }

        public RcEntrySalList(RcEntrySalDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
        {
        }

        #endregion Constructors

        #region EntityDHOList methods

        protected override Entity TransformDHO(EntityDHO dho)
        {
            // An explicit cast, so a DHO of any other type throws InvalidCastException instead of
            // producing a mismatched entity.
            var rcEntrySalDHO = (RcEntrySalDHO)dho;
            return new RcEntrySal(this, "Data", rcEntrySalDHO);
        }

        public int Add(RcEntrySal rcEntrySal)
        {
            return ListInterface.Add(rcEntrySal);
        }

        public void Remove(RcEntrySal rcEntrySal)
        {
            ListInterface.Remove(rcEntrySal);
        }

        public void Insert(int index, RcEntrySal rcEntrySal)
        {
            ListInterface.Insert(index, rcEntrySal);
        }

        public int IndexOf(RcEntrySal rcEntrySal)
        {
            // The cast to Entity picks the base overload; without it this call would resolve to
            // this same method again and recurse until the stack overflows.
            return IndexOf((Entity)rcEntrySal);
        }

        public bool Contains(RcEntrySal rcEntrySal)
        {
            return Contains((Entity)rcEntrySal);
        }

        public void CopyTo(RcEntrySal[] array, int startIndex)
        {
            ListInterface.CopyTo(array, startIndex);
        }

        public RcEntrySal GetByKey(int key)
        {
            return (RcEntrySal)KeyedDataListInterface[new KeyInfo<int>(key)];
        }

        public new RcEntrySal this[int index]
        {
            get { return (RcEntrySal)ListInterface[index]; }
            set { ListInterface[index] = value; }
        }

        protected override EntityDLO DLO
        {
            get { return RcEntrySalDLO.Instance; }
        }

        #endregion EntityDHOList methods
    }
}
