// Stand-in for the outside common library (namespace Ralnenex.Payclock.Common): the TimeOfDay value type,
// shared constants and the UI string service that the message center (012) calls.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Ralnenex.Payclock.Common
{
    /// <summary>A time of day without a date; text is read and written in the current culture.</summary>
    [Serializable]
    public struct TimeOfDay
    {
        private readonly long ticks;

        public static readonly TimeOfDay MinValue = new TimeOfDay(TimeSpan.Zero);

        public TimeOfDay(TimeSpan time)
        {
            this.ticks = ((time.Ticks % TimeSpan.TicksPerDay) + TimeSpan.TicksPerDay) % TimeSpan.TicksPerDay;
        }

        public TimeOfDay(DateTime value) : this(value.TimeOfDay) { }

        /// <summary>Parses a time such as "02:30 PM" or "14:30"; text that is no time throws FormatException.</summary>
        public TimeOfDay(string text)
            : this(DateTime.Parse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault).TimeOfDay) { }

        public TimeSpan TimeOfDayValue { get { return new TimeSpan(this.ticks); } }

        public DateTime ToDateTime()
        {
            return DateTime.Today.AddTicks(this.ticks);
        }

        public string ToString(string format)
        {
            return this.ToDateTime().ToString(format, CultureInfo.CurrentCulture);
        }

        public override string ToString()
        {
            return this.ToString("t");
        }
    }

    public static class Constants
    {
        /// <summary>The blank entry put first in combo boxes that allow "no selection".</summary>
        public const string EmptyText = "";
    }
}

namespace Ralnenex.Payclock.Common.Global
{
    /// <summary>Localised UI strings by key; a key with no text comes back as itself.</summary>
    public static class StringService
    {
        private static readonly Dictionary<string, string> Strings = new Dictionary<string, string>
        {
            { "Active", "Active" },
            { "Always", "Always" },
            { "AudioEnableCheckBoxText", "Enable audio on the terminals" },
            { "ConfirmDelete", "Confirm Delete" },
            { "EndTime", "End Time" },
            { "Error", "Error" },
            { "Filename", "File Name" },
            { "Friendlyname", "Friendly Name" },
            { "FriendlyNameNotUnique", "Each friendly name must be unique. These names are used more than once:" },
            { "MessageAtTerminal", "Message at Terminal" },
            { "MessageBlank", "The message cannot be blank." },
            { "MessageExists", "This message already exists." },
            { "MessageRangeRemove", "Remove the selected message range?" },
            { "SaveChangesPrompt", "Save your changes?" },
            { "SaveChangesPrompt_Caption", "Save Changes" },
            { "Sound", "Sound" },
            { "StartTime", "Start Time" },
            { "UndoConfirm", "Discard your changes?" },
            { "UndoConfirm_Caption", "Undo" },
        };

        public static string GetString(string key)
        {
            string text;
            return key != null && Strings.TryGetValue(key, out text) ? text : key;
        }
    }
}

namespace Ralnenex.Payclock
{
    /// <summary>
    /// Lets code inside Ralnenex.Payclock.* reach the string service as Global.StringService when
    /// it imports only Ralnenex.Payclock.Common.
    /// </summary>
    public static class Global
    {
        public static class StringService
        {
            public static string GetString(string key)
            {
                return Ralnenex.Payclock.Common.Global.StringService.GetString(key);
            }
        }
    }
}
