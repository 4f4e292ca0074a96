using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess;
using System.Collections;
using System.Collections.Generic;
using DALRONO = Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using MDA = Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities.Collections
{
    #region list class

    /// <summary>
    /// @summary
    /// Data Source for a collection of InventByLocation entities.
    /// Supports filtering.
    /// </summary>
    [BindableEntityList(typeof(InventByLocation))]
    public class InventByLocationList : SimplyEntityList
    {
        # region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public InventByLocationList()
            : base(new EntityDHOList(new InventByLocationDHODataSource()))
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        public InventByLocationList(EntityDHOList dhos)
            : base(dhos) { }

        /// <summary>
        /// The async flag goes to the data source; wantsPages goes to the base list.
        /// </summary>
        public InventByLocationList(bool wantsPages, bool async)
            : this(new InventByLocationDHODataSource(async), wantsPages)
        {
        }

        public InventByLocationList(InventByLocationDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }

        #endregion constructors

        #region SimplyEntityList members

        /// <summary>
        /// @summary
        /// Turns a data holder object into its corresponding subclass-managed data access layer entity
        /// </summary>
        /// <param name="dho">The data holder entity to convert (not null).</param>
        /// <returns>The new corresponding InventByLocation data access layer entity.</returns>
        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(EntityDHO dho)
        {
            // The cast assumes the list's data source only yields InventByLocationDHO objects; any
            // other holder type throws InvalidCastException. Each wrapper is created with this
            // list as parent under the property name "Data".
            InventByLocationDHO g = (InventByLocationDHO)dho;
            return new InventByLocation(this, "Data", g);
        }

        #endregion SimplyEntityList members

        #region typesafe IList<T> implementation

        /// <summary>
        /// Add an InventByLocation entity to the end of the collection.
        /// </summary>
        /// <param name="inventByLocation">The entity to add to the end of the collection.</param>
        /// <returns>The position of the added item.</returns>
        public int Add(InventByLocation inventByLocation)
        {
            // Adds go through the untyped list interface, so the typed overloads here only narrow
            // what callers may pass.
            return (ListInterface.Add(inventByLocation));
        }

        /// <summary>
        /// Removes the first occurrence of an InventByLocation entity from the <see cref="InventByLocationList"/>.
        /// </summary>
        /// <param name="inventByLocation">The InventByLocation entity to remove from the <see cref="InventByLocationList"/>.</param>
        public void Remove(InventByLocation inventByLocation)
        {
            ListInterface.Remove(inventByLocation);
        }

        /// <summary>
        /// Inserts an item to the <see cref="InventByLocationList"/> at the specified position.
        /// </summary>
        /// <param name="index">The index at which value should be inserted.</param>
        /// <param name="inventByLocation">The InventByLocation entity to insert into the <see cref="InventByLocationList"/>.</param>
        public void Insert(int index, InventByLocation inventByLocation)
        {
            ListInterface.Insert(index, inventByLocation);
        }

        /// <summary>
        /// Returns the zero-based index of the first occurrence of an InventByLocation entity in the <see cref="InventByLocationList"/>.
        /// </summary>
        /// <param name="inventByLocation">The InventByLocation entity to locate in the <see cref="InventByLocationList"/>.</param>
        /// <returns>The zero-based index of the first occurrence of an InventByLocation entity in the <see cref="InventByLocationList"/>, if found; otherwise, -1.</returns>
        public int IndexOf(InventByLocation inventByLocation)
        {
            // The cast picks the base-class overload; without it the call would resolve back to
            // this method and recurse.
            return (IndexOf((Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity)inventByLocation));
        }

        /// <summary>
        /// Determines whether the <see cref="InventByLocationList"/> contains a specific InventByLocation entity.
        /// </summary>
        /// <param name="inventByLocation">The InventByLocation entity to locate in the <see cref="InventByLocationList"/>.</param>
        /// <returns>true if the InventByLocation entity is found in the <see cref="InventByLocationList"/>; otherwise, false.</returns>
        public bool Contains(InventByLocation inventByLocation)
        {
            // The cast selects the base overload, as in IndexOf, to avoid self-recursion.
            return (Contains((Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity)inventByLocation));
        }

        /// <summary>
        /// Copy the elements of the list to an array of the entity type, starting at a particular array index.
        /// </summary>
        /// <param name="array">The one-dimensional array of type InventByLocation that is the destination of the elements copied from list. The array must have zero-based indexing.</param>
        /// <param name="startIndex">The zero-based index in array at which copying begins.</param>
        public void CopyTo(InventByLocation[] array, int startIndex)
        {
            ListInterface.CopyTo(array, startIndex);
        }

        /// <summary>
        /// @summary 
        /// Retrieves the entity matching the given key from this list.
        /// </summary>
        /// <param name="key">key value for element to retrieve</param>
        /// <returns>the matching entity, or null if not found.</returns>
        public InventByLocation GetByKey(InvByLnKey key)
        {
            // Wraps the raw key in KeyInfo to match the keyed lookup's index; a missing key yields
            // null through the cast, per the summary.
            return (InventByLocation)KeyedDataListInterface[new KeyInfo<InvByLnKey>(key)];
        }

        /// <summary>
        /// Gets or sets the element at the specified index.        
        /// </summary>
        /// <remarks>
        /// The element must be of type <see cref="InventByLocation"/>.
        /// </remarks>
        /// <param name="index">The zero based index of the element to get or set.</param>
        /// <returns>The element of type <see cref="InventByLocation"/> at the specified index.</returns>
        public InventByLocation this[int index]
        {
            // The cast throws if an element of another entity type was placed in the list through
            // the untyped interface.
            get { return (InventByLocation)ListInterface[index]; }
            set { ListInterface[index] = value; }
        }

        #endregion typesafe IList<T> implementation

        #region DLO access

        /// <summary>
        /// @summary
        /// Retrieves the data access layer component used by this list to load data holder objects.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return InventByLocationDLO.Instance; }
        }

        #endregion DLO access

        #region InventByLocationDHO-specific load functions

        /// <summary>
        /// @summary
        /// Loads a filtered list of entities
        /// </summary>
        /// <param name="inventID">The InventID of the InventByLocation entity to load</param>
        public void LoadByInventID(int inventID)
        {
            // Replaces the list contents with the rows that pass the inventory-id filter, that is,
            // one item's stock across locations.
            this.Load(new MDA.EntityFilters.InvtByLocationByInvtIDFilter(inventID));
        }
        #endregion
        #region Other stuff

        /// <summary>
        /// Sums over whatever is currently in the list, so an empty list gives 0 and pending
        /// unsaved edits count. Example: 4 at one location plus 6 at another gives 10.
        /// </summary>
        public double GetInStockTotal()
        {
            double total = 0;
            foreach (InventByLocation item in this)
            {
                total += item.InStock;
            }
            return total;
        }

        /// <summary>
        /// Adds the stored CostStk of each entry as is, with no weighting by quantity; an empty
        /// list gives 0.
        /// </summary>
        public double GetCostStkTotal()
        {
            double total = 0;
            foreach (InventByLocation item in this)
            {
                total += item.CostStk;
            }
            return total;
        }

        #endregion
    }

    #endregion list class
}
