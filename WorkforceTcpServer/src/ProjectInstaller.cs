using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace WorkforceTcpServer
{
    /// <summary>
    /// Registers Service1 with the service manager (Program's /install and /uninstall), started
    /// automatically under the local system account.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        internal const string ServiceName = "WorkforceTcpServer";

        public ProjectInstaller()
        {
            Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
            Installers.Add(new ServiceInstaller { ServiceName = ServiceName, DisplayName = "Workforce TCP Server", StartType = ServiceStartMode.Automatic });
        }
    }
}
