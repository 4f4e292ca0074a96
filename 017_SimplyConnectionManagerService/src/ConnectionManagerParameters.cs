/*
 * Carries the two start-up tuning values, connection attempts and buffer pool size, to the code
 * that launches a database server. Both fields hold IniFileReader's defaults until a caller
 * overwrites them with values read from the ini file.
 */
using System;

namespace Simply.ConnectionManagerService
{
    [Serializable]
    public class ConnectionManagerParameters
    {
        private int m_connectionAttempts = IniFileReader.DEFAULT_CONNECTION_ATTEMPTS;   // number of attempts to check database server is fisrt launched
        private int m_bufferPoolSize = IniFileReader.DEFAULT_BUFFER_POOL_SIZE;  // memory allocated for buffer pool in Mega Bytes.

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

        /// <summary>
        /// Formats the buffer pool size with a trailing M, so 256 becomes "256M". Zero gives "0M",
        /// and a negative value keeps its sign.
        /// </summary>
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
