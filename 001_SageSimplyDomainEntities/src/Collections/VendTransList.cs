using System;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.Domain.Entities.Collections
{
  /// <summary>
  /// A VendTransList is a strongly-typed collection that operates like a
  /// List&lt;VendTrans&gt;. It also inherits up to the ISortedClientDataIterator
  /// interface.
  /// </summary>
  [Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(VendTrans))]
  public class VendTransList : SimplyEntityList
  {
// ====Start of General Collections Methods and Properties====

      /// <summary>
      /// Constructs a standard, non-paged list of type VendTrans.
      /// </summary>
      public VendTransList() : base(new EntityDHOList(new VendTransDHODataSource())) {}

        /// <summary>
        /// Constructs a VendTransList around a pregenerated DHO list (Internal use only)
        /// </summary>
        /// <param name="dhos"></param>
        public VendTransList( EntityDHOList dhos ) : base ( dhos ) { }

      /// <summary>
      /// This constructor should be the only one used except internally.
      /// </summary>
      /// <param name="wantsPages">Determines whether the entity list should be paged - See the EntityList Class for a better explanation</param>
      /// <param name="async">True if the enumerator should not block - this is done at a query-based level so is only appropriate
      /// with wantsPages = false.</param>
      public VendTransList( bool wantsPages, bool async ) : this ( new VendTransDHODataSource(async), wantsPages ) {}

      /// <summary>
      /// Constructs a VendTransList with a custom datasource.
      /// </summary>
      public VendTransList(VendTransDHODataSource dataSource, bool wantsPages) 
          : base(new EntityDHOList(dataSource), wantsPages) { }

      // ---------------------------------------------------------------------
      // Methods
      // ---------------------------------------------------------------------

      #region Iterator and Build operations based on the concrete element types

      /// <summary>
      /// Used in all "PreFetching" operations. Creates the actual business objects of 
      /// the list element types.
      /// </summary>
	protected override Entity TransformDHO(EntityDHO dho)
	{
		 // The cast throws if the data source yields any other DHO type; the list only holds
		 // VendTrans.
		 VendTransDHO vendTransDHO = (VendTransDHO) dho;
	     // Each element is created with this list as parent under "Data", so its changes are
	     // reported to the list.
	     return new VendTrans(this,"Data", vendTransDHO);
	}

      #endregion
 
      #region Adding / Accessing / Removing / Find

      /// <summary>
      /// Adds a VendTrans to the end of the list.
      /// </summary>
      public Int32 Add( VendTrans vendTrans )
      {
        return ListInterface.Add( vendTrans );
      }

      /// <summary>
      /// Removes a VendTrans from the list.
      /// </summary>
      public void Remove( VendTrans vendTrans )
      {
        ListInterface.Remove( vendTrans );
      }      

      /// <summary>
      /// Inserts a VendTrans into the list at the given index.
      /// </summary>
      public void Insert( Int32 index, VendTrans vendTrans )
      {
        ListInterface.Insert( index,vendTrans );
      }

      /// <summary>
      /// Gets the index of the item in the list. Returns -1 if the item is not
      /// in the list.
      /// </summary>
      public Int32 IndexOf( VendTrans vendTrans )
      {
        // Cast to Entity so the base lookup is used; a null argument gives the base behaviour for
        // null.
        return base.IndexOf( vendTrans );
      }

      /// <summary>
      /// Returns true if the item is in the list, false if it is not.
      /// </summary>
      public bool Contains( VendTrans vendTrans )
      {
        return base.Contains( vendTrans );
      }

      /// <summary>
      /// Copies the list of items from the specified index.
      /// </summary>
      public void CopyTo(VendTrans[] array, Int32 startIndex)
      {
        ListInterface.CopyTo(array, startIndex);
      }

      /// <summary>
      /// Retrieves a VendTrans by its primary key values.
      /// </summary>
      public  VendTrans GetByKey( Int32 key )
      {
          // The lookup goes by primary key through the keyed interface, not by position; the cast
          // returns null if the keyed interface yields null.
          return  (VendTrans) KeyedDataListInterface[new KeyInfo<Int32>(key)];
      
      }

      /// <summary>
      /// Gets the VendTrans at the given index.
      /// 
      /// (Note: This is done through a typed property called 
      ///  [] rather than the traditional typed Item property 
      ///  to avoid a problem with VB.NET, where the Item index
      ///  property cannot be changed to an Int64 type.)
      /// </summary>
      public  VendTrans this[ Int32 index ]
      {
        get { return (VendTrans) ListInterface[ index ]; }
        // Setting goes through ListInterface so the list's own change tracking applies to replaced
        // items.
        set { ListInterface[ index ] = value; } 
      }
      
      #endregion
	#region Properties used for general collection behaviour
    protected override EntityDLO DLO
    {
        // The list reads through the VendTrans DLO, matching the element type built in
        // TransformDHO.
        get { return VendTransDLO.Instance; }
    }
	#endregion
// ====End of General Collections Methods and Properties====		
  }
}
