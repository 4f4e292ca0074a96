/*
 * Keeps a most-recent-first list of company file names, stored as one '|'-separated string in the
 * profile's LastFiveCompanies value. LoadFileList reads that string into the list, AddFileName
 * moves a name to the front, and SaveFileList writes at most five names back, so a sixth name
 * added drops off at the next save.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.HomeWindows {
    public class CompanyList {
        private const int MaxFiles = 5;
        private const char SplitChar = '|';
        private List<string> m_fileList;

        public CompanyList() {
            m_fileList = new List<string>();
        }

        public List<string> CompanyFileList {
            get {
                return m_fileList;
            }
            set { }
        }

        public void LoadFileList() {
            m_fileList.Clear();

            string lastFiveCompanies = Profile.Instance.LastFiveCompanies;

            // An empty stored string leaves the list empty; otherwise "a|b|c" splits into three
            // entries, and anything past the fifth entry is cut.
            if (lastFiveCompanies.Length > 0) {
                m_fileList = new List<string>(lastFiveCompanies.ToString().Split(SplitChar));

                if (m_fileList.Count > MaxFiles) {
                    m_fileList.RemoveRange(MaxFiles, m_fileList.Count - MaxFiles);
                }
            }

        }

        public void SaveFileList() {
            StringBuilder formattedList = new StringBuilder(2048);
            int count = 0;
            foreach (string fileName in m_fileList) {
                if (count == MaxFiles) {
                    break;
                }

                formattedList.Append(fileName);

                // No separator follows the fifth name or the last list entry, so three names save
                // as "a|b|c".
                if (count != 4 && count != m_fileList.Count - 1) {
                    formattedList.Append(SplitChar.ToString());
                }

                count++;
            }

            Profile.Instance.LastFiveCompanies = formattedList.ToString();
        }

        public void AddFileName(string fileName) {
            // Remove the actual filename from list if already there, to be added at top
            m_fileList.Remove(fileName);

            m_fileList.Insert(0, fileName);
        }
    }
}
