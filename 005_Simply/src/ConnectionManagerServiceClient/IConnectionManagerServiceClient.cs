/*
 * Declares the operations of a connection manager client. Most take a database path or port and
 * report their outcome as a ConnectionManagerError. Ref parameters carry extra results back, such
 * as a host name, port or running flag. Ping takes nothing, and the channel methods return
 * nothing.
 */
using System.IO;
using Simply.ConnectionManagerService;

namespace Simply.ConnectionManagerServiceClient
{
	public interface IConnectionManagerServiceClient
	{
		ConnectionManagerError GetConnectionInfo(string dbPath, ref string hostNam, ref string port);

		DriveType GetDriverType(ref string dbPath);

		ConnectionManagerError StartClient(string dbPath, ref string hostNam);

		ConnectionManagerError GetConnection(string dbPath, ref string dbPort, string dbVersion);

		ConnectionManagerError CloseDbServer(string dbPort, bool CheckConnections);

		ConnectionManagerError CloseDbServerByPath(string dbPath, bool CheckConnections);

		ConnectionManagerError SignalToCloseDbServer(string dbPort);

		ConnectionManagerError IsServerRunning(string dbPath, ref bool serverRunning);

		ConnectionManagerError Ping();

		void RegisterChannels();

		void UnregisterChannels();
	}
}
