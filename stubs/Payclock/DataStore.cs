// Stand-in for the outside database behind the generated data layer (PayclockDAL and its
// DatabaseSpecific adapter): the tables the message center (012) uses are kept in one XML file,
// so what one load saves the next load reads. The folder is MESSAGE_CENTER_DATA_DIR, or
// <user app-data>/MessageCenter when that variable is unset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using PayclockDAL.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace PayclockDAL
{
    public static class StoreSettings
    {
        public const string DataFolderVariable = "MESSAGE_CENTER_DATA_DIR";

        public static string DataFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(DataFolderVariable);
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MessageCenter");
                }
                return folder;
            }
        }

        public static string StoreFile
        {
            get { return Path.Combine(DataFolder, "MessageCenterData.xml"); }
        }
    }
}

namespace PayclockDAL.DatabaseSpecific
{
    /// <summary>The stored tables, as written to the XML file.</summary>
    [XmlRoot("MessageCenterData")]
    public class StoreTables
    {
        public List<AudioCueEntity> AudioCues = new List<AudioCueEntity>();
        public List<MessageEntity> Messages = new List<MessageEntity>();
        public List<MessageRangeEntity> MessageRanges = new List<MessageRangeEntity>();
        public List<EnvironmentMessageRangeEntity> EnvironmentMessageRanges = new List<EnvironmentMessageRangeEntity>();
    }

    /// <summary>Reads the store file when created and writes it back after each change.</summary>
    public class DataAccessAdapter
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(StoreTables));
        private readonly string file;
        private StoreTables tables;

        /// <summary>
        /// The parameterless constructor opens the XML store file, where the generated LLBLGen
        /// adapter's parameterless constructor takes its connection string from the application's
        /// configuration and talks to a database.
        /// </summary>
        public DataAccessAdapter() : this(StoreSettings.StoreFile) { }

        public DataAccessAdapter(string file)
        {
            this.file = file;
            this.tables = new StoreTables();
            if (File.Exists(file))
            {
                using (FileStream stream = File.OpenRead(file))
                {
                    this.tables = (StoreTables)Serializer.Deserialize(stream);
                }
            }
        }

        public StoreTables Tables { get { return this.tables; } }

        /// <summary>Inserts a new entity (giving it the next free key) or replaces the stored row with the same key.</summary>
        public void SaveEntity(EntityBase2 entity)
        {
            // This stub returns nothing and rewrites the whole store file, unlike LLBLGen's
            // adapter, whose SaveEntity returns a bool telling whether the save succeeded.
            this.SaveInto(entity);
            this.Commit();
        }

        public void SaveEntities(IEnumerable<EntityBase2> entities)
        {
            foreach (EntityBase2 entity in entities)
            {
                this.SaveInto(entity);
            }
            this.Commit();
        }

        public bool DeleteEntity(EntityBase2 entity)
        {
            System.Collections.IList table = this.TableFor(entity.GetType());
            EntityBase2 stored = table.Cast<EntityBase2>().FirstOrDefault(e => e.PrimaryKey == entity.PrimaryKey);
            if (stored == null || entity.IsNew)
            {
                return false;
            }
            table.Remove(stored);
            this.Commit();
            return true;
        }

        public int DeleteAudioCues(int[] audioCueIds, int companyId)
        {
            int removed = this.tables.AudioCues.RemoveAll(c => c.CompanyId == companyId && audioCueIds.Contains(c.AudioCueId));
            if (removed > 0)
            {
                this.Commit();
            }
            return removed;
        }

        private void SaveInto(EntityBase2 entity)
        {
            System.Collections.IList table = this.TableFor(entity.GetType());
            List<EntityBase2> rows = table.Cast<EntityBase2>().ToList();
            if (entity.IsNew)
            {
                entity.PrimaryKey = rows.Count == 0 ? 1 : rows.Max(e => e.PrimaryKey) + 1;
            }
            int index = rows.FindIndex(e => e.PrimaryKey == entity.PrimaryKey);
            if (index >= 0)
            {
                table[index] = entity;
            }
            else
            {
                table.Add(entity);
            }
        }

        private System.Collections.IList TableFor(Type type)
        {
            if (type == typeof(AudioCueEntity)) return this.tables.AudioCues;
            if (type == typeof(MessageEntity)) return this.tables.Messages;
            if (type == typeof(MessageRangeEntity)) return this.tables.MessageRanges;
            if (type == typeof(EnvironmentMessageRangeEntity)) return this.tables.EnvironmentMessageRanges;
            throw new NotSupportedException("The store keeps no table for " + type.Name);
        }

        private void Commit()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(this.file)));
            string temp = this.file + ".tmp";
            using (FileStream stream = File.Create(temp))
            {
                Serializer.Serialize(stream, this.tables);
            }
            if (File.Exists(this.file))
            {
                File.Delete(this.file);
            }
            File.Move(temp, this.file);
        }
    }
}
