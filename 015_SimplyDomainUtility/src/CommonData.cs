namespace Simply.Domain.Utility
{
    /// <summary>
    /// Model class for managing data contained in the core.dll packages.
    /// </summary>
    public class CommonData
    {
        public string AppName
        {
            get { return m_AppName;}
            set { m_AppName = value;}
        }

        public string CopyrightStr1
        {
            get { return m_CopyrightStr1;}
            set { m_CopyrightStr1 = value;}
        }

        public string CopyrightStr2
        {
            get { return m_CopyrightStr2;}
            set { m_CopyrightStr2 = value;}
        }

        public string CopyrightStr3
        {
            get { return m_CopyrightStr3;}
            set { m_CopyrightStr3 = value;}
        }

        public string CopyrightStr4
        {
            get { return m_CopyrightStr4;}
            set { m_CopyrightStr4 = value;}
        }

        public string CompanyName
        {
            get { return m_CompanyName;}
            set { m_CompanyName = value;}
        }

        public string UserName
        {
            get { return m_UserName;}
            set { m_UserName = value;}
        }

        public string KeyCode
        {
            get { return m_KeyCode;}
            set { m_KeyCode = value;}
        }

        /// <summary>
        /// Kept as text, unlike the short version numbers in AssemblyData; it is not parsed or
        /// checked here.
        /// </summary>
        public string VerNum
        {
            get { return m_VerNum;}
            set { m_VerNum = value;}
        }

        public string Serial
        {
            get { return m_Serial;}
            set { m_Serial = value;}
        }

        public string PayrollID
        {
            get { return m_PayrollID;}
            set { m_PayrollID = value;}
        }

        public string ClientID
        {
            get { return m_ClientID;}
            set { m_ClientID = value;}
        }

        public string Reserved
        {
            get { return m_Reserved;}
            set { m_Reserved = value;}
        }

        /// <summary>
        /// Initialised to string.Empty so that getters return null only after a caller has assigned
        /// null.
        /// </summary>
        private string m_AppName          = string.Empty;
        private string m_CopyrightStr1    = string.Empty;
        private string m_CopyrightStr2    = string.Empty;
        private string m_CopyrightStr3    = string.Empty;
        private string m_CopyrightStr4    = string.Empty;
        private string m_CompanyName      = string.Empty;
        private string m_UserName         = string.Empty;
        private string m_KeyCode          = string.Empty;
        private string m_VerNum           = string.Empty;
        private string m_Serial           = string.Empty;
        private string m_PayrollID        = string.Empty;
        private string m_ClientID         = string.Empty;
        private string m_Reserved         = string.Empty;
        
    }
}
