/*
 * Connects the shared data-source base to report display options by naming ReportDisplayOptionsDHO
 * as its item type and ReportDisplayOptionsDLO.Instance as the data-layer object it works through.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
   //=======================================================================================
   public class ReportDisplayOptionsDHODataSource : SimplyDHODataSource
   {
      /// <summary>
      /// Defaults to synchronous mode by passing false to the async constructor.
      /// </summary>
      public ReportDisplayOptionsDHODataSource() : this(false)
      {
      }

      public ReportDisplayOptionsDHODataSource(bool async) : base(async)
      {
      }

      protected override Type ItemType
      {
         get { return typeof(ReportDisplayOptionsDHO); }
      }

      protected override EntityDLO DLO
      {
         get { return ReportDisplayOptionsDLO.Instance; }
      }
   }
}
