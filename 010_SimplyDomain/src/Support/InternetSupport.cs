using System.Windows.Forms;
using System.Runtime.InteropServices;
using Simply.Domain.Utility;

namespace Simply.Domain.Support
{
    /// <summary>
    /// Internet access support
    /// </summary>
    public class InternetSupport
    {
        /// <summary>
        /// Native call in wininet.dll; the description flags are read but ignored by
        /// IsConnectedToInternet.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        /// <summary>
        /// Return true if a the input of url is valid
        /// </summary>
        /// <param name="url">It is updateded as trimmed string</param>
        /// <returns></returns>
        public static bool ValidURLAddress(ref string url)
        {
            url = url.Trim();
            if (0 >= url.Length)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.MsgError_NullURL, "Misc", "MISCNULLURL"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Indicate there is no internet connection
        /// </summary>
        public static void NoInternetWarning()
        {
            // Get message strings
            string msg = SimplyLanguage.Instance.GetString("NET_Misc", "WEB_NO_INTERNET");
            string caption = SimplyLanguage.Instance.GetString("NET_Misc", "WEB_APPNAME");

            // Alert user of error
            SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.MsgStop_ShowMessage, msg, caption, (int)MessageBoxIcon.None));
        }

        /// <summary>
        /// Return true if there is internet connection
        /// </summary>
        /// <returns></returns>
        public static bool IsConnectedToInternet()
        {
            int Desc;
            return InternetGetConnectedState(out Desc, 0);
        }
    }
}
