using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>UserPreference2List Class - A strongly-typed collection of UserPreference2 entities.</summary>
    [BindableEntityList(typeof(UserPreference2))]
    public class UserPreference2List : SimplyEntityList
    {
        #region Construction

        /// <summary>Creates a new UserPreference2List.</summary>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public UserPreference2List()
            : base(new EntityDHOList(new UserPreference2DHODataSource()))
        {
        }

        /// <summary>Creates a new UserPreference2List with the given DHO list.</summary>
        /// <param name="dhos">EntityDHOList</param>
        /// <remarks>This constructor is provided to help with business layer extensions. The dhos parameter 
        /// should be an EntityDHOList subclass specific to the entity's tier.</remarks>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public UserPreference2List(EntityDHOList dhos)
            : base(dhos)
        {
        }
      
        /// <summary>Creates a new UserPreference2List based on the given settings.</summary>
        /// <param name="wantsPages">bool</param>
        /// <param name="async">bool</param>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public UserPreference2List(bool wantsPages, bool async)
            : this(new UserPreference2DHODataSource(async), wantsPages)
        {
        }

        /// <summary>Creates a new UserPreference2List based on the UserPreference2DHODataSource.</summary>
        /// <param name="dataSource">UserPreference2DHODataSource</param>
        /// <param name="wantsPages">bool</param>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public UserPreference2List(UserPreference2DHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion // Construction

        #region Methods   
        
        /// <summary>Performs a TransformDHO, translating an UserPreference2DHO into an UserPreference2 object</summary>
        /// <param name="dho">An UserPreference2DHO.</param>
        /// <returns>An UserPreference2.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            // This cast throws InvalidCastException if the data source supplies any DHO other than
            // a UserPreference2DHO.
            UserPreference2DHO realDho = (UserPreference2DHO)dho;

            // Each entity is created with this list as its parent under the property name "Data",
            // so changes to it are reported against this list.
            return new UserPreference2(this, "Data", realDho);
        } // TransformDHO

        #endregion // Methods

        #region Collection Interface

        /// <summary>Performs an Add on a UserPreference2.</summary>
        /// <param name="userPreference2">UserPreference2.</param>
        /// <returns>int.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public int Add(UserPreference2 userPreference2)
        {
            // Add, Remove, Insert and CopyTo go through ListInterface, so they follow that
            // interface's rules on types and indexes.
            return ListInterface.Add(userPreference2);
        }

        /// <summary>Performs a Remove on a UserPreference2.</summary>
        /// <param name="userPreference2">UserPreference2.</param>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public void Remove(UserPreference2 userPreference2)
        {
            ListInterface.Remove(userPreference2);
        }

        /// <summary>Performs an Insert on a UserPreference2.</summary>
        /// <param name="index">int.</param>
        /// <param name="userPreference2">UserPreference2.</param>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public void Insert(int index, UserPreference2 userPreference2)
        {
            ListInterface.Insert(index, userPreference2);
        }

        /// <summary>Performs an IndexOf for a UserPreference2.</summary>
        /// <param name="userPreference2">UserPreference2.</param>
        /// <returns>int.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public int IndexOf(UserPreference2 userPreference2)
        {
            // IndexOf and Contains call the base members directly and only narrow the parameter
            // type to UserPreference2.
            return base.IndexOf(userPreference2);
        }

        /// <summary>Performs a Contains check for a UserPreference2.</summary>
        /// <param name="userPreference2">UserPreference2.</param>
        /// <returns>true if contained.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public bool Contains(UserPreference2 userPreference2)
        {
            return base.Contains(userPreference2);
        }
            
        /// <summary>Copies the UserPreference2List to the given array.</summary>
        /// <param name="array">UserPreference2 array to copy to.</param>
        /// <param name="startIndex">Int32 offset in the array to start the copy.</param>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public void CopyTo(UserPreference2[] array, int startIndex)
        {
            // The target array must have room from startIndex onward for every item in the list.
            ListInterface.CopyTo(array, startIndex);
        }
        
        /// <summary>Returns the instance of UserPreference2 defined by the key.</summary>
        /// <param name="key">Key int.</param>
        /// <returns>UserPreference2.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public UserPreference2 GetByKey(int key)
        {
            // The lookup uses a single int key wrapped in KeyInfo<int>, and the result is cast to
            // UserPreference2.
            return (UserPreference2)KeyedDataListInterface[new KeyInfo<int>(key)];
        }

        /// <summary>Gets an indexed UserPreference2 stored in the list.</summary>
        /// <value>UserPreference2.</value>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>        
        public UserPreference2 this[int index] 
        {
            get
            {
                // The getter casts the stored item to UserPreference2; the setter hands the value
                // to ListInterface as it is.
                return (UserPreference2)ListInterface[index];
            }
            set
            {
                ListInterface[index] = value;
            }
        }

        #endregion // Collection Interface
        
        #region IEnumerator
        
        /// <summary>Gets GetEnumerator.</summary>
        /// <returns>IEnumerator.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        public new UserPreference2Enumerator GetEnumerator()
        {
            // The typed enumerator is created over this list each time GetEnumerator is called.
            return new UserPreference2Enumerator(this);
        }

        #region IMultiEntityCollection

        /// <summary>Gets a UserPreference2 enumerator for the IMultiEntityCollection pattern.</summary>
        /// <returns>IEnumerator.</returns>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        protected System.Collections.IEnumerator InnerList_GetEnumerator()
        {
            // Routing the base enumeration through GetEnumerator means every enumeration path
            // yields the typed enumerator.
            return GetEnumerator();
        }
        #endregion // IMultiEntityCollection
        
        #endregion // IEnumerator

        #region Properties
        /// <summary>The DLO for this list.</summary>
        /// <history>Generated 5/28/2009 2:30:04 PM</history>
        protected override EntityDLO DLO
        {
            get
            {
                // The list uses the shared UserPreference2DLO.Instance for its data access.
                return UserPreference2DLO.Instance;
            }
        }
        #endregion // Properties
    } // UserPreference2List
} // Sage.Simply.Domain.Entities.Collections
