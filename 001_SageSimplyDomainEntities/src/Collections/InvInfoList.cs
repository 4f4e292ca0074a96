using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	///	<para>Collection class that holds <see cref="InvInfo" /> entities. 
	///	Default implementation of <see cref="EntityList" />.</para>
	/// </summary>
	[BindableEntityList(typeof(InvInfo))]
	public class InvInfoList : SimplyEntityList
	{
		#region Constructors
		/// <summary>
		/// Default constructor - works in non-wanting pages mode.
		/// </summary>
		public InvInfoList():base(new EntityDHOList(new InvInfoDHODataSource()))
		{}

		/// <summary>
		/// Internal constructor - used by TransformDHO.
		/// </summary>
		public InvInfoList(EntityDHOList dhos):base(dhos)
		{}

		/// <summary>
		/// For internal use only.
		/// </summary>
		public InvInfoList(bool wantsPages, bool async):this(new InvInfoDHODataSource(async), wantsPages)
		{
		}
		/// <summary>
		/// For internal use only.
		/// </summary>
		public InvInfoList(InvInfoDHODataSource dataSource, bool wantsPages):base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Converts the supplied DHO into the concrete entity class.
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// Throws InvalidCastException if the data source yields a DHO of another type.
			InvInfoDHO castDHO = (InvInfoDHO)dho;
			// Each entity is created with this list as parent under the property name "Data", so
			// its changes are tracked through the list.
			return new InvInfo(this, "Data", castDHO);
		}

		/// <summary>
		/// Adds an entity to this list.
		/// </summary>
		/// <param name="invInfo">The entity instance to add.</param>
		/// <returns>The position in the list.</returns>
		public int Add(InvInfo invInfo)
		{
			// Goes through the list interface so the added entity is tracked by the base list.
			return base.ListInterface.Add(invInfo);
		}

		/// <summary>
		/// Removes an entity from this list.
		/// </summary>
		/// <param name="invInfo">The entity instance to remove.</param>
		public void Remove(InvInfo invInfo)
		{
			base.ListInterface.Remove(invInfo);
		}
		
		/// <summary>
		/// Inserts an entity instance into this list at the specified position.
		/// </summary>
		/// <param name="index">The position to insert at.</param>
		/// <param name="invInfo">The entity instance to insert.</param>
		public void Insert(int index, InvInfo invInfo)
		{
			base.ListInterface.Insert(index, invInfo);
		}
		
		/// <summary>
		/// Returns the position of the <see cref="InvInfo" /> instance within the list.
		/// </summary>
		/// <param name="invInfo">The entity instance to locate.</param>
		/// <returns>The position.</returns>
		public int IndexOf(InvInfo invInfo)
		{
			return base.IndexOf(invInfo);
		}
		
		/// <summary>
		/// Returns whether this list contains the specific <see cref="InvInfo" /> instance.
		/// </summary>
		/// <param name="invInfo">The entity instance to locate.</param>
		/// <returns>Whether the instance is contained in the list.</returns>
		public bool Contains(InvInfo invInfo)
		{
			return base.Contains(invInfo);
		}

		/// <summary>
		/// Copies the contents of this list to a strongly-typed array.
		/// </summary>
		/// <param name="array">The array to copy data to.</param>
		/// <param name="startIndex">The position in the destination array to start copying to.</param>
		public void CopyTo(InvInfo[] array, int startIndex)
		{
			base.ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Returns a strongly-typed entity instance based on the supplied unique key.
		/// If it is not found, null is returned.
		/// </summary>
		/// <param name="key">The unique key to search by.</param>
		public InvInfo GetByKey(
			
			int key)
		{
			// The lookup key is a single int, wrapped in KeyInfo to match the keyed list's index.
			return (InvInfo)base.KeyedDataListInterface[new KeyInfo<int>(key)];
		}

		/// <summary>
		/// Gets or sets the <see cref="InvInfo" /> element at the specified index.
		/// </summary>
		/// <value>The element at the specified index.</value>
		public new InvInfo this[int index]
		{
			get
			{
				// The cast fails if an element of another type was stored through the untyped list
				// interface.
				return (InvInfo)base.ListInterface[index];
			}
			set
			{
				// Goes through the list interface so the replacement is tracked as a list change.
				base.ListInterface[index] = value;
			}
		}
		
		/// <summary>
		/// The DLO instance associated with entity class. 
		/// Used for performing the actual data access operations.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return InvInfoDLO.Instance;
			}
		}
		#endregion
	}
}
