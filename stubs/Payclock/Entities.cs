// Stand-in for the outside generated data layer (namespace PayclockDAL, built on the ORM runtime
// namespace SD.LLBLGen.Pro.ORMSupportClasses): the entity classes and the entity collection that the
// message center (012) reads and writes. Only the fields 012 uses; ids are given by the store.
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Ralnenex.Payclock.Common;
using PayclockDAL.EntityClasses;
using PayclockDAL.HelperClasses;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
    /// <summary>Base of every entity; an entity whose key is still 0 has not been saved yet.</summary>
    [Serializable]
    public abstract class EntityBase2
    {
        [XmlIgnore]
        public abstract int PrimaryKey { get; set; }

        [XmlIgnore]
        public bool IsNew { get { return this.PrimaryKey == 0; } }
    }
}

namespace PayclockDAL.HelperClasses
{
    [Serializable]
    public class EntityCollection<TEntity> : Collection<TEntity> where TEntity : SD.LLBLGen.Pro.ORMSupportClasses.EntityBase2
    {
    }
}

namespace PayclockDAL.EntityClasses
{
    using SD.LLBLGen.Pro.ORMSupportClasses;

    [Serializable]
    public class AudioCueEntity : EntityBase2
    {
        public int AudioCueId { get; set; }
        public int CompanyId { get; set; }
        public string Filename { get; set; }
        public string FriendlyName { get; set; }

        [XmlIgnore]
        public override int PrimaryKey { get { return this.AudioCueId; } set { this.AudioCueId = value; } }

        /// <summary>Lists and grids show a cue by its friendly name.</summary>
        public override string ToString()
        {
            return this.FriendlyName ?? string.Empty;
        }
    }

    [Serializable]
    public class MessageEntity : EntityBase2
    {
        public int MessageId { get; set; }
        public int CompanyId { get; set; }
        public string MessageText { get; set; }

        [XmlIgnore]
        public override int PrimaryKey { get { return this.MessageId; } set { this.MessageId = value; } }

        public override string ToString()
        {
            return this.MessageText ?? string.Empty;
        }
    }

    [Serializable]
    public class MessageRangeEntity : EntityBase2
    {
        public int MessageRangeId { get; set; }
        public int CompanyId { get; set; }

        [XmlIgnore]
        public TimeOfDay StartTime { get; set; }

        [XmlIgnore]
        public TimeOfDay StopTime { get; set; }

        public string MessageText { get; set; }
        public bool MessageActive { get; set; }
        public bool ShowMessageEnabled { get; set; }

        /// <summary>Key of the audio cue; kept in step with AudioCue.</summary>
        public int? AudioCueId { get; set; }

        private AudioCueEntity audioCue;

        [XmlIgnore]
        public AudioCueEntity AudioCue
        {
            get { return this.audioCue; }
            set
            {
                this.audioCue = value;
                this.AudioCueId = value == null ? (int?)null : value.AudioCueId;
            }
        }

        /// <summary>Stored form of StartTime (ticks since midnight).</summary>
        public long StartTimeTicks { get { return this.StartTime.TimeOfDayValue.Ticks; } set { this.StartTime = new TimeOfDay(new TimeSpan(value)); } }

        /// <summary>Stored form of StopTime (ticks since midnight).</summary>
        public long StopTimeTicks { get { return this.StopTime.TimeOfDayValue.Ticks; } set { this.StopTime = new TimeOfDay(new TimeSpan(value)); } }

        [XmlIgnore]
        public override int PrimaryKey { get { return this.MessageRangeId; } set { this.MessageRangeId = value; } }
    }

    [Serializable]
    public class EnvironmentMessageRangeEntity : EntityBase2
    {
        public int EnvironmentMessageRangeId { get; set; }
        public int CompanyId { get; set; }
        public int EnvironmentId { get; set; }
        public int MessageRangeId { get; set; }

        [XmlIgnore]
        public MessageRangeEntity MessageRange { get; set; }

        [XmlIgnore]
        public override int PrimaryKey { get { return this.EnvironmentMessageRangeId; } set { this.EnvironmentMessageRangeId = value; } }
    }

    /// <summary>A terminal's audio and message settings.</summary>
    [Serializable]
    public class EnvironmentsEntity : EntityBase2
    {
        public EnvironmentsEntity()
        {
            this.EnvironmentMessageRange = new EntityCollection<EnvironmentMessageRangeEntity>();
        }

        public int EnvironmentId { get; set; }
        public int CompanyId { get; set; }
        public bool AudioEnabled { get; set; }
        public short AudioVolume { get; set; }
        public AudioCueEntity InAudioCue { get; set; }
        public AudioCueEntity OutAudioCue { get; set; }
        public string InMessage { get; set; }
        public string OutMessage { get; set; }
        public bool ShowInMessage { get; set; }
        public bool ShowOutMessage { get; set; }
        public int? InMessageCounter { get; set; }
        public int? OutMessageCounter { get; set; }
        public bool AllInPunchesEnabled { get; set; }
        public bool AllOutPunchesEnabled { get; set; }

        /// <summary>0 = messages by in/out punches, 1 = by time ranges.</summary>
        public short MessagesBy { get; set; }

        public EntityCollection<EnvironmentMessageRangeEntity> EnvironmentMessageRange { get; private set; }

        [XmlIgnore]
        public override int PrimaryKey { get { return this.EnvironmentId; } set { this.EnvironmentId = value; } }
    }
}
