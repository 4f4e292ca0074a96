// Stand-in for the outside data access layer (Ralnenex.Payclock.DataAccess.DataProvider): the
// fetch, save and delete calls the message center (012) makes, served by the XML store in
// DataStore.cs. Each provider reads the store afresh, like a new database connection.
using System;
using System.Linq;
using PayclockDAL.DatabaseSpecific;
using PayclockDAL.EntityClasses;
using PayclockDAL.HelperClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace Ralnenex.Payclock.DataAccess
{
    public class DataProvider : IDisposable
    {
        private DataAccessAdapter adapter = new DataAccessAdapter();

        /// <summary>Audio cues ordered by friendly name.</summary>
        public EntityCollection<AudioCueEntity> FetchAudioCues(bool prefetchRelations)
        {
            EntityCollection<AudioCueEntity> result = new EntityCollection<AudioCueEntity>();
            foreach (AudioCueEntity cue in this.Adapter.Tables.AudioCues.OrderBy(c => c.FriendlyName, StringComparer.CurrentCultureIgnoreCase))
            {
                result.Add(cue);
            }
            return result;
        }

        /// <summary>Messages in the order they were added.</summary>
        public EntityCollection<MessageEntity> FetchMessages(bool prefetchRelations)
        {
            EntityCollection<MessageEntity> result = new EntityCollection<MessageEntity>();
            foreach (MessageEntity message in this.Adapter.Tables.Messages.OrderBy(m => m.MessageId))
            {
                result.Add(message);
            }
            return result;
        }

        /// <summary>Saves one entity; a new one gets its key, which the entity then carries.</summary>
        public bool SaveEntity(EntityBase2 entity, bool refetchAfterSave)
        {
            this.Adapter.SaveEntity(entity);
            return true;
        }

        public int SaveCollection<TEntity>(EntityCollection<TEntity> collection, bool refetchAfterSave) where TEntity : EntityBase2
        {
            this.Adapter.SaveEntities(collection.Cast<EntityBase2>());
            return collection.Count;
        }

        /// <summary>Deletes the stored row of the entity; a null or never saved entity deletes nothing.</summary>
        public bool DeleteEntity(EntityBase2 entity)
        {
            if (entity == null)
            {
                return false;
            }
            return this.Adapter.DeleteEntity(entity);
        }

        public int DeleteAudioCuesDirectly(int[] audioCueIds, int companyId)
        {
            return this.Adapter.DeleteAudioCues(audioCueIds, companyId);
        }

        private DataAccessAdapter Adapter
        {
            get
            {
                if (this.adapter == null)
                {
                    throw new ObjectDisposedException(typeof(DataProvider).Name);
                }
                return this.adapter;
            }
        }

        public void Dispose()
        {
            this.adapter = null;
        }
    }
}
