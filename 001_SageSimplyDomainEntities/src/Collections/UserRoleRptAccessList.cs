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
    /// Represents the list of business entity <see cref="UserRoleRptAccessList"/> objects.
    ///
    /// Contains <see cref="UserRoleRptAccess"/> typed business entity objects.
    /// </summary>
    [BindableEntityListAttribute(typeof(UserRoleRptAccess))]
    public class UserRoleRptAccessList : SimplyEntityList
    {
        #region Constructors
        /// <summary>
        /// Constructs a new instance of this class.
        /// </summary>
        public UserRoleRptAccessList()
            : base(new EntityDHOList(new UserRoleRptAccessDHODataSource()))
        {
        }

        /// <summary>
        /// Constructs a new instance of this class using a defined collection of data objects.
        /// </summary>
        /// <param name="dhos">A collection of data objects.</param>
        /// <remarks>This constructor is required by the collection loading logic.</remarks>
        public UserRoleRptAccessList(EntityDHOList dhos)
            : base(dhos)
        {
        }

        /// <summary>
        /// Constructs a new instance of this class, specifying a type of collection data source to wrap.
        /// </summary>
        public UserRoleRptAccessList(bool wantsPages, bool async)
            : this(new UserRoleRptAccessDHODataSource(async), wantsPages)
        {
        }

        /// <summary>
        /// Constructs a new instance of this class, specifying a type of collection data source to wrap.
        /// </summary>
        public UserRoleRptAccessList(UserRoleRptAccessDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion

        #region Transformation
        // Transforms a data object into its corresponding business entity object.
        protected override Entity TransformDHO(EntityDHO dho)
        {
            // The cast throws InvalidCastException if the list's data source yields any other DHO
            // type, so the data source and this entity type must stay paired.
            UserRoleRptAccessDHO specificDHO = (UserRoleRptAccessDHO) dho;
            // Each entity is created with this list as its change-tracking parent under the
            // property name "Data", so edits to an element reach the list.
            return new UserRoleRptAccess(this, "Data", specificDHO);
        }
        #endregion

        #region Creation and Deletion
        /// <summary>
        /// Adds a <see cref="UserRoleRptAccess"/> object to this collection.
        /// </summary>
        /// <param name="userRoleRptAccess">The <see cref="UserRoleRptAccess"/> object to add.</param>
        public int Add(UserRoleRptAccess userRoleRptAccess)
        {
            // Returns the index at which the entity was added, as reported by the underlying list.
            return ListInterface.Add(userRoleRptAccess);
        }

        /// <summary>
        /// Removes a <see cref="UserRoleRptAccess"/> object from this collection.
        /// </summary>
        /// <param name="userRoleRptAccess">The <see cref="UserRoleRptAccess"/> object to remove.</param>
        public void Remove(UserRoleRptAccess userRoleRptAccess)
        {
            // Removal goes through the underlying list so the change is tracked there and not only
            // dropped from a view.
            ListInterface.Remove(userRoleRptAccess);
        }
        #endregion

        #region Table-specific
        /// <summary>
        /// Inserts a <see cref="UserRoleRptAccess"/> object at the specified index.
        /// </summary>
        /// <param name="index">The index at which to insert the <see cref="UserRoleRptAccess"/> object.</param>
        /// <param name="userRoleRptAccess">The <see cref="UserRoleRptAccess"/> object to insert.</param>
        public void Insert(int index, UserRoleRptAccess userRoleRptAccess)
        {
            // The index follows the underlying list's range rules; an index outside them is
            // rejected there.
            ListInterface.Insert(index, userRoleRptAccess);
        }
        #endregion

        #region Misc Collection Methods
        /// <summary>
        /// Returns the index of a <see cref="UserRoleRptAccess"/> object in this collection.
        /// </summary>
        /// <param name="userRoleRptAccess">The <see cref="UserRoleRptAccess"/> object to find.</param>
        /// <returns>The index of the <see cref="UserRoleRptAccess"/> object, or -1 if the specified object is not in the collection.</returns>
        public int IndexOf(UserRoleRptAccess userRoleRptAccess)
        {
            // Delegates to the base search, which returns -1 when the entity is not present.
            return base.IndexOf(userRoleRptAccess);
        }
        #endregion

        #region Searching
        /// <summary>
        /// Returns whether a specified <see cref="UserRoleRptAccess"/> object is present in the collection.
        /// </summary>
        /// <param name="userRoleRptAccess">Specifies the <see cref="UserRoleRptAccess"/> to search for.</param>
        /// <returns>True, if found, otherwise false.</returns>
        public bool Contains(UserRoleRptAccess userRoleRptAccess)
        {
            // Membership is decided by the base class comparison, not by matching key values.
            return base.Contains(userRoleRptAccess);
        }
        #endregion

        #region Copying
        /// <summary>
        /// Copies the contents of this collection to a <see cref="UserRoleRptAccess"/> array.
        /// </summary>
        /// <param name="array">The destination array.</param>
        /// <param name="startIndex">An optional base index for insertion into the array.</param>
        public void CopyTo(UserRoleRptAccess[] array, int startIndex)
        {
            // The array must have room from startIndex onward for every element, or the copy
            // fails.
            ListInterface.CopyTo(array, startIndex);
        }
        #endregion

        #region Individual Element Access.
        /// <summary>
        /// Looks up an element by its composite key (ID and ReportId) instead of by position.
        /// </summary>
        public UserRoleRptAccess GetByKey(UserRoleRptAccessKey key)
        {
            // The key is wrapped in KeyInfo because the keyed list is indexed by KeyInfo objects;
            // the result is cast to the entity type.
            return (UserRoleRptAccess) KeyedDataListInterface[new KeyInfo<UserRoleRptAccessKey>(key)];
        }
        #endregion

        #region Indexer
        /// <summary>
        /// Retrieves the <see cref="UserRoleRptAccess"/> at the specified index.
        /// </summary>
        /// <param name="index">Specifies the element to retrieve.</param>
        /// <returns>The <see cref="UserRoleRptAccess"/>.</returns>
        public new UserRoleRptAccess this[int index]
        {
            get
            {
                // The cast throws if the list holds an object of any other type at this index.
                return (UserRoleRptAccess) ListInterface[index];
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
                // Shares the one DLO instance used by the entity class, so list and entity read
                // and write the same table.
                return UserRoleRptAccessDLO.Instance;
            }
        }
        #endregion
    }
}
