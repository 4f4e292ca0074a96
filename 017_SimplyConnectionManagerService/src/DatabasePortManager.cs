/*
 * Hands out TCP ports for database server instances within a bounded range and remembers which
 * ones are in use. A port counts as free only when it is not in the in-memory used list and does
 * not accept a localhost TCP connection. GetOneAvaliablePort only finds a port. The caller must
 * call AddUsedPort to reserve it and ReleasePort when the server stops, or the same port can be
 * handed out twice.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;



namespace Simply.ConnectionManagerService
{
    public class DatabasePortManager
    {
        private int m_minRange;
        private int m_maxRange;
        /// <summary>
        /// Ports are stored as decimal strings, so adding, releasing and looking up must all use
        /// the same text, such as "3310".
        /// </summary>
        private List<string> m_usedports;

        public DatabasePortManager(int minRange, int maxRange)
        {
            SetDatabaseServerPortRange(minRange, maxRange);
            m_usedports = new List<string>();
            m_usedports.Clear();
        }

        /// <summary>
        /// Set database server port range.
        /// If wrong range specified, default is from port 1024 to 65535
        /// </summary>
        /// <param name="minRange">Database server minimum port</param>
        /// <param name="maxRange">Database server maximum port</param>
        public void SetDatabaseServerPortRange(int minRange, int maxRange)
        {
            // Each out-of-range bound is replaced on its own: (70000, 500) becomes 1024..65535,
            // which the span check below then replaces again.
            if ((minRange < 1024) || (minRange > 65535))
            {
                minRange = 1024;
            }
            if ((maxRange < 1024) || (maxRange > 65535))
            {
                maxRange = 65535;
            }

            // Reversed bounds are swapped, so (3310, 3300) gives 3300..3310.
            if (minRange > maxRange)
            {
                m_minRange = maxRange;
                m_maxRange = minRange;
            }
            else
            {
                m_minRange = minRange;
                m_maxRange = maxRange;
            }

            // Increase of port range requires new connection
            // manager, clients assume 40 ports for this connecion manager version 
            if (m_maxRange - m_minRange > 60)
            {
                // A span over 60, for example 3000..3061 with a span of 61, is replaced entirely
                // by the ini file's default start and end ports.
                m_minRange = IniFileReader.DEFAULT_START_PORT;
                m_maxRange = IniFileReader.DEFAULT_END_PORT;
            }
        }

        public int StartPort
        {
            get
            {
                return m_minRange;
            }
        }

        public int EndPort
        {
            get
            {
                return m_maxRange;
            }
        }
        /// <summary>
        /// Get one available port in the port range
        /// </summary>
        /// <returns>String of port number, if no port is available return null</returns>
        public string GetOneAvaliablePort()
        {
            string portname = null;
            int iPort;
            bool occupied = false;
            // Scans upward from the lowest port and returns the first one that is not in the used
            // list and refuses a localhost connection. For the same state the result is always the
            // same.
            for (iPort = m_minRange; iPort <= m_maxRange; iPort++)
            {
                portname = iPort.ToString();
                if (!m_usedports.Contains(portname))
                {
                    try
                    {
                        Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        // A successful connect means something is already listening, so the scan
                        // moves on. A SocketException ends the scan at this port.
                        s.Connect("localhost", iPort);
                        s.Shutdown(SocketShutdown.Both);
                        s.Close();
                    }
                    catch (SocketException)
                    {
                        // Port is available. 
                        occupied = true;
                        break;
                    }
                }
            }
            if (occupied)
            {
                return portname;
            }
            // Reached when every port is either in the used list or accepting connections.
            // portname then holds the last port tried, but it is not returned.
            return null;
        }

        public void ReleasePort(string portinfo)
        {
            // Unknown ports are ignored, so releasing a port twice does no harm.
            if (m_usedports.Contains(portinfo))
            {
                m_usedports.Remove(portinfo);
            }
        }
        public void AddUsedPort(string portnum)
        {
            // Duplicates are ignored, so the list holds at most one entry per port.
            if (!m_usedports.Contains(portnum))
            {
                m_usedports.Add(portnum);
            }
        }

        /// <summary>
        /// Reports occupied when the port is reserved in the list or when a localhost connection to
        /// it succeeds. Only a SocketException on connect counts as free.
        /// </summary>
        public bool IsPortOccupied(int portnum)
        {
            string portstr = null;
            bool occupied = true;
            portstr = portnum.ToString();
            if (m_usedports.Contains(portstr))
            {
                return true;
            }
            try
            {
                Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                s.Connect("localhost", portnum);
                s.Shutdown(SocketShutdown.Both);
                s.Close();
            }
            catch (SocketException) 
            { 
                // Port is available again.
                occupied = false;
            }

            return occupied;
        }

    }
}
