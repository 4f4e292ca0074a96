using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Collections.Generic;

namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// Represents the list of business entity <see cref="UserRptAccessList"/> objects.
    ///
    /// Contains <see cref="UserRptAccess"/> typed business entity objects.
    /// </summary>
    [BindableEntityListAttribute(typeof(UserRptAccess))]
    public class UserRptAccessList : SimplyEntityList
    {
        #region Constructors
        /// <summary>
        /// Constructs a new instance of this class.
        /// </summary>
        public UserRptAccessList()
            : base(new EntityDHOList(new UserRptAccessDHODataSource()))
        {
        }

        /// <summary>
        /// Constructs a new instance of this class using a defined collection of data objects.
        /// </summary>
        /// <param name="dhos">A collection of data objects.</param>
        /// <remarks>This constructor is required by the collection loading logic.</remarks>
        public UserRptAccessList(EntityDHOList dhos)
            : base(dhos)
        {
        }

        /// <summary>
        /// Constructs a new instance of this class, specifying a type of collection data source to wrap.
        /// </summary>
        public UserRptAccessList(bool wantsPages, bool async)
            : this(new UserRptAccessDHODataSource(async), wantsPages)
        {
        }

        /// <summary>
        /// Constructs a new instance of this class, specifying a type of collection data source to wrap.
        /// </summary>
        public UserRptAccessList(UserRptAccessDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion

        #region Transformation
        // Transforms a data object into its corresponding business entity object.
        protected override Entity TransformDHO(EntityDHO dho)
        {
            // The cast throws InvalidCastException if the data source yields any other DHO type,
            // so the data source and this entity type must stay paired.
            UserRptAccessDHO specificDHO = (UserRptAccessDHO) dho;
            // Each entity gets this list as its change-tracking parent under the property name
            // "Data", so edits to an element reach the list.
            return new UserRptAccess(this, "Data", specificDHO);
        }
        #endregion

        #region Creation and Deletion
        /// <summary>
        /// Adds a <see cref="UserRptAccess"/> object to this collection.
        /// </summary>
        /// <param name="userRptAccess">The <see cref="UserRptAccess"/> object to add.</param>
        public int Add(UserRptAccess userRptAccess)
        {
            // Returns the index at which the entity was added, as reported by the underlying list.
            return ListInterface.Add(userRptAccess);
        }

        /// <summary>
        /// Removes a <see cref="UserRptAccess"/> object from this collection.
        /// </summary>
        /// <param name="userRptAccess">The <see cref="UserRptAccess"/> object to remove.</param>
        public void Remove(UserRptAccess userRptAccess)
        {
            // Removal goes through the underlying list so the change is tracked there.
            ListInterface.Remove(userRptAccess);
        }
        #endregion

        #region Table-specific
        /// <summary>
        /// Inserts a <see cref="UserRptAccess"/> object at the specified index.
        /// </summary>
        /// <param name="index">The index at which to insert the <see cref="UserRptAccess"/> object.</param>
        /// <param name="userRptAccess">The <see cref="UserRptAccess"/> object to insert.</param>
        public void Insert(int index, UserRptAccess userRptAccess)
        {
            // The index follows the underlying list's range rules; an index outside them is
            // rejected there.
            ListInterface.Insert(index, userRptAccess);
        }
        #endregion

        #region Misc Collection Methods
        /// <summary>
        /// Returns the index of a <see cref="UserRptAccess"/> object in this collection.
        /// </summary>
        /// <param name="userRptAccess">The <see cref="UserRptAccess"/> object to find.</param>
        /// <returns>The index of the <see cref="UserRptAccess"/> object, or -1 if the specified object is not in the collection.</returns>
        public int IndexOf(UserRptAccess userRptAccess)
        {
            // Delegates to the base search, which returns -1 when the entity is not present.
            return base.IndexOf(userRptAccess);
        }
        #endregion

        #region Searching
        /// <summary>
        /// Returns whether a specified <see cref="UserRptAccess"/> object is present in the collection.
        /// </summary>
        /// <param name="userRptAccess">Specifies the <see cref="UserRptAccess"/> to search for.</param>
        /// <returns>True, if found, otherwise false.</returns>
        public bool Contains(UserRptAccess userRptAccess)
        {
            // Membership is decided by the base class comparison, not by matching key values.
            return base.Contains(userRptAccess);
        }
        #endregion

        #region Copying
        /// <summary>
        /// Copies the contents of this collection to a <see cref="UserRptAccess"/> array.
        /// </summary>
        /// <param name="array">The destination array.</param>
        /// <param name="startIndex">An optional base index for insertion into the array.</param>
        public void CopyTo(UserRptAccess[] array, int startIndex)
        {
            // The array must have room from startIndex onward for every element, or the copy
            // fails.
            ListInterface.CopyTo(array, startIndex);
        }
        #endregion

        #region Individual Element Access.
        /// <summary>
        /// Looks up an element by its key instead of by position.
        /// </summary>
        public UserRptAccess GetByKey(UserRptAccessKey key)
        {
            // The key is wrapped in KeyInfo because the keyed list is indexed by KeyInfo objects;
            // the result is cast to the entity type.
            return (UserRptAccess) KeyedDataListInterface[new KeyInfo<UserRptAccessKey>(key)];
        }
        #endregion

        #region Indexer
        /// <summary>
        /// Retrieves the <see cref="UserRptAccess"/> at the specified index.
        /// </summary>
        /// <param name="index">Specifies the element to retrieve.</param>
        /// <returns>The <see cref="UserRptAccess"/>.</returns>
        public new UserRptAccess this[int index]
        {
            get
            {
                // The cast throws if the list holds an object of any other type at this index.
                return (UserRptAccess) ListInterface[index];
            }
            set
            {
                // Assignment replaces the element through the underlying list so the change is
                // tracked.
                ListInterface[index] = value;
            }
        }
        #endregion

        #region Properties

        protected override EntityDLO DLO
        {
            get
            {
                // Uses the same DLO instance as the entity type, so list and entity address the
                // same table.
                return UserRptAccessDLO.Instance;
            }
        }
        #endregion
    }
}
