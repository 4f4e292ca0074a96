using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
   /// <summary>
   /// Data access object for TaxAuth records.
   /// </summary>
   public class TaxAuthDHODataSource : SimplyDHODataSource
   {
      /// <summary>
      /// Default constructor.  Does not enable asynchronous loading.
      /// </summary>
      public TaxAuthDHODataSource()
         : this(false)
      {
      }

      /// <summary>
      /// Alternate constructor, with the option to enable the data collection to be asynchronous,
      /// if supported.
      /// </summary>
      /// <param name="async">If true, the collection will load data asynchronously.
      /// If false data will (still) be loaded synchronously.</param>
      public TaxAuthDHODataSource(bool async)
         : base(async)
      {
      }

      /// <summary>
      /// Retrieves the type of objects this data source is supposed to store.
      /// </summary>
      protected override System.Type ItemType
      {
         get
         {
            // Items created by this source are TaxAuthDHO objects, matching the rows that
            // TaxAuthDLO produces.
            return typeof(TaxAuthDHO);
         }
      }

      /// <summary>
      /// Specifies the DLO that this DHO source should work with.
      /// </summary>
      protected override EntityDLO DLO
      {
         get
         {
            // Records are loaded through the shared TaxAuthDLO instance, not a new DLO for each
            // data source.
            return TaxAuthDLO.Instance;
         }
      }
   }
}
