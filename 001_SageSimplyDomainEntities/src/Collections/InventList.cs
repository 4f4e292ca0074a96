using System;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// A strong typed collection of Invent objects.
    /// </summary>
    [BindableEntityList(typeof(Invent))]
    public class InventList : SimplyEntityList
    {
	    #region Constructors

        /// <summary>
        /// A constructor for the InventList DB only type-safe collection.
        /// </summary>
        public InventList() : base(new EntityDHOList(new InventDHODataSource()))
	    {
	    }

        public InventList(EntityDHOList dhos)
    		: base(dhos)
	    {
	    }

        /// <summary>
        /// The async flag goes to the data source and wantsPages to the base list, which controls
        /// paging.
        /// </summary>
        public InventList(Boolean wantsPages, Boolean async)
            :this(new InventDHODataSource(async), wantsPages)
        {
        }

        public InventList(InventDHODataSource dataSource, bool wantsPages)
            : base (new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion

	    #region Instance Behaviors

        /// <summary>
        /// Turns the EntityDHO found in the "data" row with the given index into
        /// a Entity of the appropriate type.
        /// </summary>
        /// <param name="dho">The New Invent data object.</param>
        /// <returns>The new Invent object.</returns>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            InventDHO tdho = (InventDHO)dho;
            // "Data" is the parent property name passed to each child Invent, so the child's
            // changes are reported to this list under that name.
            return new Invent(this, "Data", tdho);
        }

	    #endregion

	    #region Interface Methods

	    #region IList Methods

        /// <summary>
        /// Adds a Invent object to the end of the IList.
        /// </summary>
        /// <param name="invent">The Invent to be added to the end of the IList.</param>
        /// <returns>The position into which the new element was inserted.</returns>
        public Int32 Add(Invent invent)
	    {
            return ListInterface.Add(invent);
	    }

        /// <summary>
        /// Removes the first occurrence of a specific Invent object from the IList.
        /// </summary>
        /// <param name="invent">The Invent to remove from the IList.</param>
        public void Remove(Invent invent)
	    {
            ListInterface.Remove(invent);
	    }

        /// <summary>
        /// Inserts an element into the IList at the specified index.
        /// </summary>
        /// <param name="index">The index at which the Invent should be inserted.</param>
        /// <param name="invent">The Invent to insert into the IList.</param>
        public void Insert(Int32 index, Invent invent)
	    {
            ListInterface.Insert(index, invent);
	    }

        /// <summary>
        /// Returns the index of a specified Invent object in the IList.
        /// </summary>
        /// <param name="invent">The Invent to locate in the IList.</param>
        public Int32 IndexOf(Invent invent)
	    {
		    // This calls the base directly rather than going through ListInterface, unlike Add,
		    // Remove and Insert.
		    return base.IndexOf(invent);
	    }

        /// <summary>
        /// Determines whether a specified Invent object is in the IList.
        /// </summary>
        /// <param name="invent">The Invent to locate in the IList.</param>
        /// <returns>true if the invent is found in the IList; otherwise, false.</returns>
        public Boolean Contains(Invent invent)
	    {
		    return base.Contains(invent);
	    }

	    #endregion

	    #region ICollection Methods

        /// <summary>
        /// Copies the elements of the ICollection to an Array, starting at a particular Array index.
        /// </summary>
        /// <param name="array">The one-dimensional Array that is the destination of the elements copied from <see cref="InventList">LIST COLLECTION</see>. 
        /// The Array must have zero-based indexing.</param>
        /// <param name="startIndex">The zero-based index in array at which copying begins.</param>
        public void CopyTo(Invent[] array, int startIndex)
	    {
            ListInterface.CopyTo(array, startIndex);
	    }
        #endregion

        #endregion

        #region Specialized Properties
        /// <summary>
        /// Gets an Invent by its key.
        /// </summary>
        /// <returns>The Invent with the given key.</returns>
        public Invent GetByKey(Int32 key)
        {
            // Looks the item up by an Int32 key through the keyed list interface. The cast throws
            // if the stored entity is not an Invent.
            return (Invent)KeyedDataListInterface[new KeyInfo<Int32>(key)];
        }

        /// <summary>
        /// Look up an item in the collection.
        /// </summary>
        /// <param name="index">The index of the item to look up.</param>
        public Invent this[int index]
        {
            get { return (Invent)ListInterface[index]; }
            // The setter accepts any Invent through the untyped list interface. The getter's cast
            // assumes every element is an Invent.
            set { ListInterface[index] = value; }
        }

        #endregion

        #region Data Access Object Properties

        /// <summary>
        /// Gets the Data Logic Object for Invent.
        /// </summary>
        /// <value>The Data Logic Object for Invent.</value>
        protected override EntityDLO DLO
        {
            get
            {
                return InventDLO.Instance;
            }
        }
        #endregion
    }
}
