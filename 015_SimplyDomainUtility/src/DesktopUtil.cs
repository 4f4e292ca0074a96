using System;
using System.Runtime.InteropServices;

namespace Simply.Domain.Utility
{
	/// <summary>
    /// This is a variation of the legacy DesktopUtilSW class. It is designed to provide
    /// services that the legacy code provides, but only as long as we need them.
    /// </summary>
	public class DesktopUtil
	{
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
		
        private static DesktopUtil m_util;

        private int m_homeWindow = 0;

        public DesktopUtil()
        {
        }

        public int HomeWindowHandle
        {
            get
            {
                return m_homeWindow;
            }
            set
            {
                m_homeWindow = value;
            }
        }

        /// <summary>
        /// DesktopUtil is implemented as a singleton.  This will create the instance and
        /// return it.
        /// </summary> 
        public static DesktopUtil Instance
        {
            get
            {
                if (m_util == null)
                {
                    m_util = new DesktopUtil();
                }
                return m_util;
            }
        }

        /// <summary>
        /// Send a message to the HomeWindow, which will cascade the message to the entire
        /// tree, spawning a PayablesLedger by the id of the vendor passed in as Record ID
        /// </summary>
        public void OpenVendorLedger(int recID)
        {
            // The record id travels in lParam; the home window handle must be set first, otherwise
            // the message goes to handle zero.
            SendMessage((IntPtr) m_homeWindow, 1051, IntPtr.Zero, (IntPtr)recID);
        }
	}
}
