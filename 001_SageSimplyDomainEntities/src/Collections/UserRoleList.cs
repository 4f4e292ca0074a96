/*
 * Provides a typed list of UserRole entities backed by a list of UserRoleDHO records, which the
 * base class turns into entities through TransformDHO. The constructors choose the data source and
 * the paging and async flags. The typed members and GetByKey forward to the base list interfaces
 * and cast results to UserRole.
 */
namespace Sage.Simply.Domain.Entities.Collections
{
	using System;
	
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;
	
	[BindableEntityList(typeof(UserRole))]
    public class UserRoleList : SimplyEntityList
    {

		#region Constructors
		
		public UserRoleList() : base(new EntityDHOList(new UserRoleDHODataSource()))
		{}
		
		public UserRoleList(EntityDHOList dhos) : base(dhos)
		{}
		
		/// <summary>
		/// Chains to the data-source constructor, passing async to the new data source and
		/// wantsPages on to the base.
		/// </summary>
		public UserRoleList(Boolean wantsPages, Boolean async) : this(new UserRoleDHODataSource(async), wantsPages) 
		{ }
		
		public UserRoleList(UserRoleDHODataSource dataSource, Boolean wantsPages) : base(new EntityDHOList(dataSource), wantsPages) 
		{}
		
		#endregion
		#region TransformDHO
		
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws InvalidCastException if the record is not a UserRoleDHO.
			UserRoleDHO dho2 = (UserRoleDHO)dho;
			// Each call builds a new UserRole around the record, passing this list and the string
			// "Data" to its constructor.
			return new UserRole(this, "Data", dho2);
		}
		
		#endregion
		#region Add, Remove, Insert, Contains, IndexOf, CopyTo 
		
		public Int32 Add(UserRole userRole)
		{ return base.ListInterface.Add(userRole); }
		
		public void Remove(UserRole userRole)
		{ base.ListInterface.Remove(userRole); }
		
		public void Insert(Int32 index, UserRole userRole)
		{ base.ListInterface.Insert(index, userRole); }
		
		public Int32 IndexOf(UserRole userRole)
		{ return base.IndexOf(userRole); }
		
		public bool Contains(UserRole userRole)
		{ return base.Contains(userRole); }
		
		public void CopyTo(UserRole[] array, Int32 startIndex)
		{ base.ListInterface.CopyTo(array, startIndex); }
		
		#endregion

		#region GetByKey
		
		public UserRole GetByKey(Int32 key)
		{
			// The Int32 key is wrapped in KeyInfo<Int32> for the keyed lookup.
			return (UserRole)base.KeyedDataListInterface[new KeyInfo<Int32>(key)];
		}
		
		#endregion
		#region Default Indexer (C#)
		
		/// <summary>
		/// The new modifier hides the base indexer, so callers read UserRole without casting, and
		/// the setter accepts only UserRole at compile time.
		/// </summary>
		new public UserRole this[Int32 index]
		{
			get 
			{ 
				return (UserRole)base.ListInterface[index]; 
			}
			set 
			{
				base.ListInterface[index] = value; 
			}
		}
		#endregion

		
		#region DLO
		
		protected override EntityDLO DLO
		{ get { return UserRoleDLO.Instance; } }
		
		#endregion
	}
	
}
