namespace Sage.Simply.DataAccess.Collections
{
   // NOTE: Typically, this class is never used directly. The client instead uses the EntityDHOCollection (accessed through the UserFormDHOCollection).
   //   This collection derives from Collection which provides the get/set/add methods that access the underlying list. NO OTHER CLIENT CODE SHOULD
   //   USE THIS CLASS OR ACCESS THE LIST DIRECTLY.

   using System;

   using Sage.DALRONO.RALNONO.Framework.DataAccess;
   
   /// <summary>
   /// Contains the collection of user form DHOs.
   /// </summary>
   public class UserFormDHODataSource : SimplyDHODataSource
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="UserFormDHODataSource"/> class.
      /// </summary>
      public UserFormDHODataSource()
         : this(false)
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="UserFormDHODataSource"/> class specifying whether it uses asynchronous 
      /// network calls.
      /// </summary>
      public UserFormDHODataSource(bool async)
         : base(async)
      {
      }

      /// <summary>
      /// When overridden in a derived class, returns the type of DHO that is held in this Collection.
      /// </summary>
      protected override Type ItemType
      {
         get
         {
            // The collection creates and casts its items as this type, so it must match the DHO
            // that UserFormDLO.CreateDHO returns.
            return typeof(UserFormDHO);
         }
      }

      /// <summary>
      /// Gets the data access object for this Collection.
      /// </summary>
      protected override EntityDLO DLO
      {
         get
         {
            // All data sources of this type share the one DLO instance, so the DLO must hold no
            // per-collection state.
            return UserFormDLO.Instance;
         }
      }
   }
}
