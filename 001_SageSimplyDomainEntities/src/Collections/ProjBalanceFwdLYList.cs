using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Collections.Generic;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// EntityCollection of type ProjBalanceFwdLY.
	/// </summary>
	[BindableEntityList( typeof( ProjBalanceFwdLY ) )]
	public class ProjBalanceFwdLYList : SimplyEntityList
	{
		#region Construction

		/// <summary>
		/// Initializes the ProjBalanceFwdLYList object.
		/// </summary>
		public ProjBalanceFwdLYList() : base( new EntityDHOList( new ProjBalanceFwdLYDHODataSource() ) )
		{
		}
		/// <summary>
		/// Initializes the ProjBalanceFwdLYList object.
		/// </summary>
		/// <param name="dhos">ProjBalanceFwdLYDHOList object. Not a Domain List.</param>
		public ProjBalanceFwdLYList( EntityDHOList dhos ) : base( dhos )
		{
		}

		/// <summary>
		/// Initializes a ProjBalanceFwdLYList object.
		/// </summary>
		/// <param name="wantsPages">Should pages be loaded.</param>
		/// <param name="async">Should the retrieval of the list be asynchronous.</param>
		/// <remarks>
		/// Full usage details can be found in the SimplyFramework help file.
		/// </remarks>
		public ProjBalanceFwdLYList( bool wantsPages, bool async ) : this( new ProjBalanceFwdLYDHODataSource( async ), wantsPages )
		{
		}

		/// <summary>
		/// Initializes a ProjBalanceFwdLYList object.
		/// </summary>
		/// <param name="dataSource">ProjBalanceFwdLYDHODataSource object.</param>
		/// <param name="wantsPages">Should pages be loaded.</param>
		/// <remarks>
		/// Full usage details can be found in the SimplyFramework help file.
		/// </remarks>
		public ProjBalanceFwdLYList( ProjBalanceFwdLYDHODataSource dataSource, bool wantsPages ) : base( new EntityDHOList( dataSource ), wantsPages )
		{
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Transforms the EntityDHO into an Entity.
		/// </summary>
		/// <param name="dho">EntityDHO to be transformed.</param>
		/// <returns>Entity created from the dho parameter.</returns>
		protected override Entity TransformDHO( EntityDHO dho )
		{
			// The cast requires the list's data source to yield only ProjBalanceFwdLYDHO items;
			// any other DHO type throws InvalidCastException.
			ProjBalanceFwdLYDHO localDHO = (ProjBalanceFwdLYDHO)dho;
			// Each entity is created with this list as parent under the property name "Data", so
			// changes are tracked through the list.
			return( new ProjBalanceFwdLY( this, "Data", localDHO ) );
		}
		#endregion

		#region Methods

		/// <summary>
		/// Adds a ProjBalanceFwdLY object to a ProjBalanceFwdLYList.
		/// </summary>
		/// <param name="projBalanceFwdLY">Object to be added to the list.</param>
		/// <returns>Integer index of the element added to the collection.</returns>
		public int Add( ProjBalanceFwdLY projBalanceFwdLY )
		{
			// Goes through the untyped list interface, so the returned index is the position
			// reported by the base list.
			return base.ListInterface.Add( projBalanceFwdLY );
		}

		/// <summary>
		/// Removes a ProjBalanceFwdLY object from a ProjBalanceFwdLYList.
		/// </summary>
		/// <param name="projBalanceFwdLY">Object to be removed.</param>
		public void Remove( ProjBalanceFwdLY projBalanceFwdLY )
		{
			base.ListInterface.Remove( projBalanceFwdLY );
		}

		/// <summary>
		/// Inserts a ProjBalanceFwdLY object into a ProjBalanceFwdLYList.
		/// </summary>
		/// <param name="index">Location index where the object is to be inserted.</param>
		/// <param name="projBalanceFwdLY">Object to be inserted.</param>
		public void Insert( int index, ProjBalanceFwdLY projBalanceFwdLY )
		{
			base.ListInterface.Insert( index, projBalanceFwdLY );
		}

		/// <summary>
		/// Determines if a ProjBalanceFwdLY object exists in a ProjBalanceFwdLYList.
		/// </summary>
		/// <param name="projBalanceFwdLY">Object to be searched for.</param>
		/// <returns>Index of object if found else will return a -1 value.</returns>
		public int IndexOf( ProjBalanceFwdLY projBalanceFwdLY )
		{
			return base.IndexOf( projBalanceFwdLY );
		}

		/// <summary>
		/// Determines if a ProjBalanceFwdLY object exists in a ProjBalanceFwdLYList.
		/// </summary>
		/// <param name="projBalanceFwdLY">Object to be searched for.</param>
		/// <returns>True of the object is found else will return False value.</returns>
		public bool Contains( ProjBalanceFwdLY projBalanceFwdLY )
		{
			return base.Contains( projBalanceFwdLY );
		}

		/// <summary>
		/// Copies a range of ProjBalanceFwdLY(s) from an ProjBalanceFwdLYList to an array.
		/// </summary>
		/// <param name="array">Array to copy into.</param>
		/// <param name="startIndex">Index of the start of the range to copy.</param>
		public void CopyTo( ProjBalanceFwdLY[] array, int startIndex )
		{
			base.ListInterface.CopyTo( array, startIndex );
		}

		/// <summary>
		/// Locates a ProjBalanceFwdLY within in ProjBalanceFwdLYList.
		/// </summary>
		/// <param name="key">ProjBalanceFwdLYKey object for a ProjBalanceFwdLY.</param>
		/// <returns>Found object of the key parameter or will return a null value.</returns>
		public ProjBalanceFwdLY GetByKey( KeyInfoWrapper.PjBFwdLKey key )
		{
			// Looks up by key through the keyed data list; the documented result for a missing key
			// is null.
			return (ProjBalanceFwdLY)base.KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.PjBFwdLKey>( key )];
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets and sets items in the ProjBalanceFwdLYList indexed by a number.
		/// </summary>
		public ProjBalanceFwdLY this[int index]
		{
			get
			{
				// The cast assumes every stored item is a ProjBalanceFwdLY, which holds while
				// items arrive through TransformDHO and the typed methods.
				return (ProjBalanceFwdLY)base.ListInterface[index];
			}
			set
			{
				// The setter is typed, but the item is stored through the untyped list interface
				// without further checks here.
				base.ListInterface[index] = value;
			}
		}
		#endregion

		#region DLO

		/// <summary>
		/// Returns the DLO for the ProjBalanceFwdLYList.
		/// </summary>
		/// <value>The EntityDLO associated with the EntityCollection.</value>
		protected override EntityDLO DLO
		{
			get
			{
				return ProjBalanceFwdLYDLO.Instance;
			}
		}
		#endregion
	}
}
