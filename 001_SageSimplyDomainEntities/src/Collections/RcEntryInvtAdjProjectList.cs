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
	/// Marks this list as bindable, with RcEntryInvtAdjProject as its element type.
	/// </summary>
	[Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList( typeof( RcEntryInvtAdjProject ) )]
	public class RcEntryInvtAdjProjectList : SimplyEntityList
	{
		#region Constructors
		public RcEntryInvtAdjProjectList() : 
				base( new EntityDHOList( new RcEntryInvtAdjProjectDHODataSource() ) )
		{ }
				
		public RcEntryInvtAdjProjectList( EntityDHOList dhos ) : base( dhos ) { }
		
		/// <summary>
		/// The async flag goes to the data source and wantsPages to the base list, so one
		/// constructor sets both loading and paging.
		/// </summary>
		public RcEntryInvtAdjProjectList( bool wantsPages, bool async ) : this( new RcEntryInvtAdjProjectDHODataSource( async ), wantsPages ) {}
		
		public RcEntryInvtAdjProjectList( RcEntryInvtAdjProjectDHODataSource dataSource, bool wantsPages ) : 
				base( new EntityDHOList( dataSource ), wantsPages ) { }
				
		#endregion
				
		protected override Entity TransformDHO(EntityDHO dho)
		{
			RcEntryInvtAdjProjectDHO dhoItem = (RcEntryInvtAdjProjectDHO) dho;
			// Each row object is wrapped in an entity whose parent is this list, under the
			// property name "Data", so changes on the entity are reported through the list.
			return new RcEntryInvtAdjProject( this, "Data", dhoItem );
		}
				
		/// <summary>
		/// Connect the children within this list to their parent.
		///  For example: a collection as a child in an OrderHeader would be connected to
		///  its parent the field ... or property within OrderHeader called OrderHeaderID
		/// </summary>
		/// <param name="parent"></param>
		protected override void ResolveMyParentRelationships( Entity parent )
		{
			// DataSource must be an EntityDHOList over a RcEntryInvtAdjProjectDHODataSource; any
			// other source makes these casts throw InvalidCastException.
			EntityDHOList list = (EntityDHOList) DataSource;
			RcEntryInvtAdjProjectDHODataSource dataSource = (RcEntryInvtAdjProjectDHODataSource) list.DataSource;
#region Resolve if Parent RcEntryInvtAdjLine
			// Only a RcEntryInvtAdjLine parent sets the filter; any other parent leaves the data
			// source unchanged.
			if( parent is Domain.Entities.RcEntryInvtAdjLine )
			{
				RcEntryInvtAdjLine parentRcEntryInvtAdjLine = (RcEntryInvtAdjLine) parent;
				// The filter takes both the adjustment id and the line number, because an
				// allocation belongs to one line of one adjustment, not to the whole adjustment.
				dataSource.RCAdjIdRcEntryInvtAdjLine = parentRcEntryInvtAdjLine.RCAdjId;
				dataSource.LineNumAcRcEntryInvtAdjLine = parentRcEntryInvtAdjLine.LineNum;
			}
#endregion
		}

		#region AddRemove (Coll) methods
		/// <summary>
		/// Enlist an RcEntryInvtAdjProject to the end of the RcEntryInvtAdjProjectList.
		/// </summary>
		/// <param name="_RcEntryInvtAdjProject"></param>
		public int Add( Domain.Entities.RcEntryInvtAdjProject  rcEntryInvtAdjProject )
		{
			return ListInterface.Add( rcEntryInvtAdjProject );
		}

		/// <summary>
		/// Remove the specified rcEntryInvtAdjProject from the RcEntryInvtAdjProjectList.
		/// </summary>
		/// <param name="_RcEntryInvtAdjProject"></param>
		public void Remove( Domain.Entities.RcEntryInvtAdjProject  rcEntryInvtAdjProject )
		{
			ListInterface.Remove( rcEntryInvtAdjProject );
		}

		/// <summary>
		/// Insert the specified rcEntryInvtAdjProject into the RcEntryInvtAdjProjectList at the given index.
		/// </summary>
		/// <param name="_index"></param>
		/// <param name="_RcEntryInvtAdjProject"></param>
		public void Insert( int index, Domain.Entities.RcEntryInvtAdjProject  rcEntryInvtAdjProject )
		{
			ListInterface.Insert( index, rcEntryInvtAdjProject );
		}

		/// <summary>
		/// Returns the index into the RcEntryInvtAdjProjectList of the specified rcEntryInvtAdjProject.
		/// </summary>
		/// <param name="_RcEntryInvtAdjProject"></param>
		public int IndexOf( Domain.Entities.RcEntryInvtAdjProject  rcEntryInvtAdjProject )
		{
			return base.IndexOf( rcEntryInvtAdjProject );
		}

		/// <summary>
		/// Check for existence in the list.
		/// </summary>
		/// <param name="_RcEntryInvtAdjProject"></param>
		public bool Contains( Domain.Entities.RcEntryInvtAdjProject  rcEntryInvtAdjProject )
		{
			return base.Contains( rcEntryInvtAdjProject );
		}

		/// <summary>
		/// Copy the RcEntryInvtAdjProjectList to the array, at the specified index.
		/// </summary>
		/// <param name="_array"></param>
		/// <param name="_startIndex"></param>
		public void CopyTo( Domain.Entities.RcEntryInvtAdjProject[] array, int startIndex )
		{
			ListInterface.CopyTo( array, startIndex );
		}
		#endregion
		
		#region Indexers

		/// <summary>
		/// Indexer property to get or set an RcEntryInvtAdjProject from the collection.
		/// Allows the RcEntryInvtAdjProjectList to be created and accessed like an array.
		/// </summary>
		public RcEntryInvtAdjProject this[int index]
		{
			get {return (RcEntryInvtAdjProject) ListInterface[index]; }
			set {ListInterface[index] = value; }
		}

#region Key Indexer
/// <summary> Indexer for getting an item from the list with the supplied key</summary>
/// <param name="key">key</param>
public RcEntryInvtAdjProject GetByKey(KeyInfoWrapper.RCAdjLPKey key)
{
// The lookup is by the full three-part key (adjustment id, line number, project line number); a
// partial key cannot find an item.
return (RcEntryInvtAdjProject) KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.RCAdjLPKey>(key)];
}
#endregion
		#endregion

		/// <summary>
		/// Gets the RcEntryInvtAdjProjectDLO instance responsible for database access for this type of entity.
		/// </summary>
		protected override EntityDLO DLO { get { return RcEntryInvtAdjProjectDLO.Instance; } } 
	}
}
