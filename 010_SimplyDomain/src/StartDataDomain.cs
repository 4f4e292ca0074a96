/*
 * Holds the choice of how to start: sample data, new company, restore backup, select a data file,
 * or reopen the last company. The constructor loads the saved choice, the last opened file and the
 * show-select flag from the profile. It falls back to sample data when the saved value is above
 * LASTCOMPANY, or when the last company is chosen but no file name is known. The boolean
 * properties such as SelectSampleData each compare DataType with one value, and SaveOptions writes
 * the flag and the choice back to the profile.
 */
namespace Simply.Domain
{
    public class StartDataDomain
    {
        public enum STARTDATATYPE : int
        {
            SAMPLEDATA = 0,
            NEWCOMPANY,
            RESTOREBACKUP,
            SELECTDATA,
            LASTCOMPANY,                // Will open the last company only if Profile::LastOpenedSelectionIsChoosenDefault is true
        };

        public bool ShowSelectData
        {
            get { return m_showSelectData; }
            set { m_showSelectData = value; }
        }

        public STARTDATATYPE DataType
        {
            set 
            {
                // Compares the numeric values. For example, 7 becomes SAMPLEDATA, while 3
                // (SELECTDATA) is stored as given.
                if ((short)value > (short)STARTDATATYPE.LASTCOMPANY)
                {
                    // Default to sample data
                    // Same as in Profile.cs
                    m_dataType = STARTDATATYPE.SAMPLEDATA;
                }
                else
                {
                    m_dataType = value;
                }
            }

            get 
            { 
                return m_dataType; 
            }
        }

        public string DataFileLastOpened
        {
            set { m_dataFile = value; }
            get { return m_dataFile; }
        }

        public string DataFileToOpen 
        {
            set { m_fileToOpen = value;}
            get { return m_fileToOpen; }
        }

        public void SetLastCompanyToOpen()
        {
            // DataFileToOpen stays empty until this method or its setter runs.
            m_fileToOpen = DataFileLastOpened;
        }

        public void SaveOptions()
        {
            Profile.Instance.ShowSelectData = ShowSelectData;
            // The enum is saved as its int value, which is the same form the constructor casts
            // back.
            Profile.Instance.ShowSelectDataTypeDefault = (int) DataType;
        }

        public bool SelectSampleData
        {
            get { return (STARTDATATYPE.SAMPLEDATA == DataType); }
        }

        public bool CreateNewCompany
        {
            get { return (STARTDATATYPE.NEWCOMPANY == DataType); }
        }

        public bool RestoreBackUp
        {
            get { return (STARTDATATYPE.RESTOREBACKUP == DataType); }
        }

        public bool SelectDataFile
        {
            get { return (STARTDATATYPE.SELECTDATA == DataType); }
        }

        public bool LastOpenedCompany
        {
            get { return (STARTDATATYPE.LASTCOMPANY == DataType); }
        }

        private STARTDATATYPE m_dataType;
        private string m_dataFile;  // the last data file I open
        /// <summary>
        /// Starts empty, unlike m_dataFile, which the constructor fills.
        /// </summary>
        private string m_fileToOpen = "";
        private bool m_showSelectData;

        public StartDataDomain()
        {
            // The profile integer is cast straight to the enum, so it is range-checked next.
            m_dataType = (STARTDATATYPE) Profile.Instance.ShowSelectDataTypeDefault;
            if (m_dataType > STARTDATATYPE.LASTCOMPANY)
            {
                // Default to sample data
                // Same as in Profile.cs
                m_dataType = STARTDATATYPE.SAMPLEDATA;
            }
            m_dataFile = Profile.Instance.DataFileLastOpened;

            // An empty name from the profile triggers a second lookup in the local profile.
            if (m_dataFile.Length == 0)
            {
                 m_dataFile = Profile.Instance.GetDataFileFromLocalProf();
            }

            // LASTCOMPANY with no file name from either source has nothing to reopen, so sample
            // data is chosen instead.
            if (m_dataFile.Length == 0 && m_dataType == STARTDATATYPE.LASTCOMPANY)
            {
                m_dataType = STARTDATATYPE.SAMPLEDATA;
            }

            m_showSelectData = Profile.Instance.ShowSelectData;
        }
    }
}
