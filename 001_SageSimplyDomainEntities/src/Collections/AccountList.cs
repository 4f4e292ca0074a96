using System;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// Collection of <see cref="Account"/> objects.
    /// We have decided to manually write these list classes, because there are
    /// key fields that are often used to look up data, and these classes permit
    /// that without manually constructing key info objects.
    /// </summary>
    [BindableEntityList(typeof(Account))]
    public class AccountList: SimplyEntityList
    {
        #region Constructor
        /// <summary>
        /// Default constructor.
        /// </summary>
        public AccountList() : base(new EntityDHOList(new AccountDHODataSource()))
        {
        }
        /// <summary>
        /// Constructor taking in an EntityDHOList.
        /// </summary>
        /// <param name="dhos">EntityDHOList of AccountDHO objects</param>
        public AccountList(EntityDHOList dhos) : base(dhos)
        {
        }
        /// <summary>
        /// Constructor that takes in boolean to determine whether this business object list
        /// is of the type that awaits callback from the data transfer objects
        /// </summary>
        /// <param name="wantsPages">Indicates whether you want the data to be delivered
        /// in pages</param>
        /// <param name="async">Indicates whether you want the data to be delivered
        /// as a callback from the asynchronous operation.</param>
        public AccountList(bool wantsPages, bool async)
            : this(new AccountDHODataSource(async), wantsPages)
        {
        }
        /// <summary>
        /// Constructor that takes in a data source and a boolean to determine whether
        /// this business object list is of the type that awaits callback from the data
        /// transfer objects
        /// </summary>
        /// <param name="dataSource">Specifies the <see cref="CollectionDataSource"/>
        /// object that will service data requests and return an <see cref="EntityDHOList"/>
        /// object that contains <see cref="AccountDHO"/> objects</param>
        /// <param name="wantsPages">Indicates whether you want the data to be delivered
        /// in pages</param>
        public AccountList(AccountDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion

        #region Implementation of EntityListDLO
        /// <summary>
        /// Converts a data object from an <see cref="EntityDHOList"/> to a business object.
        /// This method constructs a new <see cref=" Account" />
        /// business object from a <see cref="AccountDHO" /> data object.
        /// </summary>
        /// <param name="dho">Data object from an <see cref="EntityDHOList"/>
        /// object list</param>
        /// <returns>A <see cref=" Account" />
        /// business object.</returns>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            // The cast assumes the data source yields only AccountDHO rows; any other EntityDHO
            // type throws InvalidCastException here rather than producing a wrong entity.
            AccountDHO typedDho = (AccountDHO)dho;
            // Each call builds a new Account tied to this list as its owner, so wrapping the same
            // row twice gives two distinct objects; the "Data" argument is passed as it stands.
            return new Account(this, "Data", typedDho);
        }
        #endregion

        #region Additional interfaces for better typing
        /// <summary>
        /// Adds a specified object to <see cref="Account"/>
        /// collection.
        /// </summary>
        /// <param name="account">The object to add to the collection.</param>
        /// <returns>
        ///     The position into which the new element was inserted,
        ///     or -1 to indicate that the item was not inserted into the collection,
        /// </returns>
        public int Add(Account account)
        {
            // The position or -1 comes straight from ListInterface, and this overload adds no
            // checks of its own, so null or duplicate handling is whatever ListInterface does.
            return ListInterface.Add(account);
        }

        /// <summary>
        /// Removes the first occurrence of an object from the
        /// collection.
        /// </summary>
        /// <param name="account">The Account object to remove from 
        /// the collection.</param>
        public void Remove(Account account)
        {
            // Only the typed parameter distinguishes this from the untyped remove; what happens
            // when the item is absent is left to ListInterface.
            ListInterface.Remove(account);
        }

        /// <summary>
        /// Inserts an item to the collection at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which value
        /// should be inserted.</param>
        /// <param name="account">The <see cref="Account"/> object to insert into
        /// the collection.</param>
        public void Insert(int index, Account account)
        {
            // No range check is made here, so an index outside the list is reported by
            // ListInterface, not by this method.
            ListInterface.Insert(index, account);
        }

        /// <summary>
        /// Determines the index of a specific item in the collection.
        /// </summary>
        /// <param name="account">The <see cref="Account"/> to locate in
        /// the collection.</param>
        /// <returns>The index of value if found in the collection; otherwise, -1.</returns>
        public int IndexOf(Account account)
        {
            // This goes to the base implementation rather than ListInterface, so the match follows
            // the base list's equality rule; the typed parameter only narrows what callers can
            // pass.
            return base.IndexOf(account);
        }

        /// <summary>
        /// Determines whether a <see cref="Account"/> object
        /// is in the collection.
        /// </summary>
        /// <param name="account">The <see cref="Account"/> object to
        /// locate in the collection.</param>
        /// <returns>
        /// true if the object is found in the collection;
        /// otherwise, false.
        /// </returns>
        public bool Contains(Account account)
        {
            // Delegates to the base list as IndexOf does, so both methods agree on what counts as
            // a match.
            return base.Contains(account);
        }

        /// <summary>
        /// Copies the elements of the collection to a new array, starting
        /// at a particular array index.
        /// </summary>
        /// <param name="array">The one-dimensional array that 
        /// is the destination of the elements copied from the collection.
        /// The array must have zero-based indexing.</param>
        /// <param name="startIndex">The zero-based index in the 
        /// target array at which copying begins.</param>
        public void CopyTo(Account[] array, int startIndex)
        {
            // The destination must be an Account array with room from startIndex onward; capacity
            // and a null array are handled by ListInterface, since nothing is checked here.
            ListInterface.CopyTo(array, startIndex);
        }

        /// <summary>
        /// Returns the <see cref="Account"/> object
        /// with the specified key.
        /// </summary>
        /// <param name="key">The key for the sought item</param>
        /// <returns>The <see cref="Account" /> object with the specified key.</returns>
        public Account GetByKey(int key)
        {
            // The int is wrapped in KeyInfo so callers need not build key objects themselves. A
            // null result survives the cast as null, but a non-Account result throws
            // InvalidCastException.
            return (Account)KeyedDataListInterface[new KeyInfo<int>(key)];
        }

        /// <summary>
        /// Returns the <see cref="Account"/> object
        /// at a specific position in the collection.
        /// </summary>
        /// <param name="index">The position of the object to be returned.</param>
        /// <value>The <see cref="Account" /> object at the specified position
        /// in the collection.</value>
        public Account this[int index]
        {
            // The cast throws InvalidCastException if a non-Account item was placed in the list
            // through an untyped path.
            get { return (Account)ListInterface[index]; }
            // The setter only accepts Account by type; index range and null are left to
            // ListInterface.
            set { ListInterface[index] = value; }
        }
        #endregion
        /// <summary>
        /// Gets the DLO
        /// </summary>
        protected override EntityDLO DLO
        {
            // Every AccountList returns the same shared AccountDLO instance, so any state it holds
            // is common to all lists of this type.
            get { return AccountDLO.Instance;}
        }
    }
}
