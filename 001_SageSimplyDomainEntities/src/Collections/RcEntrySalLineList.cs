/*
 * A typed list of RcEntrySalLine entities that follows the same pattern as the purchase list: an
 * EntityDHOList over a RcEntrySalLineDHODataSource, TransformDHO turning rows into entities, and
 * typed members that forward to the base list interfaces. It adds ResolveMyParentRelationships,
 * which copies an RcEntrySal parent's ID onto the data source's RCSalIdRcEntrySal. Keyed lookup
 * uses the RCSalLKey type reached through the KeyInfoWrapper alias rather than a plain int.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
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

	[BindableEntityList( typeof( RcEntrySalLine ) )]
	public class RcEntrySalLineList : SimplyEntityList
	{  
		public RcEntrySalLineList() :
			base( new EntityDHOList( new RcEntrySalLineDHODataSource() ) ) {}
		public RcEntrySalLineList( EntityDHOList dhos ) :
			base( dhos ) {}
		public RcEntrySalLineList( bool wantsPages, bool async ) :
			this( new RcEntrySalLineDHODataSource( async ), wantsPages ) {}
		public RcEntrySalLineList( RcEntrySalLineDHODataSource dataSource, bool wantsPages ) :
			base( new EntityDHOList( dataSource ), wantsPages ) {}


		/// <summary>
		/// The cast throws InvalidCastException if the row is not an RcEntrySalLineDHO.
		/// </summary>
		protected override Entity TransformDHO( EntityDHO dho )
		{
			RcEntrySalLineDHO datarow = (RcEntrySalLineDHO) dho;
			return new RcEntrySalLine( this, "Data", datarow );
		}

		/// <summary>
		/// Reaches the data source through two casts, from this.DataSource to EntityDHOList and
		/// then from its DataSource to RcEntrySalLineDHODataSource; either cast throws if the list
		/// was built over another source. If the parent is not an RcEntrySal, the data source is
		/// left unchanged.
		/// </summary>
		protected override void ResolveMyParentRelationships( Entity parent )
		{
			EntityDHOList dhoList = (EntityDHOList)this.DataSource;
			RcEntrySalLineDHODataSource myDataSource =
				(RcEntrySalLineDHODataSource) dhoList.DataSource;

			if (parent is RcEntrySal)
			{
				RcEntrySal entry = (RcEntrySal) parent;
				myDataSource.RCSalIdRcEntrySal = entry.ID;
			}
		}

		public int Add( RcEntrySalLine rcEntrySalLine )
		{
			return ListInterface.Add( rcEntrySalLine );
		}

		public void Remove( RcEntrySalLine rcEntrySalLine )
		{
			this.ListInterface.Remove( rcEntrySalLine );
		}

		public void Insert( int index, RcEntrySalLine rcEntrySalLine )
		{
			this.ListInterface.Insert( index, rcEntrySalLine );
		}

		public int IndexOf( RcEntrySalLine rcEntrySalLine )
		{
			return base.IndexOf( rcEntrySalLine );
		}

		public bool Contains( RcEntrySalLine rcEntrySalLine )
		{
			return base.Contains( rcEntrySalLine );
		}

		public void CopyTo( RcEntrySalLine[] array, int startIndex )
		{
			this.ListInterface.CopyTo( array, startIndex );
		}

		/// <summary>
		/// The RCSalLKey value is wrapped in KeyInfo&lt;RCSalLKey&gt; to match the keyed lookup,
		/// and the result is cast to RcEntrySalLine.
		/// </summary>
		public RcEntrySalLine GetByKey( KeyInfoWrapper.RCSalLKey key )
		{
			return (RcEntrySalLine) this.KeyedDataListInterface[ new KeyInfo<KeyInfoWrapper.RCSalLKey>( key ) ];
		}

		public RcEntrySalLine this[int index]
		{
			get { return (RcEntrySalLine) this.ListInterface[index]; }
			set { this.ListInterface[index] = value; }
		}

		protected override EntityDLO DLO
		{
			get { return RcEntrySalLineDLO.Instance; }
		}

	}
}
