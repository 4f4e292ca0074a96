using System;
using System.Windows.Forms;

namespace Sage.Simply.Common
{
	/// <summary>
	/// HTMLHelp implements the help methods related to HTML Help 
	/// </summary>

	public class HTMLHelp
	{
		// --------------- CALL WinHelp W/ hwndFrame
        public static void ShowHelp(Form parentForm)
        {
			// The help file path is read from the install folder.
			string helpResource = System.IO.Path.Combine(Application.StartupPath, "simply.chm");
            // The table of contents, the index and an index search for "Access" are opened one
            // after another.
            Help.ShowHelp(parentForm, helpResource, HelpNavigator.TableOfContents);
            Help.ShowHelpIndex(parentForm, helpResource);
            Help.ShowHelp(parentForm, helpResource, HelpNavigator.Index, "Access");
        }
    }
}
