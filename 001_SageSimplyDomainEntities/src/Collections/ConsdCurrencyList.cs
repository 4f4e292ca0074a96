using System;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;


namespace Sage.Simply.Domain.Entities.Collections
{
  /// <summary>
  /// A collection of ConsdCurrency entities.
  /// </summary>
  [BindableEntityListAttribute( typeof( ConsdCurrency ) )]
  public class ConsdCurrencyList : SimplyEntityList
  {

    #region constructors

    /// <summary>
    /// The default constructor for this class
    /// </summary>
    public ConsdCurrencyList()
      : base( new EntityDHOList( new ConsdCurrencyDHODataSource() ) )
    {
    }

    /// <summary>
    /// A constructor that passes along a ConsdCurrencyList for the base to use.
    /// </summary>
    /// <param name="dhos">A ConsdCurrencyList</param>
    public ConsdCurrencyList( EntityDHOList dhos )
      : base( dhos )
    {
    }

    /// <summary>
    /// This constructor is called from the Request class as part of the pagination mechanism
    /// </summary>
    /// <param name="wantsPages">A flag to decide if pages will need to be created</param>
    /// <param name="async">True if the list must be loaded asynchronously</param>
    public ConsdCurrencyList( bool wantsPages, bool async )
      : this( new ConsdCurrencyDHODataSource( async ), wantsPages )
    {
    }

    /// <summary>
    /// This constructor is called whenever a ActEntityList is initialised with pagination wanted.  The dataSource serves as the 
    /// CollectionDataSource for the EntityDHOList it creates.  
    /// </summary>
    /// <param name="dataSource">the CollectionDataSource</param>
    /// <param name="wantsPages">A flag to tell whether to get pages or not</param>
    public ConsdCurrencyList( ConsdCurrencyDHODataSource dataSource, bool wantsPages )
      : base(new EntityDHOList(dataSource), wantsPages)
    {      
    }
    #endregion constructors

    #region transformation method

    /// <summary>
    /// Transforms the ConsdCurrencyDHO into a ConsdCurr
    /// </summary>
    /// <param name="dho">A ConsdCurrencyDHO</param>
    /// <returns>A Entity created from a ConsdCurrencyDHO</returns>
    protected override DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO( DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho )
    {
      // The data source is a ConsdCurrencyDHODataSource, so every DHO passed here is expected to
      // be a ConsdCurrencyDHO.
      ConsdCurrencyDHO    currDHO = ( ConsdCurrencyDHO )dho;

      // Each entity keeps a reference to this list as its owner, under the name "Data".
      return new ConsdCurrency( this, "Data", currDHO );
    }

    #endregion transformation method

    #region list maintenance methods

    /// <summary>
    /// Adds an object to the end of the ConsdCurrencyList
    /// </summary>
    /// <param name="consdCurrency">The ConsdCurrency to be added to the end of the ConsdCurrencyList</param>
    /// <returns>The ConsdCurrencyList index at which the Value has been added.</returns>
    public int Add( ConsdCurrency consdCurrency )
    {
      // The item is appended with no duplicate check. Callers such as GetConsdCurrency search by
      // key first.
      return ListInterface.Add( consdCurrency );
    }

    /// <summary>
    /// Removes the first occurrence of a specific ConsdCurrency
    /// </summary>
    /// <param name="consdCurrency">The ConsdCurrency to remove from the ConsdCurrencyList</param>
    public void Remove( ConsdCurrency consdCurrency )
    {
      // Only the first matching occurrence is removed. Nothing happens if the item is not in the
      // list.
      ListInterface.Remove( consdCurrency );
    }

    /// <summary>
    /// Inserts an element into the ConsdCurrencyList at the specified index
    /// </summary>
    /// <param name="index">The index at which the ConsdCurrency should be inserted.</param>
    /// <param name="consdCurrency">The ConsdCurrency to insert.</param>
    public void Insert( int index, ConsdCurrency consdCurrency )
    {
      // Any index outside the range 0 through Count is rejected by the underlying list.
      ListInterface.Insert( index, consdCurrency );
    }

    /// <summary>
    /// Returns the index of the specified ConsdCurrency
    /// </summary>
    /// <param name="consdCurrency">An ConsdCurrency</param>
    /// <returns>The ConsdCurrencyList index of the first occurrence of an ConsdCurrency</returns>
    public int IndexOf( ConsdCurrency consdCurrency )
    {
      return base.IndexOf( consdCurrency );
    }

    /// <summary>
    /// Returns whether an ConsdCurrency is in the list
    /// </summary>
    /// <param name="consdCurrency">An ConsdCurrency</param>
    /// <returns>True if the ConsdCurrency is in the list.</returns>
    public bool Contains( ConsdCurrency consdCurrency )
    {
      return base.Contains( consdCurrency );
    }

    /// <summary>
    /// Copies the entire ConsdCurrencyList to a ConsdCurrency array, starting at the specified index of the 
    /// target array.
    /// </summary>
    /// <param name="array">A compatible one-dimensional Array that is the destination of the ConsdCurrency.</param>
    /// <param name="startIndex">The ConsdCurrencyList to start copying from.</param>
    public void CopyTo( ConsdCurrency[] array, int startIndex )
    {
      // The array must have room for every element from startIndex onward.
      ListInterface.CopyTo( array, startIndex );
    }

    /// <summary>
    /// Gets an ConsdCurrency with the specified key.
    /// </summary>
    /// <param name="key">The CnCurrKey to look for</param>
    public ConsdCurrency GetByKey( CnCurrKey key )
    {
      // The lookup uses the keyed view of the list, wrapping the key in KeyInfo so it matches that
      // view's key type.
      return ( ConsdCurrency ) KeyedDataListInterface[ new KeyInfo<CnCurrKey>( key ) ];
    }

    /// <summary>
    /// Gets/sets an ConsdCurrency at a given index in the ConsdCurrencyList.
    /// </summary>
    /// <param name="index">The zero-based index of the element to get or set.</param>
    /// <returns>An ConsdCurrency at a given index </returns>
    public ConsdCurrency this[ int index ]
    {
      get
      {
        // The cast assumes every stored item is a ConsdCurrency. Only the typed Add, Insert and
        // setter put items in through this class.
        return ( ConsdCurrency ) ListInterface[ index ];
      }
      set
      {
        ListInterface[ index ] = value;
      }
    }
    #endregion list maintenance methods

    /// <summary>
    /// Get the DLO associated with this collection.
    /// </summary>
    protected override EntityDLO DLO
    {
      // All instances of the list share the one ConsdCurrencyDLO.
      get { return ConsdCurrencyDLO.Instance; }
    }

  }
}
