using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;


namespace Simply.ConnectionManagerService
{
    
    /// <summary>
    /// Reads and writes INI settings. Instance picks the Windows API version or a file-parsing
    /// version based on the platform.
    /// </summary>
    public abstract class IniFile
    {
        // The instance variable and accessor
        private static IniFile m_iniFile;

        public abstract string GetIniString(string section, string key, string defaultValue, string fileName);
        public abstract int GetIniInteger(string section, string key, int defaultValue, string fileName);
        public abstract bool WriteIniString(string section, string key, string value, string filename);

        /// <summary>
        /// This runs when Instance constructs a subclass, before the new object is assigned to
        /// m_iniFile, so it does not undo that assignment.
        /// </summary>
        protected IniFile()
        {
            m_iniFile = null;
        }
        
        public static IniFile Instance
        {
            get
            {
                if (m_iniFile == null)
                {
                    if (System.Environment.OSVersion.Platform == PlatformID.Unix)
                    {
                        m_iniFile = new GenericOSIniFile();
                    }
                    else
                    {
                        m_iniFile = new WinsIniFile();
                    }
                }
                return m_iniFile;
            }
        }

        // A class for the Windows flavor of Ini Files
        private class WinsIniFile : IniFile
        {
            // The Windows API for reading and writing to Ini Files
            [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
            private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

            [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
            private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

            [DllImport("kernel32", EntryPoint = "GetPrivateProfileInt")]
            private static extern int GetPrivateProfileInt(string section, string key, int def, string filePath);

            public WinsIniFile()
            {
            }

            // Overrides for the abstract class
            public override string GetIniString(string section, string key, string defaultValue, string fileName)
            {
                // The buffer holds 255 characters, so longer values come back truncated.
                System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
                GetPrivateProfileString(section, key, defaultValue, temp, 255, fileName);
                return temp.ToString();
            }

            public override int GetIniInteger(string section, string key, int defaultValue, string fileName)
            {
                return GetPrivateProfileInt(section, key, defaultValue, fileName);
            }

            public override bool WriteIniString(string section, string key, string value, string filename)
            {
                // The API returns nonzero on success.
                return (WritePrivateProfileString(section, key, value, filename) != 0);
            }
        } // End of class WinsIniFile


        //  The Non-Windows Ini File handler
        private class GenericOSIniFile : IniFile
        {
            // Handles updates and reads to an Ini File - the commenting structure is based on the analogous .Net Framework commands
            
            private List<IniFileInfo> m_lstIniFiles;
            
            /// <summary>
            /// Caches parsed files so reads do not re-parse a file unless it has changed on disk.
            /// </summary>
            public GenericOSIniFile()
            {
                // Create an internal list that we can read ini files from, cache them, then update them
                m_lstIniFiles = new List<IniFileInfo>();
                m_lstIniFiles.Clear();
            }

            // Base class open overrides
            public override string GetIniString(string section, string key, string defaultValue, string fileName)
            {
                // A file that is not cached, or whose write time has changed, is parsed again
                // before reading.
                if (!IsIniLoaded(fileName))
                {
                    // Need to parse the file, return the error if the load didn't take
                    bool fileWasLoaded = IniLoadFile(fileName);
                    if (!fileWasLoaded)
                    {
                        return defaultValue;
                    }
                }

                // If we get here it's a valid INI file - we now need to find our information
                foreach (IniFileInfo iniFile in m_lstIniFiles)
                {
                    // File names must match exactly, while section and key names are matched
                    // case-insensitively.
                    if (iniFile.FileName.CompareTo(fileName) == 0)
                    {
                        // Get the actual ini string
                        return GetIniSectionString(iniFile, section, key, defaultValue);
                    }
                }
                return defaultValue;
            }

            public override int GetIniInteger(string section, string key, int defaultValue, string fileName)
            {
                // Send to GetIniString to get the file (if not loaded), and its sections
                string strValue = GetIniString(section, key, defaultValue.ToString(), fileName);
                int value = 0;
                if (int.TryParse(strValue, out value) == true)
                {
                    return value;
                }
                return defaultValue;
            }

            public override bool WriteIniString(string section, string key, string value, string filename)
            {
                return IniUpdateFile(filename, section, key, value);
            }

            private bool IsIniLoaded(string fileName)
            {
                // Notice whether the file name in the list of ini files and whether its valid
                foreach (IniFileInfo iniFile in m_lstIniFiles)
                {
                    if (fileName.CompareTo(iniFile.FileName) == 0)
                    {
                        // If the file has changed since the last time it was read, then it is not loaded
                        return !(iniFile.FileHasChanged);
                    }
                }
                return false;
            }

            private void IniUnloadFile(IniFileInfo iniFile)
            {
                m_lstIniFiles.Remove(iniFile);
            }

            private bool IsComment(string line)
            {
                if (line == null)
                {
                    return true;
                }
                line = line.Trim();
                return (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"));
            }

            /// <summary>
            /// Classifies one line. Null, blank, ";" and "#" lines become comments. "[name]"
            /// becomes a section with the name trimmed. Text containing "=" becomes a key split at
            /// the first "=", so "a = b=c" gives key "a" and value "b=c". Anything else becomes
            /// unknown.
            /// </summary>
            private IniElement ParseLine(string line)
            {
                int start = 0;

                if (line != null)
                {
                    line = line.Trim();
                }

                // Detect comments
                if (IsComment(line))
                {
                    return new IniComment(line);
                }

                // The line is non-empty here because IsComment already caught empty lines.
                if (line[0].Equals('['))
                {
                    // Look for a section
                    start = line.IndexOf(']');
                    if (start > 0)
                    {
                        IniSection tmpSection = new IniSection();
                        tmpSection.Section = line.Substring(1, start - 1).Trim();
                        return tmpSection;
                    }
                }

                start = line.IndexOf('=');

                if (start > -1)
                {
                    // Found a key, add the key name and value to the list
                    IniKey iniKey = new IniKey();
                    iniKey.Key = line.Substring(0, start).Trim();
                    iniKey.Value = line.Substring(start + 1).Trim();
                    return iniKey;
                }
                // If we get this far its an unknown
                return new IniUnknown(line);
            }


            /// <summary>
            /// Parsing stops at the first element whose AddTo fails. A key before any section, or
            /// an unknown line, makes the whole load fail, and reads then return their defaults.
            /// </summary>
            private bool IniParseFile(IniFileInfo iniFile, string fileName)
            {
                string line;
                IniElement iniElement;
                StreamReader sReader = null;
                bool fileNotFound = false;
                if (!(OpenIniForReading(fileName, out sReader, out fileNotFound)))
                {
                    return false;
                }
                bool noErrors = true;

                try
                {
                    // Open the ini file and read/parse the file
                    iniFile.LastModifiedTime = File.GetLastWriteTime(fileName);
                    iniFile.FileName = fileName;

                    while ((sReader.EndOfStream == false) && (noErrors != false))
                    {
                        line = sReader.ReadLine();
                        // Determine what type of ini element we have, then add it to the structure
                        iniElement = ParseLine(line);
                        noErrors = iniElement.AddTo(iniFile);
                    }
                }
                catch
                {
                    noErrors = false;
                }

                finally
                {
                    // Close the StreamReader
                    if (sReader != null)
                    {
                        sReader.Close();
                    }
                }
                return noErrors;
            }

            /// <summary>
            /// Parses a file into the cache and returns false if it cannot be read or parsed.
            /// </summary>
            private bool IniLoadFile(string fileName)
            {
                IniFileInfo iniFile = null;

                // Check if we already have it in our cache - if not add it to the cache
                foreach (IniFileInfo tmpIniFile in m_lstIniFiles)
                {
                    if (fileName.CompareTo(tmpIniFile.FileName) == 0)
                    {
                        if (tmpIniFile.FileHasChanged)
                        {
                            // The break is required because the list was just modified, and
                            // continuing the foreach would throw.
                            IniUnloadFile(tmpIniFile);
                            // Break out of the loop, we will add it back as a newly loaded file
                            break;
                        }

                        // Drop the existing cache, it is rebuilt from a fresh parse below
                        IniUnloadFile(tmpIniFile);
                        break;
                    }
                }

                if (iniFile == null)
                {
                    iniFile = new IniFileInfo();
                }

                // Check for errors (filenotfound), and pass valid info back
                if (IniParseFile(iniFile, fileName))
                {
                    m_lstIniFiles.Add(iniFile);
                    return true;
                }
                return false;
            }

            private string GetIniKeyString(IniSection iniSection, string key, string defaultValue)
            {
                // Go through the keys looking for the string
                foreach (IniKey tmpKey in iniSection.Keys)
                {
                    if (tmpKey.Key.Equals(key, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return tmpKey.Value;
                    }
                }
                return defaultValue;
            }

            private string GetIniSectionString(IniFileInfo iniFile, string section, string key, string defaultValue)
            {
                // Go through the sections looking for the string
                foreach (IniSection tmpSection in iniFile.Sections)
                {
                    if (tmpSection.Section.Equals(section, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return GetIniKeyString(tmpSection, key, defaultValue);
                    }
                }
                // Nothing found
                return defaultValue;
            }


            /// <summary>
            /// Copies lines verbatim up to the header of the named section. The header itself is
            /// written only when copySection is true. Returns false after copying the whole file if
            /// the section is not found.
            /// </summary>
            private bool CopyToSection(string section, StreamReader sReader, StreamWriter sWriter, bool copySection)
            {
                string line;
                while (sReader.EndOfStream == false)
                {
                    line = sReader.ReadLine();
                    IniElement iniElement = ParseLine(line);
                    if (iniElement.ElementType == ElementType.Section && (((IniSection)iniElement).Section.Equals(section, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        // Found the section, if we need/want it, write it and return true
                        if (copySection == true)
                        {
                            iniElement.Write(sWriter);
                        }
                        return true;
                    }
                    // Write the line and read the next
                    sWriter.WriteLine(line);
                }
                // If we're creating an entry here, return false
                return false;
            }

            // A limited copy to the last section
            private void CopyToEndOfStream(StreamReader sReader, StreamWriter sWriter, string key)
            {
                string line;
                bool writeOnlyMode = false;
                while (sReader.EndOfStream == false)
                {
                    line = sReader.ReadLine();
                    if (writeOnlyMode == false)
                    {
                        // Make sure the element type is parsed (and left alone), and not written
                        // with the writer
                        IniElement iniElement = ParseLine(line);
                        
                        iniElement.Write(sWriter, key);  
                        if (iniElement.ElementType == ElementType.Section)
                        {
                            writeOnlyMode = true;
                        }
                    }
                    else
                    {
                        sWriter.WriteLine(line);
                    }
                }
            }

            // Routines to do IniFile updates
            private bool GetTempFile(ref string tempFile, ref StreamWriter sWriter)
            {
                // Get a temp file for writing and return the StreamWriter to do the writing
                tempFile = null;
                sWriter = null;

                try
                {
                    tempFile = Path.GetTempFileName();
                    sWriter = new StreamWriter(tempFile);

                    return true;
                }
                catch
                {
                }
                return false;
            }

            /// <summary>
            /// fileNotFound separates a missing file, which the update then creates, from other
            /// open failures.
            /// </summary>
            private bool OpenIniForReading(string filename, out StreamReader sReader, out bool fileNotFound)
            {
                // Create a Stream Reader for the file
                sReader = null;
                fileNotFound = false;

                try
                {
                    sReader = new StreamReader(filename);
                    return true;
                }
                catch (FileNotFoundException)
                {
                    // Break here to distinguish the file not found error
                    fileNotFound = true;
                }
                catch
                {
                }
                return false;
            }

            /// <summary>
            /// An empty or null value deletes the key. An empty key with an empty value deletes the
            /// whole section. Values are trimmed first, so "  " counts as empty.
            /// </summary>
            private void ReadWriteIniFile(StreamReader sReader, StreamWriter sWriter, string section, string key, string value)
            {
                bool deleteSection = false;
                bool deleteKey = false;

                if (key != null)
                {
                    key = key.Trim();
                }
                if (value != null)
                {
                    value = value.Trim();
                }

                // Set our delete flags to true if the respective section, key, or pair, is null or zero length
                deleteKey = (value == null || value.Length == 0);
                deleteSection = ((key == null || key.Length == 0) ? deleteKey : false);


                // The CopyToSection routine will determine if we do/don't want the section after we return - in this
                // case we do not want the section if the Section should be deleted
                if (CopyToSection(section, sReader, sWriter, !deleteSection) == false)
                {
                    // We run into this when the section is not found
                    if (!deleteSection && !deleteKey)
                    {
                        // We only add a new section if its not being deleted, and there is a key/value specified
                        sWriter.WriteLine();
                        // A section that is not found is appended at the end of the file after a
                        // blank line.
                        WriteIniFile(sWriter, section, key, value);
                    }
                }
                else
                {
                    // Now we're in the section, if its not to be deleted, add key=Value pair - we are updating the file
                    if (deleteSection)
                    {
                        // This effectively deletes the section - as we don't add it back to the file, and don't want to
                        // add content behind it
                        CopyToEndOfStream(sReader, sWriter, null);
                    }
                    else
                    {
                        if (!deleteKey)
                        {
                            // Add our key - it will be a re-write for the key being updated, or a new key
                            IniKey iniKey = new IniKey(key, value);
                            // The key is written right after the header, and the old key with the
                            // same name is skipped by CopyToEndOfStream. An updated key therefore
                            // moves to the top of its section.
                            iniKey.Write(sWriter);

                        }
                        // Loop through the rest of the file and re-write it
                        CopyToEndOfStream(sReader, sWriter, key);
                    }
                }
            }

            private void WriteIniFile(StreamWriter sWriter, string section, string key, string value)
            {
                IniSection iniSection = new IniSection(section);
                IniKey iniKey = new IniKey(key, value);

                iniSection.Write(sWriter);
                iniKey.Write(sWriter);
            }

            /// <summary>
            /// Writes the new contents to a temp file and copies it over the original only if the
            /// rewrite finished. The file is then reloaded into the cache, and false is returned if
            /// that reload fails.
            /// </summary>
            private bool IniUpdateFile(string filename, string section, string key, string value)
            {
                string tempFile = null;
                StreamWriter sWriter = null;
                StreamReader sReader = null;
                bool fileNotFound = false;

                if (!GetTempFile(ref tempFile, ref sWriter))
                {
                    // We could not create a temp file
                    return false;
                }

                // A missing file is not an error. A new file is written holding just this section
                // and key.
                if (!(OpenIniForReading(filename, out sReader, out fileNotFound)) && !fileNotFound)
                {
                    // There was an error, and it was NOT due to not existing - if we have an outstanding handle
                    // close it here - we're done
                    if (sWriter != null)
                    {
                        // Close the sWriter, the temp file, etc
                        sWriter.Close();
                    }
                    if (tempFile != null)
                    {
                        File.Delete(tempFile);
                    }
                    return false;
                }

                bool fixCalled = false;

                try
                {
                    if (sReader != null)
                    {
                        ReadWriteIniFile(sReader, sWriter, section, key, value);
                    }
                    else
                    {
                        // We didn't read an existing Ini file
                        WriteIniFile(sWriter, section, key, value);
                    }
                    fixCalled = true;
                }
                finally
                {
                    // Close the nice people
                    if (sReader != null)
                    {
                        sReader.Close();
                    }
                    if (sWriter != null)
                    {
                        sWriter.Close();
                    }

                    // Check for errors, and only copy the file on success (nicely formatted ini file)
                    if (fixCalled == true)
                    {
                        // Overwrites the original file.
                        File.Copy(tempFile, filename, true);
                    }
                    if (tempFile != null)
                    {
                        File.Delete(tempFile);
                    }                    
                }
                
                // The load handles if there was an error reading the file
                return (fixCalled && IniLoadFile(filename));
            }

            // Classes, enums, and typdef that are required to work with Ini contents

            // Base class for elements in an Ini File
            private abstract class IniElement
            {
                protected ElementType m_elementType;

                abstract public void Write(StreamWriter sWriter);
                abstract public void Write(StreamWriter sWriter, string strToCompare);
                abstract public bool AddTo(IniFileInfo iniFileInfo);

                public ElementType ElementType
                {
                    get { return m_elementType; }
                }

                public IniElement(ElementType type)
                {
                    m_elementType = type;
                }

            }

            // Comments
            private class IniComment : IniElement
            {
                private string m_line;

                public virtual string Line
                {
                    get { return m_line; }
                    set { m_line = value; }
                }

                public IniComment()
                    : base(ElementType.Comment)
                {
                    m_line = "";
                }

                public IniComment(string line)
                    : base(ElementType.Comment)
                {
                    m_line = line;
                }

                public override void Write(StreamWriter sWriter)
                {
                    if (m_line == null)
                        sWriter.WriteLine();
                    else
                        sWriter.WriteLine(m_line);
                }

                public override void Write(StreamWriter sWriter, string strToCompare)
                {
                    // Ignore the strToCompare, with no section, we should not have a comment here
                    Write(sWriter);
                }

                public override bool AddTo(IniFileInfo iniFileInfo)
                {
                    // Just ignore this, we don't do anything with comments
                    return true;
                }
            }

            // A Key in an Ini File
            private class IniKey : IniElement
            {
                private string m_keyName;
                private string m_value;

                public string Key
                {
                    get { return m_keyName; }
                    set { m_keyName = value; }
                }

                public string Value
                {
                    get { return m_value; }
                    set { m_value = value; }
                }

                public IniKey()
                    : base(ElementType.Key)
                {
                    m_keyName = "";
                    m_value = "";
                }

                public IniKey(string key, string value)
                    : base(ElementType.Key)
                {
                    m_keyName = key;
                    m_value = value;
                }

                public override void Write(StreamWriter sWriter)
                {
                    string output = m_keyName + "=" + m_value;
                    sWriter.WriteLine(output);
                }

                public override void Write(StreamWriter sWriter, string strToCompare)
                {
                    // A null compare string writes nothing, which is how every key of a deleted
                    // section is dropped.
                    if (strToCompare != null && !Key.Equals(strToCompare, StringComparison.InvariantCultureIgnoreCase))
                    {
                        Write(sWriter);
                    }
                }

                /// <summary>
                /// A key that appears before any section fails, and that fails the parse of the
                /// whole file.
                /// </summary>
                public override bool AddTo(IniFileInfo iniFileInfo)
                {
                    // Add ourselves to the correct seciton - these are at the list tail already
                    int sectionCount = iniFileInfo.NumSections;
                    if (sectionCount > 0)
                    {
                        iniFileInfo.Sections[sectionCount - 1].Keys.Add(this);
                        return true;
                    }
                    return false;
                }
            }

            // A section in an Ini File
            private class IniSection : IniElement
            {
                private string m_sectionName;
                private List<IniKey> m_lstKeys;

                public string Section
                {
                    get { return m_sectionName; }
                    set { m_sectionName = value; }
                }

                public int NumKeys
                {
                    get { return m_lstKeys.Count; }
                }

                public List<IniKey> Keys
                {
                    get { return m_lstKeys; }
                }

                public IniSection()
                    : base(ElementType.Section)
                {
                    m_sectionName = "";
                    m_lstKeys = new List<IniKey>();
                    m_lstKeys.Clear();
                }

                public IniSection(string section)
                    : base(ElementType.Section)
                {
                    m_sectionName = section;
                    m_lstKeys = new List<IniKey>();
                    m_lstKeys.Clear();
                }

                public override void Write(StreamWriter sWriter)
                {
                    string output = "[" + m_sectionName + "]";
                    sWriter.WriteLine(output);
                }

                public override void Write(StreamWriter sWriter, string strToCompare)
                {
                    // The compare string does not apply to sections
                    Write(sWriter);
                }

                public override bool AddTo(IniFileInfo iniFileInfo)
                {
                    iniFileInfo.Sections.Add(this);
                    return true;
                }
            }

            // An unknown line
            private class IniUnknown : IniComment
            {
                public IniUnknown()
                    : base("")
                {
                    // Overrides the Comment type set by the base constructor.
                    m_elementType = ElementType.Unknown;
                }

                public IniUnknown(string line)
                    : base(line)
                {
                    m_elementType = ElementType.Unknown;
                }

                /// <summary>
                /// Returning false makes any unrecognised line fail the file load.
                /// </summary>
                public override bool AddTo(IniFileInfo iniFileInfo)
                {
                    // We don't want these
                    return false;
                }
            }

            // The external reference for Ini Files
            private class IniFileInfo
            {
                private string m_fileName;
                private DateTime m_lastModifiedTime;
                private List<IniSection> m_lstSections;

                public IniFileInfo()
                {
                    m_fileName = "";
                    m_lstSections = new List<IniSection>();
                    m_lstSections.Clear();
                }

                public string FileName
                {
                    get { return m_fileName; }
                    set { m_fileName = value; }
                }

                public DateTime LastModifiedTime
                {
                    get { return m_lastModifiedTime; }
                    set { m_lastModifiedTime = value; }
                }

                public int NumSections
                {
                    get { return m_lstSections.Count; }
                }

                public List<IniSection> Sections
                {
                    get { return m_lstSections; }
                }

                /// <summary>
                /// Any error reading the write time counts as a change, which forces a reload.
                /// </summary>
                public bool FileHasChanged
                {
                    get
                    {
                        // Get the change time of the file,and return true if they are not the same (it was updated after read) or there was an error
                        try
                        {
                            DateTime tempTime = File.GetLastWriteTime(FileName);
                            return (tempTime != LastModifiedTime);
                        }
                        catch
                        {
                        }
                        return true;
                    }
                }
            }

            // The enumeration form of the ElementType
            private enum ElementType
            {
                Comment,
                Section,
                Key,
                Unknown
            }
        } // End of class GenericOSIniFile

    }// End of class IniFile

}

// End of Namespace
