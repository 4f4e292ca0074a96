using System.Data;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
    /// <summary>
    /// Adapter of a list the reader has no table of (sales reps, estimates, currencies, ...): it loads
    /// one empty table named after the list, so a conversion that loads every list in turn goes on.
    /// </summary>
    public class UnreadListAdapter : ListDataAdapter
    {
        private readonly QuickBooksEntities m_entity;
        private UnreadListDataSet m_containerDataSet;

        public UnreadListAdapter(QuickBooksEntities entity)
        {
            m_entity = entity;
        }

        public override string FriendlyName
        {
            get { return m_entity.ToString(); }
        }

        protected override DataSet GetContainerDataSet()
        {
            if (m_containerDataSet == null)
            {
                m_containerDataSet = new UnreadListDataSet(m_entity.ToString());
            }
            return m_containerDataSet;
        }

        protected override RepresentativeQBTables[] GetEntityIdentifiers()
        {
            return new RepresentativeQBTables[0];
        }

        /// <summary>The empty list: nothing to read.</summary>
        public override DataSet RetrieveRecords(bool loadDefaults)
        {
            return GetContainerDataSet();
        }

        /// <summary>Reports the empty list complete at once.</summary>
        public override void RetrieveRecordsAsync(bool loadDefaults)
        {
            DataCachingProgressEventArgs args = new DataCachingProgressEventArgs();
            args.Status = CachingStatus.Complete;
            args.PercentComplete = 100;
            args.DataSet = GetContainerDataSet();
            OnCachingProgress(this, args);
        }

        /// <summary>A DataSet of one empty table.</summary>
        private class UnreadListDataSet : DataSet
        {
            internal UnreadListDataSet(string name)
            {
                DataSetName = name + "DataSet";
                Tables.Add(name);
            }
        }
    }
}
