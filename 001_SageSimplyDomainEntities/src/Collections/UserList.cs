/*
 * Holds User entities in a list backed by an EntityDHOList of user data-holder objects loaded
 * through a UserDHODataSource. When the base list needs an entity for a row, TransformDHO wraps
 * the row's UserDHO in a new User. The typed members cast between User and the untyped base list
 * interfaces. The DLO property hands the base the shared UserDLO instance.
 */
namespace Sage.Simply.Domain.Entities.Collections
{
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;

	[ BindableEntityList( typeof( User ) ) ]
	public class UserList : SimplyEntityList
	{
		public UserList()
			: base( new EntityDHOList( new UserDHODataSource() ) )
		{
		}

		//This constructor is used by the DLO class to instantiate the list 
		//with the contents of the base list
		public UserList( EntityDHOList dhos )
			: base( dhos )
		{
		}

		/// <summary>
		/// The async flag goes to the new data source, and wantsPages goes on to the base list.
		/// </summary>
		public UserList( bool wantsPages, bool async )
			: this( new UserDHODataSource( async ), wantsPages )
		{ }

		public UserList( UserDHODataSource dataSource, bool wantsPages )
			: base( new EntityDHOList( dataSource ), wantsPages )
		{ }

		/// <summary>
		/// The cast throws InvalidCastException if the base list ever passes a DHO that is not a
		/// UserDHO.
		/// </summary>
		protected override Entity TransformDHO( EntityDHO dho )
		{
			UserDHO theDHO = (UserDHO) dho;
			return new User( this, "Data", theDHO );
		}

		public int Add( User user )
		{
			return this.ListInterface.Add( user );
		}

		public void Remove( User user )
		{
			this.ListInterface.Remove( user );
		}

		public void Insert( int index, User user )
		{
			this.ListInterface.Insert( index, user );
		}

		public int IndexOf( User user )
		{
			return base.IndexOf( user );
		}

		public bool Contains( User user )
		{
			return base.Contains( user );
		}

		public void CopyTo( User[ ] array, int startIndex )
		{
			this.ListInterface.CopyTo( array, startIndex );
		}

		public User GetByKey( int key )
		{
			// The int key is wrapped in a KeyInfo<int> for the keyed lookup, and the result is
			// cast to User.
			return (User) this.KeyedDataListInterface[ new KeyInfo<int>( key ) ];
		}
		public User this[ int index ]
		{
			get
			{
				return (User) this.ListInterface[ index ];
			}
			set
			{
				this.ListInterface[ index ] = value;
			}
		}
		protected override EntityDLO DLO
		{
			get
			{
				return UserDLO.Instance;
			}
		}

	}
}
