using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Marks this list as bindable, with RcEntryPayLine as its element type.
	/// </summary>
	[Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList( typeof( RcEntryPayLine ) )]
	public class RcEntryPayLineList : SimplyEntityList
	{
		#region Constructors
		public RcEntryPayLineList() : 
				base( new EntityDHOList( new RcEntryPayLineDHODataSource() ) )
		{ }
				
		public RcEntryPayLineList( EntityDHOList dhos ) : base( dhos ) { }
		
		/// <summary>
		/// The async flag goes to the data source and wantsPages to the base list.
		/// </summary>
		public RcEntryPayLineList( bool wantsPages, bool async ) : this( new RcEntryPayLineDHODataSource( async ), wantsPages ) {}
		
		public RcEntryPayLineList( RcEntryPayLineDHODataSource dataSource, bool wantsPages ) : 
				base( new EntityDHOList( dataSource ), wantsPages ) { }
				
		#endregion
				
		protected override Entity TransformDHO(EntityDHO dho)
		{
			RcEntryPayLineDHO dhoItem = (RcEntryPayLineDHO) dho;
			// Each row object is wrapped in an entity whose parent is this list, under the
			// property name "Data", so edits are reported through the list.
			return new RcEntryPayLine( this, "Data", dhoItem );
		}
				
		/// <summary>
		/// Connect the children within this list to their parent.
		///  For example: a collection as a child in an OrderHeader would be connected to
		///  its parent the field ... or property within OrderHeader called OrderHeaderID
		/// </summary>
		/// <param name="parent"></param>
		protected override void ResolveMyParentRelationships( Entity parent )
		{
			// DataSource must be an EntityDHOList over a RcEntryPayLineDHODataSource, or these
			// casts throw InvalidCastException.
			EntityDHOList list = (EntityDHOList) DataSource;
			RcEntryPayLineDHODataSource dataSource = (RcEntryPayLineDHODataSource) list.DataSource;
#region Resolve if Parent RcEntryPay
			// Only a RcEntryPay parent sets the filter; any other parent leaves it unchanged.
			if( parent is Domain.Entities.RcEntryPay )
			{
				RcEntryPay parentRcEntryPay = (RcEntryPay) parent;
				// Pay lines are filtered on the parent's ID alone, so this list holds every line
				// of that payment.
				dataSource.RCPayIdRcEntryPay = parentRcEntryPay.ID;
			}
#endregion
		}

		#region AddRemove (Coll) methods
		/// <summary>
		/// Enlist an RcEntryPayLine to the end of the RcEntryPayLineList.
		/// </summary>
		/// <param name="_RcEntryPayLine"></param>
		public int Add( Domain.Entities.RcEntryPayLine  rcEntryPayLine )
		{
			return ListInterface.Add( rcEntryPayLine );
		}

		/// <summary>
		/// Remove the specified rcEntryPayLine from the RcEntryPayLineList.
		/// </summary>
		/// <param name="_RcEntryPayLine"></param>
		public void Remove( Domain.Entities.RcEntryPayLine  rcEntryPayLine )
		{
			ListInterface.Remove( rcEntryPayLine );
		}

		/// <summary>
		/// Insert the specified rcEntryPayLine into the RcEntryPayLineList at the given index.
		/// </summary>
		/// <param name="_index"></param>
		/// <param name="_RcEntryPayLine"></param>
		public void Insert( int index, Domain.Entities.RcEntryPayLine  rcEntryPayLine )
		{
			ListInterface.Insert( index, rcEntryPayLine );
		}

		/// <summary>
		/// Returns the index into the RcEntryPayLineList of the specified rcEntryPayLine.
		/// </summary>
		/// <param name="_RcEntryPayLine"></param>
		public int IndexOf( Domain.Entities.RcEntryPayLine  rcEntryPayLine )
		{
			return base.IndexOf( rcEntryPayLine );
		}

		/// <summary>
		/// Check for existence in the list.
		/// </summary>
		/// <param name="_RcEntryPayLine"></param>
		public bool Contains( Domain.Entities.RcEntryPayLine  rcEntryPayLine )
		{
			return base.Contains( rcEntryPayLine );
		}

		/// <summary>
		/// Copy the RcEntryPayLineList to the array, at the specified index.
		/// </summary>
		/// <param name="_array"></param>
		/// <param name="_startIndex"></param>
		public void CopyTo( Domain.Entities.RcEntryPayLine[] array, int startIndex )
		{
			ListInterface.CopyTo( array, startIndex );
		}
		#endregion
		
		#region Indexers

		/// <summary>
		/// Indexer property to get or set an RcEntryPayLine from the collection.
		/// Allows the RcEntryPayLineList to be created and accessed like an array.
		/// </summary>
		public RcEntryPayLine this[int index]
		{
			get {return (RcEntryPayLine) ListInterface[index]; }
			set {ListInterface[index] = value; }
		}

#region Key Indexer
/// <summary> Indexer for getting an item from the list with the supplied key</summary>
/// <param name="key">key</param>
public RcEntryPayLine GetByKey(KeyInfoWrapper.RCPayLKey key)
{
// Looks the item up by its RCPayLKey and casts the result to RcEntryPayLine.
return (RcEntryPayLine) KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.RCPayLKey>(key)];
}
#endregion
		#endregion

		/// <summary>
		/// Gets the RcEntryPayLineDLO instance responsible for database access for this type of entity.
		/// </summary>
		protected override EntityDLO DLO { get { return RcEntryPayLineDLO.Instance; } } 
	}
}
