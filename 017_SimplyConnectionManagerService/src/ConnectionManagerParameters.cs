using System;

namespace Simply.ConnectionManagerService
{
    [Serializable]
    public class ConnectionManagerParameters
    {
        private int m_connectionAttempts = 4;   // number of attempts to check database server is fisrt launched
        private int m_bufferPoolSize = 56;  // memory allocated for buffer pool in Mega Bytes.

        /// <summary>
        /// The number of attempts when checking if the mysql server is just started.
        /// </summary>
        public int ConnectionAttempts
        {
            get
            {
                return m_connectionAttempts;
            }
            set
            {
                m_connectionAttempts = value;
            }
        }

        /// <summary>
        ///The memory allocated for buffer pool in Mega Bytes.
        /// </summary>
        public int BufferPoolSize
        {
            get { return m_bufferPoolSize; }
            set { m_bufferPoolSize = value; }
        }

        public string BufferPoolSizeString
        {
            get
            {
                return ConvertNumberToString(BufferPoolSize);
            }
        }

        private string ConvertNumberToString(int value)
        {
            return (value.ToString() + 'M');
        }
    }
}
