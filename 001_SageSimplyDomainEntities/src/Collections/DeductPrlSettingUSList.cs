/*
 * Holds a typed list of DeductPrlSettingUS entities on top of SimplyEntityList. The base list is
 * backed by an EntityDHOList that a DeductPrlSettingUSDHODataSource fills with data holders.
 * TransformDHO turns each holder into a DeductPrlSettingUS whose parent is this list, under the
 * property name "Data". The typed Add, Remove, Insert, CopyTo and indexer calls forward to the
 * base ListInterface. GetByKey goes through KeyedDataListInterface, and DLO gives the base class
 * the shared DeductPrlSettingUSDLO instance.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using System;

namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// Manages a collection of DeductPrlSettingUS.
    /// </summary>
    /// <remarks>
    /// The class is designed to behave much like an <c>IList</c> and <c>ICollection</c>
    /// but also incorporates events to identify when an object is added or removed from
    /// the collection
    /// </remarks>
    [BindableEntityListAttribute(typeof(DeductPrlSettingUS))]
    public class DeductPrlSettingUSList : SimplyEntityList
    {
        #region Constructors
        public DeductPrlSettingUSList()
            : base(new EntityDHOList(new DeductPrlSettingUSDHODataSource()))
        {
        }

        public DeductPrlSettingUSList(EntityDHOList dhos)
            : base(dhos)
        {
        }


        /// <summary>
        /// Builds a data source that gets the async flag, then hands off to the (dataSource,
        /// wantsPages) constructor, so only that constructor passes paging to the base list.
        /// </summary>
        public DeductPrlSettingUSList(bool wantsPages, bool async)
            : this(new DeductPrlSettingUSDHODataSource(async), wantsPages)
        {
        }

        public DeductPrlSettingUSList(DeductPrlSettingUSDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion

        protected override Entity TransformDHO(EntityDHO dho)
        {
            // The cast throws InvalidCastException if the list gets any holder other than a
            // DeductPrlSettingUSDHO. The data sources created in the constructors are what keep
            // the types in step.
            DeductPrlSettingUSDHO actualDHO = (DeductPrlSettingUSDHO)dho;

            return new DeductPrlSettingUS(this, "Data", actualDHO);
        }

        public Int32 Add(DeductPrlSettingUS deductPrlSettingUS)
        {
            return ListInterface.Add(deductPrlSettingUS);
        }

        public void Remove(DeductPrlSettingUS deductPrlSettingUS)
        {
            ListInterface.Remove(deductPrlSettingUS);
        }

        public void Insert(Int32 index, DeductPrlSettingUS deductPrlSettingUS)
        {
            ListInterface.Insert(index, deductPrlSettingUS);
        }

        public Int32 IndexOf(DeductPrlSettingUS deductPrlSettingUS)
        {
            return base.IndexOf(deductPrlSettingUS);
        }

        public Boolean Contains(DeductPrlSettingUS deductPrlSettingUS)
        {
            return base.Contains(deductPrlSettingUS);
        }

        public void CopyTo(DeductPrlSettingUS[] array, Int32 startIndex)
        {
            ListInterface.CopyTo(array, startIndex);
        }

        public DeductPrlSettingUS GetByKey(KeyInfoWrapper.CompPy6Key key)
        {
            // Wraps the compound key in KeyInfo so the keyed list can match on key value. The
            // result is cast, so an entry of another entity type under that key would throw.
            return (DeductPrlSettingUS)KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.CompPy6Key>(key)];
        }

        #region Indexers
        /// <summary>
        /// The new indexer hides the base one, so callers get a typed DeductPrlSettingUS. The
        /// setter forwards the value to ListInterface without checking its type here.
        /// </summary>
        public new DeductPrlSettingUS this[Int32 index]
        {
            get
            {
                return (DeductPrlSettingUS)ListInterface[index];
            }

            set
            {
                ListInterface[index] = value;
            }
        }
        #endregion
        #region Protected Members
        protected override EntityDLO DLO
        {
            get
            {
                return DeductPrlSettingUSDLO.Instance;
            }
        }
        #endregion

    }
}
