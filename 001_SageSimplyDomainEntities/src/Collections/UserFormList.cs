using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System; 
using Sage.Simply.DataAccess;
using System.Collections.Generic;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Documentation unavailable
	/// </summary>
	[BindableEntityList(typeof(UserForm))]
	public class UserFormList : SimplyEntityList
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public UserFormList() : base(new EntityDHOList(new UserFormDHODataSource()))
		{
		}

		public UserFormList(EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// The data source decides asynchronous loading; wantsPages is passed to the base list.
		/// </summary>
		public UserFormList(bool wantsPages, bool async) : this(new UserFormDHODataSource(async), wantsPages)
		{
		}

		public UserFormList(UserFormDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		/// <summary>
		/// Each loaded holder is wrapped in a UserForm whose parent is this list under the property
		/// name "Data".
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			UserFormDHO userFormDHO = (UserFormDHO)dho;
			return new UserForm(this, "Data", userFormDHO);
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public int Add(UserForm userForm)
		{
			return ListInterface.Add(userForm);
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public void Remove(UserForm userForm)
		{
			ListInterface.Remove(userForm);
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public void Insert(int index, UserForm userForm)
		{
			ListInterface.Insert(index, userForm);
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public int IndexOf(UserForm userForm)
		{
			return base.IndexOf(userForm);
		}

		/// <summary> 
		/// Determines whether the list contains an element that matches the primary keys
		/// items in a specific UserForm.
		/// </summary>
		/// <param name="userForm">The Entity to search for.</param>
		/// <returns>
		///		<b>true</b> if item is found in the <see cref="EntityCollectionBase"/>; otherwise, <b>false</b>.
		/// </returns>
		public new bool Contains(UserForm userForm)
		{
			return base.Contains(userForm);
		}

		/// <summary>
		/// Copies the entire <see cref="UserFormList"/> collection to a compatible array that is
		/// an array of UserForms.
		/// </summary>
		public void CopyTo(UserForm[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Looks up by the form's composite key rather than by position. Any failure to find it
		/// comes from the keyed list.
		/// </summary>
		public UserForm GetByKey(KeyInfoWrapper.UserFrmKey key)
		{
			return (UserForm)KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.UserFrmKey>(key)];
		}

		/// <summary>
		/// The setter stores any value without a type check, but the getter casts to UserForm, so a
		/// wrong type fails when read.
		/// </summary>
		public new UserForm this[int index]
		{
			get
			{
				return (UserForm)ListInterface[index];
			}
			set
			{
				ListInterface[index] = value;
			}
		}

		protected override EntityDLO DLO
		{
			get { return UserFormDLO.Instance; }
		}

	}

}
