namespace Sage.Simply.DataAccess.Collections
{
   using System;
   
   using Sage.Simply.DataAccess;
   using Sage.DALRONO.RALNONO.Framework.Common;
   using Sage.DALRONO.RALNONO.Framework.DataAccess;
   using Sage.DALRONO.RALNONO.Framework.DataTypes;

   /// <summary>
   /// A data source that contains JournalEntryCashDHO objects.
   /// </summary>
   public class JournalEntryCashDHODataSource : SimplyDHODataSource
   {
      /// <summary>
      /// Defaults to synchronous loading.
      /// </summary>
      public JournalEntryCashDHODataSource() : this(false)
      {
      }

      public JournalEntryCashDHODataSource(bool async) : base(async)
      {
      }

      /// <summary>Type of the DHOs that this DLO uses.</summary>
      protected override Type ItemType { get { return typeof(JournalEntryCashDHO); } }

      /// <summary>Gets the DLO for this data source.</summary>
      protected override EntityDLO DLO { get { return JournalEntryCashDLO.Instance; } }
   }
}
