using Simply.Domain.Utility;

namespace Simply.Domain
{
	public class SelDataFileDomain : SelFileDomain
	{
		public SelDataFileDomain()
		{
			string lastDirOpen = "";
			string lastFileOpen = "";

			// Both values start empty and are filled from the profile with the last folder and
			// file opened.
			Profile.GetDataFiles(ref lastDirOpen, ref lastFileOpen);

			FileName = lastFileOpen;
			InitialDirectory = lastDirOpen;
			Filter = SimplyLanguage.Instance.GetString("Misc", VersionInfo.Instance.FileFilterStringId());
			Title = VersionInfo.Instance.ApplicationString()  + " - " + SimplyLanguage.Instance.GetString("Misc", "MISCOFILE");
			CheckFileExists = true;
			CheckPathExists = true;
		}

		/// <summary>
		/// The dialog already requires the file and path to exist, so no further check is made
		/// here.
		/// </summary>
		override public bool IsFileValid()
		{
            // This is already done.  Only valid files can be filled in, so no need to do it again.
			return true;            
		}
	}
}
