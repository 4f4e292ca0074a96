/*
 * A typed list of RcEntryPur entities built on SimplyEntityList, whose rows come from an
 * EntityDHOList wrapping a RcEntryPurDHODataSource. The base class calls TransformDHO to turn each
 * RcEntryPurDHO row into an RcEntryPur owned by this list. The typed members forward to the base
 * ListInterface or KeyedDataListInterface and cast the results back to RcEntryPur. DLO supplies
 * RcEntryPurDLO.Instance to the base class.
 */
namespace Sage.Simply.Domain.Entities.Collections
{
	using System;

	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;
	
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;

	[BindableEntityList( typeof( RcEntryPur ) )]
	public class RcEntryPurList : SimplyEntityList
	{  
		public RcEntryPurList() :
			base( new EntityDHOList( new RcEntryPurDHODataSource() ) ) {}
		public RcEntryPurList( EntityDHOList dhos ) :
			base( dhos ) {}
		/// <summary>
		/// Chains to the data-source constructor: async goes to the new RcEntryPurDHODataSource and
		/// wantsPages to the base list.
		/// </summary>
		public RcEntryPurList( bool wantsPages, bool async ) :
			this( new RcEntryPurDHODataSource( async ), wantsPages ) {}
		public RcEntryPurList( RcEntryPurDHODataSource dataSource, bool wantsPages ) :
			base( new EntityDHOList( dataSource ), wantsPages ) {}


		/// <summary>
		/// The cast throws InvalidCastException if the row is not an RcEntryPurDHO.
		/// </summary>
		protected override Entity TransformDHO( EntityDHO dho )
		{
			RcEntryPurDHO datarow = (RcEntryPurDHO) dho;
			return new RcEntryPur( this, "Data", datarow );
		}

		public int Add( RcEntryPur rcEntryPur )
		{
			return ListInterface.Add( rcEntryPur );
		}

		public void Remove( RcEntryPur rcEntryPur )
		{
			this.ListInterface.Remove( rcEntryPur );
		}

		public void Insert( int index, RcEntryPur rcEntryPur )
		{
			this.ListInterface.Insert( index, rcEntryPur );
		}

		public int IndexOf( RcEntryPur rcEntryPur )
		{
			return base.IndexOf( rcEntryPur );
		}

		public bool Contains( RcEntryPur rcEntryPur )
		{
			return base.Contains( rcEntryPur );
		}

		public void CopyTo( RcEntryPur[] array, int startIndex )
		{
			this.ListInterface.CopyTo( array, startIndex );
		}

		/// <summary>
		/// The int key is wrapped in KeyInfo&lt;int&gt; to match the keyed lookup, and the result
		/// is cast to RcEntryPur.
		/// </summary>
		public RcEntryPur GetByKey( int key )
		{
			return (RcEntryPur) this.KeyedDataListInterface[ new KeyInfo<System.Int32>( key ) ];
		}

		public RcEntryPur this[int index]
		{
			get { return (RcEntryPur) this.ListInterface[index]; }
			set { this.ListInterface[index] = value; }
		}

		protected override EntityDLO DLO
		{
			get { return RcEntryPurDLO.Instance; }
		}

	}
}
