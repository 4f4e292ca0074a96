/*
 * Connects the shared data-source base to report column rows by naming ReportColumnDHO as its item
 * type and ReportColumnDLO.Instance as the data-layer object.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
   public class ReportColumnDHODataSource : SimplyDHODataSource
   {
      //====================================================================================
      public ReportColumnDHODataSource() : this(false)
      {
      }

      public ReportColumnDHODataSource(bool async) : base(async)
      {
      }

      protected override Type ItemType
      {
         get { return typeof(ReportColumnDHO); }
      }

      protected override EntityDLO DLO
      {
         get { return ReportColumnDLO.Instance; }
      }
   }
}
