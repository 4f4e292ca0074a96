using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;


using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// A list containing ProjHistBalance objects.
    /// </summary>
    [BindableEntityListAttribute(typeof(ProjHistBalance))]
    public class ProjHistBalanceList : SimplyEntityList
    {
        #region Constructors


        /// <summary>
        /// Create an instance containing no ProjHistBalance objects.
        /// </summary>
        public ProjHistBalanceList()
            : base(new EntityDHOList(new ProjHistBalanceDHODataSource()))
        {

        }

        /// <summary>
        /// Wraps a DHO list the caller already built; every item must be a ProjHistBalanceDHO or
        /// TransformDHO's cast fails.
        /// </summary>
        public ProjHistBalanceList(EntityDHOList dhos)
            : base(dhos)
        {

        }



        /// <summary>
        /// Allocates a list intended to be filled by one of the fetch methods e.g. GetAll().
        /// </summary>
        /// <param name="wantsPages">If true, the list will fetch data one page at a time as required.
        /// Otherwise, the entire list will be filled immediately.</param>
        public ProjHistBalanceList(bool wantsPages, bool async) : this(new ProjHistBalanceDHODataSource(async), wantsPages)
        {
        }

        /// <summary>
        /// Allocates a list intended to be filled by one of the fetch methods e.g. GetAll().
        /// </summary>
        /// <param name="dataSource">A ProjHistBalanceDHODataSource object.</param>
        /// <param name="wantsPages">If true, the list will fetch data one page at a time as required.
        /// Otherwise, the entire list will be filled immediately.</param>
        public ProjHistBalanceList(ProjHistBalanceDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }


        #endregion


        /// <summary>
        /// Wraps each raw row as an entity whose parent is this list under the property name
        /// "Data", so its changes are tracked through the list.
        /// </summary>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            ProjHistBalanceDHO myDHO = (ProjHistBalanceDHO)dho;

            return new ProjHistBalance(this, "Data", myDHO);
        }



        /// <summary>
        /// Add an ProjHistBalance object.
        /// </summary>
        /// <param name="projHistBalance">The ProjHistBalance to add.</param>
        /// <returns>The index of the added ProjHistBalance in the list.</returns>
        public new int Add(ProjHistBalance projHistBalance)
        {
            // Goes through ListInterface so the base list's tracking sees the addition; the typed
            // parameter keeps other entity types out.
            return ListInterface.Add(projHistBalance);
        }


        /// <summary>
        /// Remove an ProjHistBalance object.
        /// </summary>
        /// <param name="projHistBalance">The ProjHistBalance to remove.</param>
        public new void Remove(ProjHistBalance projHistBalance)
        {
            ListInterface.Remove(projHistBalance);
        }


        /// <summary>
        /// Insert a ProjHistBalance object into the list at the specified location.
        /// </summary>
        /// <param name="index">The location of the passed ProjHistBalance.</param>
        /// <param name="projHistBalance">The ProjHistBalance to insert.</param>
        public new void Insert(int index, ProjHistBalance projHistBalance)
        {
            ListInterface.Insert(index, projHistBalance);
        }


        /// <summary>
        /// Locate a ProjHistBalance in the list.
        /// </summary>
        /// <param name="projHistBalance">The ProjHistBalance to locate.</param>
        /// <returns>The location of the passed ProjHistBalance.</returns>
        public new int IndexOf(ProjHistBalance projHistBalance)
        {
            // The typed overloads hide the base members only to narrow the argument type;
            // behaviour is the base list's.
            return base.IndexOf(projHistBalance);
        }


        /// <summary>
        /// Check the existence of an ProjHistBalance in the list.
        /// </summary>
        /// <param name="projHistBalance">The ProjHistBalance to check for.</param>
        /// <returns>True if the ProjHistBalance exists in the list.</returns>
        public new bool Contains(ProjHistBalance projHistBalance)
        {
            return base.Contains(projHistBalance);
        }


        /// <summary>
        /// Copy the list to an array of ProjHistBalance objects.
        /// </summary>
        /// <param name="array">An array in which to place the contents of this list.</param>
        /// <param name="startIndex">The index within the array to place the first ProjHistBalance.</param>
        public void CopyTo(ProjHistBalance[] array, int startIndex)
        {
            // The array needs room for Count items from startIndex onward.
            ListInterface.CopyTo(array, startIndex);
        }



        /// <summary>
        /// Locate a ProjHistBalance uniquely identified by key in the list.
        /// </summary>
        /// <param name="key">A unique identifier corresponding to a ProjHistBalance in the list.</param>
        /// <returns>The object corresponding to the passed key if it is found.</returns>
        public ProjHistBalance GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.PrjHBalKey key)
        {
            // Looks up by the composite PrjHBalKey wrapped in KeyInfo; what happens when no item
            // matches is left to KeyedDataListInterface.
            return (ProjHistBalance)KeyedDataListInterface[new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PrjHBalKey>(key)];
        }


        /// <summary>
        /// The getter casts, so an item that is not a ProjHistBalance throws on read; the setter
        /// accepts only ProjHistBalance.
        /// </summary>
        public new ProjHistBalance this[int index]
        {
            [DebuggerStepThrough()]
            get { return (ProjHistBalance)ListInterface[index]; }
            [DebuggerStepThrough()]
            set { ListInterface[index] = value; }
        }



        /// <summary>
        /// Database access for this list goes through the ProjHistBalance data layer, not through
        /// the items themselves.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return ProjHistBalanceDLO.Instance; }
        }
    }
}
