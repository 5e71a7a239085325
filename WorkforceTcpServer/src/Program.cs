/*
 * Entry point that registers or removes the Windows service through a transacted installer when
 * the first argument is /install or /uninstall. Any other case hands a Service1 instance to the
 * service control manager to run.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using System.ServiceProcess;

namespace WorkforceTcpServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string parameter = null;
            if (args.Length > 0)
                parameter = args[0];
            // Only the first argument is read, lowercased before comparing, so /INSTALL also
            // matches; no argument or an unrecognised one falls through to running as a service.
            if (parameter != null && parameter.ToLower() == "/install")
            {
                Console.WriteLine("installing service");
                var ti = new TransactedInstaller();
                var pi = new ProjectInstaller();
                ti.Installers.Add(pi);
                // The installer context takes the executable's location as /assemblypath, naming
                // the binary the service is registered to run.
                string path = string.Format("/assemblypath={0}",
                   Assembly.GetExecutingAssembly().Location);
                string[] cmdline = { path };
                var ctx = new InstallContext("", cmdline);
                ti.Context = ctx;
                // A transacted install rolls back all added installers if any step fails; the
                // empty Hashtable receives saved install state.
                ti.Install(new Hashtable());
            }
            else if (parameter != null && parameter.ToLower() == "/uninstall")
            {
                Console.WriteLine("uninstalling service");
                var ti = new TransactedInstaller();
                var pi = new ProjectInstaller();
                ti.Installers.Add(pi);
                string path = string.Format("/assemblypath={0}",
                   Assembly.GetExecutingAssembly().Location);
                string[] cmdline = { path };
                var ctx = new InstallContext("", cmdline);
                ti.Context = ctx;
                ti.Uninstall(null);
            }
            else
            {
                ServiceBase.Run(new ServiceBase[]
                {
                    new Service1()                
                });
            }
        }
    }
}
