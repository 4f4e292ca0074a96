using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Collections;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections {
	/// <summary>
	/// A strongly-typed collection (List) to hold zero or more UserPanes
	/// </summary>
	[BindableEntityList(typeof(UserPane))]
	public class UserPaneList : SimplyEntityList {
		#region Constructors

		/// <summary>
		/// Creates an empty UserPaneList
		/// </summary>
		public UserPaneList() : base(new EntityDHOList(new UserPaneDHODataSource())) {}

		/// <summary>
		/// Create a new UserPaneList based on the already loaded EntityDHOList passed in
		/// </summary>
		/// <param name="dhos">An already created collection</param>
		public UserPaneList(EntityDHOList dhos) : base(dhos) {}

		/// <summary>
		/// Use this constructor for lists that will request data pages
		/// </summary>
		/// <param name="wantsPages">True if this list will page its data on demand</param>
		/// <param name="async">True if this list will use asynchronous data access when paging</param>
		public UserPaneList(bool wantsPages, bool async) : this (new UserPaneDHODataSource(async), wantsPages) {}

		/// <summary>
		/// Constructor to be called by sub-classes
		/// </summary>
		/// <param name="dataSource">
		/// The <see cref="CollectionDataSource"/> object that this list will use to get the data it will represent</param>
		/// <param name="wantsPages">True if this entity list will page its data on demand</param>
		public UserPaneList(UserPaneDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages) {}

		#endregion

		#region Create Objects
		/// <summary>
		/// Creates a new concrete UserPane for the given DHO
		/// </summary>
		protected override Entity TransformDHO(EntityDHO dho) {
			// A DHO of any other type throws InvalidCastException, so the data source must produce
			// only UserPaneDHO objects.
			UserPaneDHO userPaneDHO = (UserPaneDHO)dho;
			// The list passes itself as the parent with the property name "Data", so change
			// tracking on each pane reports up to this list.
			return new UserPane(this, "Data", userPaneDHO);
		}
		#endregion

		#region Add, Remove, Insert, IndexOf, Contains, and CopyTo
		/// <summary>
		/// Adds the specified UserPane to the list
		/// </summary>
		/// <returns>The index where the item is being inserted</returns>
		public int Add(UserPane userPane) {
			return ListInterface.Add( userPane );
		}
		/// <summary>
		/// Removes the given UserPane from the list
		/// </summary>
		public void Remove(UserPane userPane) {
			ListInterface.Remove( userPane );
		}
		/// <summary>
		/// Insert the given UserPane at the specified index in the list
		/// </summary>
		public void Insert(int index, UserPane userPane) {
			ListInterface.Insert( index, userPane );
		}

		/// <summary>
		/// Gets the index of the given UserPane
		/// </summary>
		public int IndexOf(UserPane userPane) {
			return base.IndexOf( userPane );
		}

		/// <summary>
		/// Determines if the given UserPane is in this list
		/// </summary>
		public bool Contains(UserPane userPane) {
			return base.Contains( userPane );
		}
		/// <summary>
		/// Copies the entities in this collection to the array starting at the specified index
		/// </summary>
		public void CopyTo(UserPane[] array, int startIndex) {
			ListInterface.CopyTo( array, startIndex );
		}
		#endregion

		#region GetByPrimaryKeys 
		/// <summary>
		///  Gets the UserPane with the given primary key.
		/// </summary>
		public UserPane GetByKey(KeyInfoWrapper.UserPaneKey key) {
			// The key is wrapped in KeyInfo to match how the keyed lookup stores its entries; the
			// cast returns null when no entity matches.
			return (UserPane)KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.UserPaneKey>(key)];
		}
		#endregion
		
		#region DataAccess.Collections.IList Member indexer
		/// <summary>
		/// Gets or sets the UserPane at the given index
		/// </summary>
		public UserPane this[int index]  {
			get {
				// The cast fails if an item of another entity type was placed in the list through
				// the untyped interface.
				return (UserPane)ListInterface[index];
			}
			set {
				ListInterface[index] = value;
			}
		}


		/// <summary>
		/// Ties list persistence to the UserPane data layer.
		/// </summary>
		protected override EntityDLO DLO {
			get { return UserPaneDLO.Instance; }
		}
		#endregion
	}
}
