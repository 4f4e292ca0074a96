using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// Represents a collection of zero or more <see cref="TaxCode"/> objects.
    /// </summary>
	[Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(Sage.Simply.Domain.Entities.TaxCode))]
    public class TaxCodeList : SimplyEntityList
    {
        #region Constructors

        /// <summary>
        /// Creates an empty list backed by a new tax code data source.
        /// </summary>
        public TaxCodeList() : base (new EntityDHOList(new TaxCodeDHODataSource()))
        {
        }

        /// <summary>
        /// Creates a list over the given EntityDHOList.
        /// </summary>
        public TaxCodeList(EntityDHOList dhos) : base(dhos)
        {
        }

        /// <summary>
        /// Constructor used for synchronous or asynchronous loading.
		/// </summary>
        public TaxCodeList(bool wantsPages, bool async) : this(new TaxCodeDHODataSource(async), wantsPages)
		{
		}

        /// <summary>
        /// Every constructor wraps its source in an EntityDHOList; wantsPages is passed to the base
        /// to choose paged loading.
        /// </summary>
        public TaxCodeList(TaxCodeDHODataSource dataSource, bool wantsPages) :
				base(new EntityDHOList(dataSource), wantsPages)
		{
		}

        #endregion

        #region Overrides

        /// <summary>
        /// Returns TaxCodeDLO.Instance, which executes procedures relating to the TaxCode table.
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                return TaxCodeDLO.Instance;
            }
        }

        /// <summary>
        /// Transforms the DHO instance into a new instance of Entity by instantiating a new object and pulling the
        /// properties located within the DataObject.
        /// </summary>
        /// <param name="dho">The TaxCodeDHO instance that will update the transformed object.</param>
        /// <returns>A new instance of the entity based upon the existing dho.</returns>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            // The cast assumes the data source only yields TaxCodeDHO objects; any other DHO
            // throws InvalidCastException.
            TaxCodeDHO taxCodeDHO = (TaxCodeDHO)dho;
            // The list passes itself as the parent with the property name "Data", so changes on a
            // child TaxCode are reported back to this list.
            return new TaxCode(this, "Data", taxCodeDHO);
        }

        #endregion

        #region List Methods

        /// <summary>
        /// Adds the given TaxCode to the end of this list.
        /// </summary>
        /// <param name="taxCode">TaxCode object to be added.</param>
        /// <returns>The position into which the new element was inserted.</returns>
        /// <seealso cref="IList.Add"/>
        public int Add(TaxCode taxCode)
        {
			// Goes through ListInterface, not a local store, so the base list sees every addition.
			return ListInterface.Add(taxCode);
        }

        /// <summary>
        /// Removes the given TaxCode from this list.
        /// </summary>
        /// <param name="taxCode">The TaxCode object to be removed.</param>
        /// <seealso cref="IList.Remove"/>
        public void Remove(TaxCode taxCode)
        {
            ListInterface.Remove(taxCode);
        }

        /// <summary>
        /// Inserts the given TaxCode at the index specified.
        /// </summary>
        /// <param name="index">The index into which to insert the given TaxCode.</param>
        /// <param name="taxCode">The TaxCode to insert into the list.</param>
        /// <seealso cref="IList.Insert"/>
        public void Insert(int index, TaxCode taxCode)
        {
            ListInterface.Insert(index, taxCode);           
        }

        /// <summary>
        /// Returns the index of the given TaxCode.
        /// </summary>
        /// <param name="taxCode">The TaxCode for which to search.</param>
        /// <returns>The index of the given TaxCode, or -1 if the TaxCode is not found.</returns>
        /// <seealso cref="IList.IndexOf"/>
        public int IndexOf(TaxCode taxCode)
        {
            // The typed overload only passes the call on; it does not change the base lookup.
            return base.IndexOf(taxCode);
        }

        /// <summary>
        /// Determines whether this list contains the given TaxCode.
        /// </summary>
        /// <param name="taxCode">The TaxCode to search for.</param>
        /// <returns>True if the given TaxCode is in this list; false otherwise.</returns>
        /// <seealso cref="IList.Contains"/>
        public bool Contains(TaxCode taxCode)
        {
            return base.Contains(taxCode);
        }

        /// <summary>
        /// Copies the elements of this list to the given array.
        /// </summary>
        /// <param name="array">The one-dimensional array that is the destination of the elements copied from this
        /// collection.</param>
        /// <param name="startIndex">A 32-bit integer that represents the index in array at which copying begins.</param>
        /// <seealso cref="ICollection.CopyTo"/>
        public void CopyTo(TaxCode[] array, int startIndex)
        {
			ListInterface.CopyTo(array, startIndex);
        } 

        /// <summary>
        /// Method to get an entity by its key.
        /// </summary>
        /// <param name="key">Key specifying which record to return.</param>
        public TaxCode GetByKey(TaxCodeKey key)
        {
            // The cast assumes the keyed lookup returns a TaxCode, or null, which the cast lets
            // through.
            return (TaxCode) KeyedDataListInterface[new KeyInfo<TaxCodeKey>(key)];
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the TaxCode at the specified index.
        /// </summary>
        /// <value>The TaxCode at the given index.</value>
        /// <seealso cref="IList.this"/>
        public TaxCode this[Int32 index]
        {
			get
			{
                // The cast assumes every item in the list is a TaxCode, as TransformDHO and the
                // typed Add provide.
                return (TaxCode)ListInterface[index];
			}
			set
			{
                // The setter accepts any TaxCode, including null; what happens next is up to
                // ListInterface.
                ListInterface[index] = value;
			}
        }
        #endregion

    } // End List Class
}
