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
	[BindableEntityList(typeof(UserLog))]
	public class UserLogList : SimplyEntityList
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public UserLogList() : base(new EntityDHOList(new UserLogDHODataSource()))
		{
		}

		public UserLogList(EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// The data source decides asynchronous loading; wantsPages is passed to the base list.
		/// </summary>
		public UserLogList(bool wantsPages, bool async) : this(new UserLogDHODataSource(async), wantsPages)
		{
		}

		public UserLogList(UserLogDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		/// <summary>
		/// Each loaded holder is wrapped in a UserLog whose parent is this list under the property
		/// name "Data".
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			UserLogDHO userLogDHO = (UserLogDHO)dho;
			return new UserLog(this, "Data", userLogDHO);
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public int Add(UserLog userLog)
		{
			return ListInterface.Add(userLog);
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public void Remove(UserLog userLog)
		{
			ListInterface.Remove(userLog);
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public void Insert(int index, UserLog userLog)
		{
			ListInterface.Insert(index, userLog);
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public int IndexOf(UserLog userLog)
		{
			return base.IndexOf(userLog);
		}

		/// <summary> 
		/// Determines whether the list contains an element that matches the primary keys
		/// items in a specific UserLog.
		/// </summary>
		/// <param name="userLog">The Entity to search for.</param>
		/// <returns>
		///		<b>true</b> if item is found in the <see cref="EntityCollectionBase"/>; otherwise, <b>false</b>.
		/// </returns>
		public new bool Contains(UserLog userLog)
		{
			return base.Contains(userLog);
		}

		/// <summary>
		/// Copies the entire <see cref="UserLogList"/> collection to a compatible array that is
		/// an array of UserLogs.
		/// </summary>
		public void CopyTo(UserLog[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Log entries are looked up by a single int key, unlike forms, which use a composite key.
		/// </summary>
		public UserLog GetByKey(int key)
		{
			return (UserLog)KeyedDataListInterface[new KeyInfo<int>(key)];
		}

		/// <summary>
		/// The setter stores any value without a type check, but the getter casts to UserLog, so a
		/// wrong type fails when read.
		/// </summary>
		public new UserLog this[int index]
		{
			get
			{
				return (UserLog)ListInterface[index];
			}
			set
			{
				ListInterface[index] = value;
			}
		}

		protected override EntityDLO DLO
		{
			get { return UserLogDLO.Instance; }
		}

	}

}
