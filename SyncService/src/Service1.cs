/*
 * Runs the sync contract as a Windows service. The constructor builds a ServiceHost for
 * Sync.Library.SyncService with one WSHttpBinding endpoint at the configured address. OnStart
 * makes sure the server database has this version's scope template and then opens the host, and
 * OnStop closes it. RunInForeground drives the same OnStart and OnStop from a console. Every
 * failure is logged as fatal and rethrown, so the service manager or the console sees it.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.ServiceProcess;
using System.Threading;
using Sync.Library;
using WorkforceUpgrade.DLL;

namespace SyncService
{
    public class Service1 : ServiceBase
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Service1));

        private System.ComponentModel.IContainer components;

        // A plain ServiceHost: under Mono a WebServiceHost with this WSHttpBinding endpoint fails at Open.
        ServiceHost host;
        public Service1()
        {
            try
            {
                InitializeComponent();
                // the address to listen on comes from the program's settings (appSettings "SyncAddress")
                Uri baseAddress = new Uri(ConfigurationManager.AppSettings["SyncAddress"]);

                // create the serviceHost
                host = new ServiceHost(typeof(Sync.Library.SyncService));

                // No security, reliable sessions on, and up to 60 minutes each to open, receive
                // and send before timing out.
                WSHttpBinding wb = new WSHttpBinding();
                // Int32.MaxValue lifts the message and buffer-pool size limits to their highest
                // value.
                wb.MaxReceivedMessageSize = Int32.MaxValue;
                wb.MaxBufferPoolSize = Int32.MaxValue;
                wb.Security.Mode = SecurityMode.None;
                wb.ReliableSession.Enabled = true;
                wb.OpenTimeout = TimeSpan.FromMinutes(60);
                wb.ReceiveTimeout = TimeSpan.FromMinutes(60);
                wb.SendTimeout = TimeSpan.FromMinutes(60);
                //Disable max size check for buffers as the sync is a set of itterated calls
                wb.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
                wb.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                wb.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
                wb.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;

                // Registered before the host is opened, so a fault at any later point is logged.
                host.Faulted += new EventHandler(host_Faulted);

                host.AddServiceEndpoint(typeof(ISyncContract), wb, baseAddress);

            }
            catch (Exception ex)
            {
                log.Fatal(ex.Message, ex);
                // A missing SyncAddress setting ends here, because the Uri constructor throws on
                // null.
                throw;
            }
        }

        void host_Faulted(object sender, EventArgs e)
        {
            log.Warn("FAULTED");

        }

        protected override void OnStart(string[] args)
        {
            try
            {
                // The server's database gets this version's scope template, from the schema, when it lacks it.
                WorkforceDbSynchroniser synchroniser = new WorkforceDbSynchroniser();
                if (!synchroniser.HasScopeVersion(WorkforceDbSchema.TemplateVersion))
                    synchroniser.CreateScopeTemplate(WorkforceDbSchema.TemplateVersion, new WorkforceDbSchema());
                // The host opens only after the template step succeeds. If that step throws,
                // clients are never served.
                host.Open();
            }
            catch (Exception ex)
            {
                log.Fatal(ex.Message, ex);
                throw;
            }
        }

        protected override void OnStop()
        {
            try
            {
                host.Close();
            }
            catch (Exception ex)
            {
                log.Fatal(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the service in the foreground (no service manager) until Ctrl+C.
        /// </summary>
        internal void RunInForeground()
        {
            var stop = new ManualResetEvent(false);
            // Cancelling the event keeps Ctrl+C from ending the process, so control passes WaitOne
            // and OnStop closes the host.
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            // OnStart does not read its args, so null is passed.
            OnStart(null);
            // Endpoints[0] is the single endpoint added in the constructor.
            Console.WriteLine("Sync service listening on {0}; Ctrl+C stops it.", host.Description.Endpoints[0].Address.Uri);
            stop.WaitOne();
            OnStop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "Service1";
        }
    }
}
