namespace Sage.Simply.Domain.Entities.Collections
{
    using System;
    using System.Collections.Generic;

    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.Collections;

    /// <summary>
    /// Collection of InvLot(s).
    /// </summary>
    [BindableEntityList(typeof(InvLot))]
    public class InvLotList : SimplyEntityList
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the InvLotList class.
        /// </summary>
        public InvLotList()
            : base(new EntityDHOList(new InvLotDHODataSource()))
        {
        }

        /// <summary>
        /// Initializes a new instance of the InvLotList class.
        /// </summary>
        public InvLotList(EntityDHOList dhos)
            : base(dhos)
        {
        }

        /// <summary>
        /// Initializes a new instance of the InvLotList class.
        /// </summary>
        public InvLotList(bool wantsPages, bool async)
            : this(new InvLotDHODataSource(async), wantsPages)
        {
        }

        /// <summary>
        /// Initializes a new instance of the InvLotList class.
        /// </summary>
        public InvLotList(InvLotDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the list index.
        /// </summary>
        public new InvLot this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if a non-InvLot entity has been placed in
                // the underlying list.
                return (InvLot)this.ListInterface[index];
            }

            set
            {
                // Assignment goes through the list interface, so the usual list change tracking
                // and binding notices apply.
                this.ListInterface[index] = value;
            }
        }

        /// <summary>
        /// Gets DLO.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return InvLotDLO.Instance; }
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The transform dho.
        /// </summary>
        /// <param name="dho">
        /// The dho.
        /// </param>
        /// <returns>
        /// The Entity.
        /// </returns>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            InvLotDHO tblDHO = (InvLotDHO)dho;
            // Each loaded DHO is wrapped with this list as parent under the property name "Data",
            // so changes to a lot are tracked through the list.
            return new InvLot(this, "Data", tblDHO);
        }

        /// <summary>
        /// The add.
        /// </summary>
        /// <param name="invLot">
        /// The InvLot.
        /// </param>
        /// <returns>
        /// The Int32.
        /// </returns>
        public int Add(InvLot invLot)
        {
            // Returns the index at which the lot was placed.
            return this.ListInterface.Add(invLot);
        }

        /// <summary>
        /// The remove.
        /// </summary>
        /// <param name="invLot">
        /// The InvLot.
        /// </param>
        public void Remove(InvLot invLot)
        {
            // Removing a lot that is not in the list makes no change.
            this.ListInterface.Remove(invLot);
        }

        /// <summary>
        /// The insert.
        /// </summary>
        /// <param name="index">
        /// The index.
        /// </param>
        /// <param name="invLot">
        /// The InvLot.
        /// </param>
        public void Insert(Int32 index, InvLot invLot)
        {
            // The index must lie between 0 and Count inclusive.
            this.ListInterface.Insert(index, invLot);
        }

        /// <summary>
        /// The index of.
        /// </summary>
        /// <param name="invLot">
        /// The InvLot.
        /// </param>
        /// <returns>
        /// The Int32.
        /// </returns>
        public int IndexOf(InvLot invLot)
        {
            return base.IndexOf(invLot);
        }

        /// <summary>
        /// The contains.
        /// </summary>
        /// <param name="invLot">
        /// The InvLot.
        /// </param>
        /// <returns>
        /// The bool.
        /// </returns>
        public bool Contains(InvLot invLot)
        {
            return base.Contains(invLot);
        }

        /// <summary>
        /// The copy to.
        /// </summary>
        /// <param name="array">
        /// The array.
        /// </param>
        /// <param name="startIndex">
        /// The start index.
        /// </param>
        public void CopyTo(InvLot[] array, int startIndex)
        {
            // The array must have room for every item starting at startIndex.
            this.ListInterface.CopyTo(array, startIndex);
        }

        /// <summary>
        /// The get by key.
        ///  Be sure to use the primary key of the InvLot.
        /// </summary>
        /// <param name="key">the primary key of the InvLot.</param>
        /// <returns>
        /// The T.
        /// </returns>
        public InvLot GetByKey(int key)
        {
            // The lookup uses a KeyInfo<int> built from the primary key, so any other column value
            // will not match.
            return (InvLot)this.KeyedDataListInterface[new DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(key)];
        }
        #endregion
    }
}
