/*
 * An enum with two values: a TCP port and a pipe name.
 */
namespace Simply.ConnectionManagerService
{
	public enum PortType {TcpPort, PipeName} ;

}
