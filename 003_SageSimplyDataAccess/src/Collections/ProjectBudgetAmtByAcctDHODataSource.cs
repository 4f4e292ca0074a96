/*
 * Data source that ties ProjectBudgetAmtByAcctDHO items to the shared ProjectBudgetAmtByAcctDLO
 * through the SimplyDHODataSource base.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
   public class ProjectBudgetAmtByAcctDHODataSource : SimplyDHODataSource
   {
      /// <summary>
      /// The parameterless constructor chains to the other one with async set to false.
      /// </summary>
      public ProjectBudgetAmtByAcctDHODataSource()
         : this(false)
      {
      }

      public ProjectBudgetAmtByAcctDHODataSource(bool async)
         : base(async)
      {
      }
      protected override Type ItemType
      {
         get { return typeof(ProjectBudgetAmtByAcctDHO); }
      }

      protected override EntityDLO DLO
      {
         get { return ProjectBudgetAmtByAcctDLO.Instance; }
      }
   } // class
}
