using System;
#pragma warning disable 0618

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using DataTypes = Sage.DALRONO.RALNONO.Framework.DataTypes;
using System.Collections.Generic;

namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// A SalesOrderList is a strongly typed generic List where T's are DHOs of type SalesOrder. 
    /// </summary>
    [BindableEntityListAttribute(typeof(SalesOrder))]
    public class SalesOrderList : SimplyEntityList
    {
    	/// <summary>
    	/// Constructor for non-paged SalesOrderList. 
    	/// </summary>
    	public SalesOrderList()
    	  : base(new EntityDHOList(new SalesOrderDHODataSource()))
    	{

    	}

        /// <summary>
        /// List constructor, for better performance when you already have a list of dhos.
        /// </summary>
        /// <param name="dhos">list of dhos that make up this list.</param>
        public SalesOrderList(EntityDHOList dhos)
            : base(dhos)
        {
        }

        /// <summary>
        /// Constructor that allows you to specify whether the collection should be paged
        /// and whether its datasource loads asynchronously.
        /// </summary>
        /// <param name="wantsPages">true if the collection should be paged</param>
        /// <param name="async">true if the datasource should load asynchronously</param>
        public SalesOrderList(bool wantsPages, bool async)
            : this(new SalesOrderDHODataSource(async), wantsPages)
        {
        }

        /// <summary>
        /// Constructor that allows you to specify a datasource for a list and 
        /// whether the collection should be paged.
        /// </summary>
        /// <param name="dataSource">the datasource to be used for this list</param>
        /// <param name="wantsPages">true if the collection should be paged</param>
        public SalesOrderList(SalesOrderDHODataSource dataSource,bool wantsPages)
          : base(new EntityDHOList(dataSource), wantsPages)
        {

        }

    	/// <summary>
    	/// This method transforms a dho (created by the list) 
    	/// into an entity (for use by the DL and presentation layers).
    	/// </summary>
    	/// <param name="dho">The dho to transform.</param>
    	/// <returns>A SalesOrder entity that was created based on the DHO argument.</returns>
    	protected override Entity TransformDHO(EntityDHO dho)
    	{
    	    SalesOrderDHO salesOrderDHO = (SalesOrderDHO) dho;
    	    // Each SalesOrder is built with this list as its parent under the property name
    	    // "Data", so changes to it are tracked through the list.
    	    return new SalesOrder(this, "Data", salesOrderDHO);
    	}

        /// <summary>
        /// Adds a SalesOrder to the collection.
        /// </summary>
        /// <param name="salesOrder">A SalesOrder Entity</param>
        /// <returns>The zero-based index of the newly added SalesOrder.</returns>
		public int Add(SalesOrder salesOrder)
        {
        	return ListInterface.Add(salesOrder);
        }

        /// <summary>
        /// Removes a SalesOrder from the collection.
        /// </summary>
        /// <param name="salesOrder">A SalesOrder Entity</param>
		public void Remove(SalesOrder salesOrder)
        {
        	ListInterface.Remove(salesOrder);
        }

        /// <summary>
        /// Inserts a SalesOrder into the collection.
        /// </summary>
        /// <param name="index">The zero-based index at which a new SalesOrder should be inserted.</param>
        /// <param name="salesOrder">A SalesOrder Entity</param>
		public void Insert(int index, SalesOrder salesOrder)
        {
        	ListInterface.Insert(index, salesOrder);
        }

        /// <summary>
        /// Returns the zero-based index of a SalesOrder in the collection.
        /// </summary>
        /// <param name="salesOrder">A SalesOrder Entity</param>
        /// <returns>Index of the SalesOrder in the list or -1 if not present.</returns>
		public int IndexOf(SalesOrder salesOrder)
        {
        	return base.IndexOf(salesOrder);
        }

        /// <summary>
        /// Returns true if the specified SalesOrder is contained in the collection.
        /// </summary>
        /// <param name="salesOrder">A SalesOrder Entity</param>
        /// <returns>true if the SalesOrder is contained in the list and otherwise false.</returns>
		public bool Contains(SalesOrder salesOrder)
        {
        	return base.Contains(salesOrder);
        }

        /// <summary>
        /// Copies the collection to an array starting the destination array at the specifed index.
        /// </summary>
        /// <param name="array">Destination array.</param>
        /// <param name="startIndex">Index to start at when copying to the destination array.</param>
		public void CopyTo(SalesOrder[] array, int startIndex)
        {
        	ListInterface.CopyTo(array, startIndex);
        }
        public SalesOrder GetByKey(System.Int32 key)
    	{
    		// Lookup uses a single Int32 key wrapped in KeyInfo; the cast assumes the keyed list
    		// stores SalesOrder entities.
    		return (SalesOrder) KeyedDataListInterface[new KeyInfo<System.Int32>(key)];
    	}
 

    	/// <summary>
        /// Gets or sets an item at a certain index in the collection.
        /// </summary>
		public new SalesOrder this[int index]
        {
            get
            {
                // The new indexer hides the base one and casts the element to SalesOrder.
                return (SalesOrder)ListInterface[index];
            }
            set
            {
                ListInterface[index] = value;
            }
        }

        /// <summary>
        /// Gets the DLO for this Business class.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return SalesOrderDLO.Instance; }
        }
	}

}
