/*
 * Supplies vendor user-defined-field items by naming VendorUDFDHO as the item type and the shared
 * VendorUDFDLO instance as the data-layer object for the SimplyDHODataSource base.
 */
using System;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
   public class VendorUDFDHODataSource : SimplyDHODataSource
   {
      /// <summary>
      /// The parameterless form passes false, so the base is created non-async.
      /// </summary>
      public VendorUDFDHODataSource()
         : this(false)
      {
      }

      public VendorUDFDHODataSource(bool async)
         : base(async)
      {
      }

      protected override Type ItemType
      {
         get
         {
            return typeof(VendorUDFDHO);
         }
      }

      protected override EntityDLO DLO
      {
         get
         {
            return VendorUDFDLO.Instance;
         }
      }
   }
}
