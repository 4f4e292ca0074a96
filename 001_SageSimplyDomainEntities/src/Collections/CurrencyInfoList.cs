/*
 * Holds a typed, bindable list of CurrencyInfo entities on top of an EntityDHOList that a
 * CurrencyInfoDHODataSource fills. The base list asks TransformDHO to turn each stored data object
 * into a CurrencyInfo whose parent is this list. The typed members forward to the base
 * ListInterface or KeyedDataListInterface and only add casts. The DLO property hands the base
 * class the shared CurrencyInfoDLO instance.
 */
namespace Sage.Simply.Domain.Entities.Collections
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.Collections;

    // AUTOGEN : EntityList entryStart=CurrencyInfo
    /// <summary>
    /// Represents a collection of CurrencyInfo objects
    /// </summary>
    [Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(CurrencyInfo))]
    public class CurrencyInfoList : SimplyEntityList
    {
        /// <summary>
        /// Builds the data source with its parameterless constructor and passes no paging flag to
        /// the base.
        /// </summary>
        public CurrencyInfoList() :
            base(new EntityDHOList(new CurrencyInfoDHODataSource()))
        {
        }
        public CurrencyInfoList(EntityDHOList dhos) : base(dhos)
        {
        }

        /// <summary>
        /// Represents a collection of CurrencyInfo objects
        /// </summary>
        public CurrencyInfoList(bool wantsPages, bool async) : 
            this(new CurrencyInfoDHODataSource(async), wantsPages)
        {
        }

        /// <summary>
        /// The (wantsPages, async) constructor also ends here, so the async choice lives only in
        /// the data source.
        /// </summary>
        public CurrencyInfoList(CurrencyInfoDHODataSource dataSource, bool wantsPages) :
            base(new EntityDHOList(dataSource), wantsPages)
        {
        }

        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(EntityDHO dho)
        {
            // The cast throws InvalidCastException if the list holds any DHO that is not a
            // CurrencyInfoDHO.
            CurrencyInfoDHO dhoT = (CurrencyInfoDHO)dho;
            // The new entity gets this list as its parent and "Data" as its parent property name.
            return new CurrencyInfo(this, "Data", dhoT);
        }

        public int Add(CurrencyInfo currencyInfo)
        {
            return ListInterface.Add(currencyInfo);
        }
        public void Remove(CurrencyInfo currencyInfo)
        {
            ListInterface.Remove(currencyInfo);
        }
        public void Insert(int index, CurrencyInfo currencyInfo)
        {
            ListInterface.Insert(index, currencyInfo);
        }
        public int IndexOf(CurrencyInfo currencyInfo)
        {
            // The cast to Entity picks the base overload; without it this method would call itself
            // forever.
            return IndexOf((Entity)currencyInfo);
        }

        public bool Contains(CurrencyInfo currencyInfo)
        {
            // Same cast as IndexOf, for the same reason.
            return Contains((Entity)currencyInfo);
        }

        public void CopyTo(CurrencyInfo[] array, int startIndex)
        {
            ListInterface.CopyTo(array, startIndex);
        }

        public CurrencyInfo GetByKey(int key)
        {
            // Wraps the int in KeyInfo<int>, so 5 looks up the entry keyed by KeyInfo<int>(5).
            return (CurrencyInfo)KeyedDataListInterface[new KeyInfo<int>(key)];
        }
        public CurrencyInfo this[int index]
        {
            get{ return (CurrencyInfo)ListInterface[index]; }
            set{ ListInterface[index] = value; }
        }

        protected override EntityDLO DLO
        {
            get{ return CurrencyInfoDLO.Instance; }
        }
    }

    // AUTOGEN : EntityList entryEnd=CurrencyInfo
}
