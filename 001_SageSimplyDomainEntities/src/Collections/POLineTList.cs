using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
   /// <summary>
   /// This class represents a collection of POLineT entities.
   /// </summary>
   [BindableEntityList(typeof(POLineT))]
   public class POLineTList : SimplyEntityList
   {
      //--------------------------------------------------------------------------------
      /// <summary>
      /// First constructor for this type.
      /// </summary>
      public POLineTList() : base(new EntityDHOList(new POLineTDHODataSource()))
      {
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// This constructor is used by the DLO to create a list that populates from the database.
      /// </summary>
      public POLineTList(EntityDHOList dhos) : base(dhos)
      {
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// This constructor is used by the DLO to create a list that populates from the database.
      /// </summary>
      public POLineTList(bool wantsPages, bool async) : this(new POLineTDHODataSource(async), wantsPages)
      {
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// This constructor is used by the DLO to create a list that populates from the database.
      /// </summary>
      public POLineTList(POLineTDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
      {
      }

      #region AccessorMethods
      //--------------------------------------------------------------------------------
      /// <summary>
      /// Transforms the DHO into an object of the appropriate type
      /// </summary>
      protected override Entity TransformDHO(EntityDHO dho)
      {
         // The list holds only tax-line DHOs; any other DHO type throws here.
         POLineTDHO dhoDowncasted = (POLineTDHO)dho;

         // Each wrapped entity gets this list as its parent under the property name "Data", so its
         // changes are tracked through the list.
         return new POLineT(this, "Data", dhoDowncasted);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Delegate method that add an entity of type POLineT to the list.
      /// </summary>
      public Int32 Add(POLineT pOLineT)
      {
         return base.ListInterface.Add(pOLineT);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Delegate method that remove an entity of type POLineT from the list.
      /// </summary>
      public void Remove(POLineT pOLineT)
      {
         base.ListInterface.Remove(pOLineT);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Delegate method that inserts an entity of type POLineT to the list.
      /// </summary>
      public void Insert(Int32 index, POLineT pOLineT)
      {
         base.ListInterface.Insert(index, pOLineT);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Delegate method that returns the index of an entity of type POLineT in the list.
      /// </summary>
      public Int32 IndexOf(POLineT pOLineT)
      {
         return base.IndexOf(pOLineT);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Delegate method that returns if an entity of type POLineT is in the list.
      /// </summary>
      public bool Contains(POLineT pOLineT)
      {
         return base.Contains(pOLineT);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Delegate method that copts the list to an array.
      /// </summary>
      public void CopyTo(POLineT[] array, Int32 startIndex)
      {
         base.ListInterface.CopyTo(array, startIndex);
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Returns the entity with the specific key.
      /// </summary>
      public POLineT GetByKey(POLineTKey key)
      {
         // The cast throws if the entry under this key is not a POLineT.
         return (POLineT)this.KeyedDataListInterface[new KeyInfo<POLineTKey>(key)];
      }

      //--------------------------------------------------------------------------------
      /// <summary>
      /// Indexer specifically pulling out POLineT objects.
      /// </summary>
      public POLineT this[Int32 index]
      {
         // The setter accepts only a POLineT, but the getter still casts whatever the underlying
         // list holds.
         get { return (POLineT)base.ListInterface[index]; }
         set { base.ListInterface[index] = value; }
      }
      #endregion

      #region ProtectedMethods
      //--------------------------------------------------------------------------------
      /// <summary>
      /// Used internally by the machinery to access related DLO.
      /// </summary>
      protected override EntityDLO DLO
      {
         get { return POLineTDLO.Instance; }
      }
      #endregion
   }
}
