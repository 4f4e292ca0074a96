/*
 * Locates Learning Centre content in folders beside the running executable. BuildURL returns a
 * file URL to the help page, with the application version as a query value. OpenTutorial maps a
 * tutorial id to an English and a French program and starts the one that matches the interface
 * language, falling back to the other language's program. If neither program exists, it shows a
 * stop alert instead.
 */
using System;
using System.Diagnostics;
using System.IO;
using Simply.Domain.Utility;

namespace Simply.Domain.HtmlUtil
{
	/// <summary>
	/// Domain for the Learning Centre.
	/// </summary>
	public static class SimplyLearningCentreDomain
	{
		#region Public Methods
		public static string BuildURL()
		{
			// The folder is the executable path cut before its last backslash, so
			// "C:\App\prog.exe" gives "C:\App"; with no backslash, LastIndexOf returns -1 and
			// Substring throws.
			string strPath =  System.Windows.Forms.Application.ExecutablePath.Substring(0, System.Windows.Forms.Application.ExecutablePath.LastIndexOf('\\'));

			return string.Format("file:///{0}\\help\\{1}?ver={2}", strPath, 
				VersionFactoryDomain.Instance.LearningCentreFile, 
				AccountantEdFactoryDomain.Instance.GetSimplyAppVersion);
		}

		public static void OpenTutorial(string tutorialId)
		{
			string strPath =  System.Windows.Forms.Application.ExecutablePath.Substring(0, System.Windows.Forms.Application.ExecutablePath.LastIndexOf('\\'));

			string strEnglishExe;
			string strFrenchExe;

			// Each known id maps to a pair of programs in the learn subfolder; an unrecognised id
			// returns without starting anything and without an alert.
			if (tutorialId == "payroll_tutorial")
			{
				strEnglishExe = String.Format("{0}\\learn\\Payroll.exe", strPath);
				strFrenchExe = String.Format("{0}\\learn\\Payroll_fr.exe", strPath);
			}
			else if (tutorialId == "setup_tutorial")
			{
				strEnglishExe = String.Format("{0}\\learn\\NewBus2008.exe", strPath);
				strFrenchExe = String.Format("{0}\\learn\\NewBus2008_fr.exe", strPath);
			}
			else if (tutorialId == "whatnew_tutorial")
			{
				strEnglishExe = String.Format("{0}\\learn\\WhatsNew2008.exe", strPath);
				strFrenchExe = String.Format("{0}\\learn\\WhatsNew2008_fr.exe", strPath);
			}
			else if (tutorialId == "reports_tutorial")
			{
				strEnglishExe = String.Format("{0}\\learn\\Reports.exe", strPath);
				strFrenchExe = String.Format("{0}\\learn\\Reports_fr.exe", strPath);
			}
			else if (tutorialId == "homewindow_tutorial")
			{
				strEnglishExe = String.Format("{0}\\learn\\HomeWindow.exe", strPath);
				strFrenchExe = String.Format("{0}\\learn\\HomeWindow_fr.exe", strPath);
			}
			else
				return;

			bool bEn = false;
			bool bFr = false;

			// The interface language is tried first and the other language is the fallback, so a
			// French user with only the English program installed still gets the English tutorial.
			if (!SimplyLanguage.Instance.UseFrench())
			{
				if (File.Exists(strEnglishExe))
					bEn = true;
				else if (File.Exists(strFrenchExe))
					bFr = true;
			}
			else
			{
				if (File.Exists(strFrenchExe))
					bFr = true;
				else if (File.Exists(strEnglishExe))
					bEn = true;
			}
			
			// At most one flag is set, and the program whose flag is set becomes FileName.
			if (bEn || bFr)
			{
                // UseShellExecute is false, so the path is started directly as a program rather
                // than opened through the shell.
                Process startTut = new Process
                                       {
                                           StartInfo =
                                               {
                                                   FileName = bEn ? strEnglishExe : strFrenchExe,
                                                   Arguments = "",
                                                   WindowStyle = ProcessWindowStyle.Normal,
                                                   UseShellExecute = false,
                                                   RedirectStandardOutput = false
                                               }
                                       };


			    startTut.Start();
			}
			else
				SimplySystem.Instance.AlertInstance.StopAlert(
					new SimplyMessage(SimplyMessageId.LearningCentreMissingTutorial,
						new SimplyString("NET_Alert", "ALRT_MISSING_LCTUT")));
		}
		#endregion

	}
}
