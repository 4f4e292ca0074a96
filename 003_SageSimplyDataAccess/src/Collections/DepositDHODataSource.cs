/*
 * Binds a data source to DepositDHO items through the shared DepositDLO instance, and the
 * parameterless constructor passes false for async to the base.
 */
using System;

namespace Sage.Simply.DataAccess.Collections
{
   public class DepositDHODataSource : SimplyDHODataSource
   {

      public DepositDHODataSource()
         : this(false)
      {
      }

      public DepositDHODataSource(bool async)
         : base(async)
      {
      }

      protected override Type ItemType
      {
         get { return typeof(DepositDHO); }
      }

      protected override DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
      {
         get { return DepositDLO.Instance; }
      }
   }
}
