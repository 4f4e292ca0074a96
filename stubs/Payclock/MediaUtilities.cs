// Stand-in for the outside business logic media helpers (Ralnenex.Payclock.BusinessLogic.
// MediaUtilities): the terminal sound files live in one media folder, MESSAGE_CENTER_MEDIA_DIR, or
// <data folder>/Media when that variable is unset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ralnenex.Payclock.BusinessLogic
{
    public static class MediaUtilities
    {
        public const string MediaFolderVariable = "MESSAGE_CENTER_MEDIA_DIR";

        public static string MediaFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(MediaFolderVariable);
                return string.IsNullOrEmpty(folder) ? Path.Combine(PayclockDAL.StoreSettings.DataFolder, "Media") : folder;
            }
        }

        public static bool MediaDirectoryExists()
        {
            return Directory.Exists(MediaFolder);
        }

        public static void CreateMediaDirectory()
        {
            Directory.CreateDirectory(MediaFolder);
        }

        /// <summary>File names (without folder) of the .wav files in the media folder, sorted.</summary>
        public static List<string> GetWavFilesInMediaFolder()
        {
            return Directory.GetFiles(MediaFolder)
                .Where(f => string.Equals(Path.GetExtension(f), ".wav", StringComparison.OrdinalIgnoreCase))
                .Select(Path.GetFileName)
                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>Plays a file of the media folder; returns an error text, or null when it played.</summary>
        public static string PlayWavFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return "No sound file is set.";
            }
            string path = Path.Combine(MediaFolder, fileName);
            if (!File.Exists(path))
            {
                return "The sound file " + path + " does not exist.";
            }
            try
            {
                using (System.Media.SoundPlayer player = new System.Media.SoundPlayer(path))
                {
                    player.Load();
                    player.Play();
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
