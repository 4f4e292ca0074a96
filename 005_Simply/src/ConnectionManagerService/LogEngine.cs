/*
 * Provides one shared logger. The first read of Instance picks a FileLogEngine if the log folder
 * already exists, or else the base LogEngine, whose methods do nothing. It then starts that
 * engine. FileLogEngine writes indented text to a numbered .log file in that folder. Once 00.log
 * to 99.log all exist, it reuses the oldest. Callers make the same calls whichever engine they
 * get.
 */
using System;
using System.IO;
using System.Text;

namespace Simply.ConnectionManagerService
{
	internal class LogEngine
	{
		private static LogEngine m_instance = null;

		public static LogEngine Instance
		{
			get
			{
				// only one thread can execute the body at any one time
				// second thread will wait until first done
				lock(m_lock)
				{
					if (m_instance == null)
					{
						// The folder is checked only on first access. Creating it later does not
						// turn an already built no-op engine into a file logger.
						if (Directory.Exists(FileLogEngine.LogFolder))
						{
							m_instance = new FileLogEngine();
						}
						else 
						{
							m_instance = new LogEngine();
						}
						// StartLog runs only here, inside the lock, so each instance opens a file
						// at most once.
						m_instance.StartLog();
					}
					return m_instance; 
				}
			}
		}

		private static readonly object m_lock = new object();

		public LogEngine()
		{
		}

		public virtual void StartLog()
		{
		}

		public virtual void EndLog()
		{
		}

		public virtual void SaveLog()
		{
		}

		public virtual void Indent()
		{
		}

		public virtual void Unindent()
		{
		}

		public virtual void WriteText(string text)
		{
		}

		public virtual void WriteLine(string line)
		{
		}

		public virtual void WriteException(Exception exception)
		{
		}
	}

	internal class FileLogEngine : LogEngine
	{
		private const string LOGFILE_PATH = @"Simply\ConnectionManager\Logs";
		private const string INDENTSTRING = @"    ";

		private string m_logFileName;
		private TextWriter m_logWriter;
		private bool m_saveOnWrite;
		private string m_currentIndent = string.Empty;

		public FileLogEngine()
		{
			m_logFileName = "";
			m_logWriter = null;
			// Flushing after every write is the default, so each line reaches the file at once.
			m_saveOnWrite = true;
			m_currentIndent = string.Empty;
		}

		public static string LogFolder
		{
			get
			{
				// Appends a backslash and LOGFILE_PATH to the Personal special folder, giving
				// three nested subfolders under it.
				return new StringBuilder(Environment.GetFolderPath(Environment.SpecialFolder.Personal))
					.AppendFormat(@"\{0}", LOGFILE_PATH).ToString();
			}
		}
 
		public bool SaveOnWrite
		{
			get { return m_saveOnWrite; }
			set { m_saveOnWrite = value; }
		}

		public override void StartLog()
		{
			if (m_logWriter == null)
			{
				try
				{
					m_currentIndent = string.Empty;
					m_logFileName = GetNextLogFileName();
					// StreamWriter overwrites the chosen file. If the name is empty or the open
					// fails, the catch leaves the writer null, and every write becomes a no-op.
					m_logWriter = new StreamWriter(m_logFileName);
				}
				catch (Exception) // file open failed, we don't log in this case
				{
					m_logWriter = null;
				}
			}
		}

		public override void EndLog()
		{
			if (m_logWriter != null)
			{
				m_logWriter.Flush();
				m_logWriter.Close();
				m_logFileName = "";
				m_logWriter = null;
				// Clearing the writer lets a later StartLog open a fresh file, because StartLog
				// acts only when the writer is null.
				m_currentIndent = string.Empty;
			}
		}

		public override void SaveLog()
		{
			if (m_logWriter != null)
			{
				m_logWriter.Flush();
			}
		}

		public override void Indent()
		{
			m_currentIndent += INDENTSTRING;
		}

		public override void Unindent()
		{
			// Indentation never goes below empty; when it is already empty, Unindent does nothing.
			if (m_currentIndent.Length >= INDENTSTRING.Length)
			{
				m_currentIndent = m_currentIndent.Remove(0, INDENTSTRING.Length);
			}
		}

		public override void WriteText(string text)
		{
			if (m_logWriter == null)
				return;

			m_logWriter.Write(m_currentIndent + text);

			if (SaveOnWrite)
			{
				SaveLog();
			}
		}

		public override void WriteLine(string line)
		{
			if (m_logWriter == null)
				return;

			m_logWriter.WriteLine(m_currentIndent + line);

			if (SaveOnWrite)
			{
				SaveLog();
			}
		}

		public override void WriteException(Exception exception)
		{
			WriteLine(exception.Message);
			WriteLine(exception.StackTrace);
		}

		string GetNextLogFileName()
		{
			string logFolder = LogFolder;

			if (!Directory.Exists(logFolder))
			{
				Directory.CreateDirectory(logFolder);
			}

			// generate new file name
			string fileName = "";
			int i = 0;
			// 
			// first find a location which is unique
			do
			{
				// Example: if 00.log and 01.log exist, the loop stops at 02.log. After 99.log is
				// checked, i is 100, so the loop ends even if that file exists.
				fileName = logFolder + @"\" + i.ToString("00") + ".log";
				i++;
			}
			while (File.Exists(fileName) && i < 100);
			// if all are taken, look for the one to delete
			if (File.Exists(fileName))
			{
				// first delete the LRU file
				string lru = "";
				DateTime lruDate = new DateTime();
				DateTime date = new DateTime();
				for (i=0; i < 100; i++)
				{
					fileName = logFolder + @"\" + i.ToString("00") + ".log";
					date = File.GetCreationTime(fileName);
					// i == 0 seeds the search. After that, only a strictly older creation time
					// replaces the candidate, so ties keep the lowest number.
					if (i == 0 || date.CompareTo(lruDate) < 0)
					{
						lru = fileName;
						lruDate = date;
					}
				}
				fileName = lru;
				try
				{
					// On IOException the method returns an empty name. That makes StartLog's
					// StreamWriter constructor throw, so logging stays off.
					File.Delete(fileName);
				}
				catch (IOException)
				{
					// if this file is locked then fail
					return "";
				}
			}

			return fileName;
		}
	}
}
