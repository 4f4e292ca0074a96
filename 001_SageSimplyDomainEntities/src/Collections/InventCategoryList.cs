namespace Sage.Simply.Domain.Entities.Collections {
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.Collections;

    /// <summary>
    /// Implements <see cref="InventCategoryList"/>.
    /// </summary>
    [BindableEntityList(typeof(InventCategory))]
    public class InventCategoryList : SimplyEntityList {

        /// <summary>
        /// <see cref="InventCategoryList"/> constructor.
        /// </summary>
        public InventCategoryList() : base(new EntityDHOList(new InventCategoryDHODataSource())) {}

        public InventCategoryList(EntityDHOList dhos) : base(dhos) {}

        /// <summary>
        /// Chains to the data-source overload, so wantsPages and async only take effect through
        /// that constructor and the base list.
        /// </summary>
        public InventCategoryList(bool wantsPages, bool async) : this(new InventCategoryDHODataSource(async), wantsPages) {
        }

        public InventCategoryList(InventCategoryDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages) {}

        /// <summary>
        /// Every DHO this list yields is cast to InventCategoryDHO, so anything else in the data
        /// source throws InvalidCastException here.
        /// </summary>
        protected override Entity TransformDHO(EntityDHO dho) {
            InventCategoryDHO myDHO = (InventCategoryDHO) dho;
            // Each wrapped entity gets this list as its change-tracking parent under the property
            // name "Data", so its edits are reported through the list.
            return new InventCategory(this, "Data", myDHO);
        }


        /// <summary>
        /// Add an <see cref="InventCategory"/> to the list.
        /// </summary>
        /// <param name="inventCategory">The <see cref="InventCategory"/> to add.</param>
        /// <returns>The index into the list of the added <see cref="InventCategory"/>.</returns>
        public int Add(InventCategory inventCategory) {
            return this.ListInterface.Add(inventCategory);
        }

        /// <summary>
        /// Removes an <see cref="InventCategory"/> from the list.
        /// </summary>
        /// <param name="inventCategory">The <see cref="InventCategory"/> to remove.</param>
        public void Remove(InventCategory inventCategory) {
            this.ListInterface.Remove(inventCategory);
        }

        /// <summary>
        /// Inserts an <see cref="InventCategory"/> at an index into the list.
        /// </summary>
        /// <param name="index">The index at which to insert.</param>
        /// <param name="inventCategory">The <see cref="InventCategory"/> to insert.</param>
        public void Insert(int index, InventCategory inventCategory) {
            this.ListInterface.Insert(index, inventCategory);
        }

        /// <summary>
        /// Returns the index in the list of the entity.
        /// </summary>
        /// <param name="inventCategory">
        /// The item in the list to find the index of.
        /// </param>
        /// <returns>The index of <paramref name="inventCategory"/>.</returns>
        public int IndexOf(InventCategory inventCategory) {
            return base.IndexOf(inventCategory);
        }

        /// <summary>
        /// Determines whether an <see cref="InventCategory"/> is in the list.
        /// </summary>
        /// <param name="inventCategory">
        /// The <see cref="InventCategory"/> to locate in the list.
        /// </param>
        /// <returns>
        /// <b>true</b> if <paramref name="inventCategory"/> is found in the list,
        /// otherwhise <b>false</b>.
        /// </returns>
        public bool Contains(InventCategory inventCategory) {
            return base.Contains(inventCategory);
        }

        /// <summary>
        /// Copies this array to <b>array</b> starting at <b>startIndex</b>.
        /// </summary>
        /// <param name="array">Destination array.</param>
        /// <param name="startIndex">Index within destination to start.</param>
        public void CopyTo(InventCategory[] array, int startIndex) {
            this.ListInterface.CopyTo(array, startIndex);
        }

        /// <summary>
        /// Gets an entity by its <b>key</b>.
        /// </summary>
        /// <param name="key">The <see cref="InventCategory"/>'s key to get.</param>
        /// <returns>The entity in the list matching the id.</returns>
        /// <exception cref="DuplicateEntityException">
        /// If there are multiple entities with this key in
        /// this list.
        /// </exception>
        public InventCategory GetByKey(int key) {
            // The int is wrapped in KeyInfo<int> because the keyed lookup is by key object, not by
            // position; use the indexer for positions.
            return (InventCategory) this.KeyedDataListInterface[new KeyInfo<int>(key)];
        }

        /// <summary>
        /// This indexer takes a position in the list, not a category Id; use GetByKey to look up by
        /// Id.
        /// </summary>
        public InventCategory this[int index] {
            get {
                return (InventCategory) this.ListInterface[index];
            }
            set {
                this.ListInterface[index] = value;
            }
        }

        /// <summary>
        /// The list and InventCategory return the same DLO singleton, so both read and write the
        /// same table.
        /// </summary>
        protected override EntityDLO DLO {
            get { return InventCategoryDLO.Instance; }
        }
    }
}
