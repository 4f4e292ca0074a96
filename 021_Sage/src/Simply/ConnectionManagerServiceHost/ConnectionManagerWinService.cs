/*
 * Windows service host that makes the connection manager available through .NET Remoting on an IPC
 * channel and a TCP channel. On start it reads ports and the connection limit from the ini reader,
 * passes them to the database server instance manager, checks server status, opens both channels
 * and registers the connection manager type as a singleton. Any exception is written to the
 * startup log, and the service still reports that it started. On stop it unregisters both channels
 * and waits briefly. ProjectInstaller registers the service to run as LocalSystem and start
 * automatically, with names taken from resource strings after tag replacement.
 */
using System;
using System.Collections;
using Sage.Simply.Globals;
using System.ServiceProcess;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO.Pipes;
using System.Runtime.Remoting.Channels.Ipc;
using System.Security.Principal;

using Simply.ConnectionManagerService;

namespace Simply.ConnectionManagerServiceHost
{
	public class ConnManagerServiceHost : ServiceBase
	{
		private TcpChannel m_channel_Tcp;
		private IpcChannel m_channel_Ipc;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The resource-based name assigned after InitializeComponent overrides the fixed name set
		/// there.
		/// </summary>
		public ConnManagerServiceHost()
		{
			// This call is required by the Windows.Forms component designer.
			InitializeComponent();

			// This is the name of the service that appears in the services window
			this.ServiceName = SimplyConstants.ReplaceSimplyTags(Resources.STRING_SERVICENAME);
		}

		protected override void OnStart(string[] args)
		{
            // Startup logging is on only for the span of OnStart and is switched off again at its
            // end.
            ConnectionManagerService.ConnectionManagerService.EnableStartupLog(true);
            ConnectionManagerService.ConnectionManagerService.WriteStartupLog("===================================================");
            ConnectionManagerService.ConnectionManagerService.WriteStartupLog("\n\n");
            ConnectionManagerService.ConnectionManagerService.WriteStartupLog("calling OnStart()");
            try
            {
                // Exceptions are logged and swallowed, so a failure partway through leaves any
                // channels already registered in place and skips the steps after it.
                RegisterSimplyDatabaseChannels();
            }
            catch (Exception e)
            {
                ConnectionManagerService.ConnectionManagerService.WriteStartupLog("Unhandled Exception thrown: \n\n" + e.ToString());
            }
			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("done OnStart()");
			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("\n\n");
			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("===================================================");
			ConnectionManagerService.ConnectionManagerService.EnableStartupLog(false);
		}

		/// <summary>
		/// Channels left null by a failed start are skipped by UnRegisterSimplyDatabaseChannels.
		/// </summary>
		protected override void OnStop()
		{
			// Free up the ports, so that the server isn't expecting any more communication
			UnRegisterSimplyDatabaseChannels();

			// Wait 3 seconds to give database servers a chance to shut
			// down gracefully
			Thread.Sleep(3000);
		}

		//---------------------------------------------------------

		private void RegisterSimplyDatabaseChannels()
		{
			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("calling RegisterSimplyDatabaseChannels()");
			int connMgrPort;
			int startPort;
			int endPort;
			int maxConn;

			ConnectionManagerService.ConnectionManagerService connectionManager = new ConnectionManagerService.ConnectionManagerService();

			// Read the properties from the file to configure some things (number of ports, etc)
			IniFileReader iniFileReader = ConnectionManagerService.ConnectionManagerService.GetIniFileReader();
			// Settings have to be read before the properties below are taken from the reader.
			iniFileReader.ReadInitSettings();

			// Read the settings from the file
			connMgrPort = iniFileReader.ConnectionManagerPort;
			startPort = iniFileReader.DatabaseServerStartPort;
			endPort = iniFileReader.DatabaseServerEndPort;
			maxConn = iniFileReader.MaxConnections;

			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("connMgrPort: " + connMgrPort);
			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("startPort: " + startPort);
			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("endPort: " + endPort);
			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("maxConn: " + maxConn);


			// Set the ports that the connection manager can use to create database servers
			connectionManager.GetDatabseServerInstanceManager().SetDatabaseServerPortRange(startPort, endPort);

			// Set the port that the DatabaseServerInstamceManager can use exclusively
			connectionManager.GetDatabseServerInstanceManager().DatabaseServerInstanceManagerPort = connMgrPort;

			// Set the maximum number of connections that can be made (ie number of servers that can be created)
			connectionManager.GetDatabseServerInstanceManager().MaxConnections = maxConn;

			// All configuration is applied before any channel opens, so no client can connect
			// while the limits are still unset.
			connectionManager.GetDatabseServerInstanceManager().CheckServerStatus();

			// Create the communication channel for clients to talk to the connection manager
			SetupIPCChannel();
			// The TCP channel listens on the same port given to the instance manager as
			// DatabaseServerInstanceManagerPort; IPC is set up first, and an IPC failure
			// propagates to OnStart, which skips TCP and the registration below.
			SetupTCPChannel(connMgrPort);

			// Registered after both channels exist, so clients reach the type at this URI over
			// either channel; Singleton mode makes remoting create one instance on the first call
			// and reuse it for all clients.
			RemotingConfiguration.RegisterWellKnownServiceType(
				  typeof(ConnectionManagerService.ConnectionManagerService), // classtype
				  "SimplyAccountingDatabaseConnectionManager",				// uri
				  WellKnownObjectMode.Singleton);							// mode

			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("done RegisterSimplyDatabaseChannels()");
		}

		private void SetupTCPChannel(int connMgrPort)
		{
			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("calling SetupTCPChannel()");
			// The channel properties, including the listening port, come from FilePath.
			IDictionary props = FilePath.Instance.GetTcpChannelConfigProperties("channelTcp1", connMgrPort);

			try
			{
				// A failure here is only logged: the service carries on with IPC alone and
				// m_channel_Tcp stays null.
				m_channel_Tcp = new TcpChannel(props, null, null);
				ChannelServices.RegisterChannel(m_channel_Tcp, false);
			}
			catch (System.Exception e)
			{
				ConnectionManagerService.ConnectionManagerService.WriteStartupLog("SetupTCPChannel() failed: \n\n" + e.ToString());
			}
			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("done SetupTCPChannel()");
		}
		
		private void SetupIPCChannel()
		{
			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("calling SetupIPCChannel()");
			IDictionary props = new System.Collections.Hashtable();
			props["name"] = "channelIpc1";
			props["priority"] = "20";
			// Local named-pipe name that clients connect to; authorizedGroup limits which accounts
			// may connect, and exclusiveAddressUse set to false keeps the pipe from being held
			// exclusively.
			props["portName"] = "localhost:SimplyAccountingDatabaseIPCSeverEnd";
			props["authorizedGroup"] = FilePath.Instance.GetIpcSecurityGroupName(Resources.STRING_SECURITYGROUP_EVERYONE);
			props["exclusiveAddressUse"] = false;

			m_channel_Ipc = new IpcChannel(props, null, null);
			ChannelServices.RegisterChannel(m_channel_Ipc, false);
			ConnectionManagerService.ConnectionManagerService.WriteStartupLog("calling SetupIPCChannel()");
		}

		private void UnRegisterSimplyDatabaseChannels()
		{
			// The null checks cover channels that were never created because setup failed or never
			// ran.
			if (m_channel_Tcp != null)
				ChannelServices.UnregisterChannel(m_channel_Tcp);
			if (m_channel_Ipc != null)
				ChannelServices.UnregisterChannel(m_channel_Ipc);
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Sets a fixed service name, which the constructor then replaces; power-event and shutdown
		/// notifications are enabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.CanHandlePowerEvent = true;
			this.CanShutdown = true;
			this.ServiceName = "Simply 50 Database Connection Manager";
		}

		#endregion
	}

	/// <summary>
	/// Process entry point that hands the service to the service control manager.
	/// </summary>
	static class ConnectionManagerWinService
	{
		/// <summary>
		/// The main entry point for the process
		/// </summary>
		static void Main()
		{
			ServiceBase[] ServicesToRun;

			ServicesToRun = new ServiceBase[] 
			{ 
				new Simply.ConnectionManagerServiceHost.ConnManagerServiceHost()
			};
			// Blocks while the service control manager runs the service, so the process is meant
			// to be started by that manager and not directly.
			ServiceBase.Run(ServicesToRun);
		}
	}


	/// <summary>
	/// RunInstaller(true) lets installation tools find this installer in the assembly.
	/// </summary>
	[RunInstaller(true)]
	public class ProjectInstaller : Installer
	{
		private System.ComponentModel.IContainer components = null;
		private System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
		private System.ServiceProcess.ServiceInstaller serviceInstaller1;

		public ProjectInstaller()
		{
			// This call is required by the Windows.Forms component designer.
			InitializeComponent();

			// Get the name, description and display name of the service
			this.serviceInstaller1.Description = SimplyConstants.ReplaceSimplyTags(Resources.STRING_SERVICEINSTALLER_DESCRIPTION);
			// These resource-based values replace the Description and ServiceName set in
			// InitializeComponent, after their tags are replaced.
			this.serviceInstaller1.DisplayName = SimplyConstants.ReplaceSimplyTags(Resources.STRING_SERVICEINSTALLER_DISPLAYNAME);
			this.serviceInstaller1.ServiceName = SimplyConstants.ReplaceSimplyTags(Resources.STRING_SERVICEINSTALLER_NAME);
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs as LocalSystem, so no username or password is needed, and the service starts
		/// automatically at boot.
		/// </summary>
		private void InitializeComponent()
		{
			this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
			this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();
			// 
			// serviceProcessInstaller1
			// 
			this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			this.serviceProcessInstaller1.Password = null;
			this.serviceProcessInstaller1.Username = null;
			// 
			// serviceInstaller1
			// 
			this.serviceInstaller1.Description = "connection";
			this.serviceInstaller1.ServiceName = "Sage 50 Database Connection Manager";
			this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstaller1});

		}

		#endregion
	}
}
