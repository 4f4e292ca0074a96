namespace Sage.Simply.Domain.Entities.Collections
{
	using System;
    using System.Collections.Generic;

	using Sage.DALRONO.RALNONO.Framework;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;

	using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.Collections;
    using Sage.Simply.DataTypes;		

	using global::Simply.Domain.Utility;

    /// <summary>
    /// Represents a collection of <see cref="Employee"/> objects.
    /// </summary>
    [BindableEntityList(typeof(Employee))]
    public class EmployeeList : SimplyEntityList
    {
        #region Constructors

        /// <summary>
        /// Constructs a <see cref="EmployeeList"/>.
        /// </summary>
        public EmployeeList()
            :
            base(new EntityDHOList(new EmployeeDHODataSource()))
        {
        }

        /// <summary>
        /// Constructs a <see cref="EmployeeList"/>.
        /// </summary>
        /// <param name="dhos">An already existing <see cref="EntityDHOList"/> instance.</param>
        public EmployeeList(EntityDHOList dhos)
            :
            base(dhos)
        {
        }

        /// <summary>
        /// The async flag goes to the data source and wantsPages goes to the list, so each setting
        /// is stored on a different object.
        /// </summary>
        public EmployeeList(bool wantsPages, bool async)
            : this(new EmployeeDHODataSource(async), wantsPages)
        {
        }

        public EmployeeList(EmployeeDHODataSource dataSource, bool wantsPages)
            :
            base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each row is wrapped in a new Employee whose parent is this list under the property name
        /// "Data". Changes to the employee are then reported to the list. Two calls on the same row
        /// give two distinct Employee objects.
        /// </summary>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            EmployeeDHO row = (EmployeeDHO)dho;
            return new Employee(this, "Data", row);
        }

        #endregion

        #region Collection Interface

        /// <summary>
        /// Adds the specified <see cref="Employee"/> object to the collection.
        /// </summary>
        /// <param name="employee">A <see cref="Employee"/> instance.</param>
        /// <returns>The position into which the new element was inserted.</returns>
        public int Add(Employee employee)
        {
            // The Employee-typed members only narrow the types and pass straight to the untyped
            // list. Any behaviour on duplicates or nulls is whatever that list does.
            return ListInterface.Add(employee);
        }

        /// <summary>
        /// Removes the specified <see cref="Employee"/> object from the collection.
        /// </summary>
        /// <param name="employee">A <see cref="Employee"/> instance.</param>
        public void Remove(Employee employee)
        {
            ListInterface.Remove(employee);
        }

        /// <summary>
        /// Inserts the specified <see cref="Employee"/> object into the collection at the specified index.
        /// </summary>
        /// <param name="index">Location in which to insert the <see cref="Employee"/> object.</param>
        /// <param name="employee">A <see cref="Employee"/> instance.</param>
        public void Insert(int index, Employee employee)
        {
            ListInterface.Insert(index, employee);
        }

        /// <summary>
        /// Finds the index of the specified <see cref="Employee"/> object.
        /// </summary>
        /// <param name="employee">A <see cref="Employee"/> instance.</param>
        /// <returns>The index of the <see cref="Employee"/> instance.  Returns -1 if not found.</returns>
        public int IndexOf(Employee employee)
        {
            // The cast to Entity selects the base overload. Without it this call would recurse
            // into itself.
            return IndexOf((Entity)employee);
        }

        /// <summary>
        /// True if the specified <see cref="Employee"/> instance is found in the collection; otherwise, false.
        /// </summary>
        /// <param name="employee">A <see cref="Employee"/> instance.</param>
        /// <returns>True if the specified <see cref="Employee"/> instance is in the collection; otherwise, false.</returns>
        public bool Contains(Employee employee)
        {
            // As with IndexOf, the cast avoids calling this method recursively.
            return Contains((Entity)employee);
        }

        /// <summary>
        /// Copies the objects of the list into an array.
        /// </summary>
        /// <param name="array">Destination array.</param>
        /// <param name="startIndex">Index into the array in which to start copying.</param>
        public void CopyTo (Employee[] array, int startIndex)
        {
            ListInterface.CopyTo(array, startIndex);
        }

        /// <summary>
        /// Gets the <see cref="Employee"/> with the specified key.
        /// </summary>
        /// <param name="key">The key to retrieve.</param>
        /// <returns>The <see cref="Employee"/> with the specified key.</returns>
        public Employee GetByKey(int key)
        {
            // The lookup goes by the int primary key, not by position.
            return (Employee)KeyedDataListInterface[new KeyInfo<int>(key)];
        }

        /// <summary>
        /// Gets or sets the <see cref="Employee"/> instance at the specified position.
        /// </summary>
        /// <param name="index">The position indicating the <see cref="Employee"/> to get or set.</param>
        public Employee this[int index]
        {
            get { return (Employee)ListInterface[index]; }
            // Setting through the untyped list does not check the type here. The getter's cast
            // throws if something other than an Employee was stored.
            set { ListInterface[index] = value; }
        }


        #endregion

        #region Other Methods
        protected override EntityDLO DLO
        {
            get
            {
                return EmployeeDLO.Instance;
            }
        }

        #endregion

    }
}
