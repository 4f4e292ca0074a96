/*
 * Holds ProjBalanceFwd entities as a typed list over SimplyEntityList. Each constructor either
 * builds an EntityDHOList from a ProjBalanceFwdDHODataSource, optionally paged and asynchronous,
 * or wraps a list it is given. TransformDHO turns each data holder into a ProjBalanceFwd owned by
 * this list. The typed add, remove, insert, copy and indexer members pass through to the untyped
 * ListInterface, and GetByKey looks items up by key.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;


namespace Sage.Simply.Domain.Entities.Collections
{
    [BindableEntityList(typeof(ProjBalanceFwd))]
    public class ProjBalanceFwdList : SimplyEntityList
    {
        #region Constructors
        public ProjBalanceFwdList()
            : base(new EntityDHOList(new ProjBalanceFwdDHODataSource()))
        {
        }
        public ProjBalanceFwdList(EntityDHOList dhos)
            : base(dhos)
        {
        }
        /// <summary>
        /// The async flag goes only to the data source, and wantsPages goes on through the next
        /// constructor to the base.
        /// </summary>
        public ProjBalanceFwdList(bool wantsPages, bool async)
            : this(new ProjBalanceFwdDHODataSource(async), wantsPages)
        {
        }
        public ProjBalanceFwdList(ProjBalanceFwdDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion

        #region Private Methods
        protected override Entity TransformDHO(EntityDHO dho)
        {
            // This cast throws InvalidCastException if the holder is not a ProjBalanceFwdDHO.
            ProjBalanceFwdDHO dhoObj = (ProjBalanceFwdDHO)dho;
            return new ProjBalanceFwd(this, "Data", dhoObj);
        }
        #endregion

        #region add, remove, insert, contains, indexof, array methods/properties
        public int Add(ProjBalanceFwd projBalanceFwd)
        {
            return ListInterface.Add(projBalanceFwd);

        }
        public void Remove(ProjBalanceFwd projBalanceFwd)
        {
            ListInterface.Remove(projBalanceFwd);
        }
        public void Insert(int index, ProjBalanceFwd projBalanceFwd)
        {
            ListInterface.Insert(index, projBalanceFwd);
        }
        /// <summary>
        /// The new modifier hides the base IndexOf, so callers holding a ProjBalanceFwd get this
        /// typed overload.
        /// </summary>
        public new int IndexOf(ProjBalanceFwd projBalanceFwd)
        {
            return base.IndexOf(projBalanceFwd);
        }
        public bool Contains(ProjBalanceFwd projBalanceFwd)
        {
            return base.Contains(projBalanceFwd);
        }
        public void CopyTo(ProjBalanceFwd[] array, int startIndex)
        {
            ListInterface.CopyTo(array, startIndex);
        }

        public ProjBalanceFwd GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.PjBFwdKey key)
        {
            // The raw PjBFwdKey is wrapped in KeyInfo so it can index the keyed interface, and the
            // result is cast back to ProjBalanceFwd.
            return (ProjBalanceFwd)this.KeyedDataListInterface[new DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PjBFwdKey>(key)];
        }

        public new ProjBalanceFwd this[int index]
        {
            get
            {
                // The cast throws if the stored item is not a ProjBalanceFwd.
                return (ProjBalanceFwd)ListInterface[index];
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
                return Sage.Simply.DataAccess.ProjBalanceFwdDLO.Instance;
            }
        }
    }
}
