/*
 * Supplies vendor tax detail items by naming VendTaxDetailDHO as the item type and the shared
 * VendTaxDetailDLO instance as the data-layer object for the SimplyDHODataSource base.
 */
using System;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
   public class VendTaxDetailDHODataSource : SimplyDHODataSource
   {
      /// <summary>
      /// The parameterless form passes false, so the base is created non-async.
      /// </summary>
      public VendTaxDetailDHODataSource()
         : this(false)
      {
      }

      public VendTaxDetailDHODataSource(bool async)
         : base(async)
      {
      }

      protected override Type ItemType
      {
         get
         {
            return typeof(VendTaxDetailDHO);
         }
      }

      protected override EntityDLO DLO
      {
         get
         {
            return VendTaxDetailDLO.Instance;
         }
      }
   }
}
