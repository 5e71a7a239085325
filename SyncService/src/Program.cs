using System.ServiceProcess;
using System;
using log4net.Config;
using log4net.Layout;
using log4net.Appender;
using System.IO;
using log4net.Core;


namespace SyncService
{
    internal static class Program
    {
        private static void InitialiseLogging()
        {
            string logLocation = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Example Co\Workforce\Logs\";
            if (!Directory.Exists(logLocation))
            {
                Directory.CreateDirectory(logLocation);
            }

            ILayout layout = new PatternLayout("%date{ABSOLUTE} %-20logger{1} %-5level - %-2message%newline%exception");

            RollingFileAppender rollingFileAppender = new RollingFileAppender
            {
                Layout = layout,
                RollingStyle = RollingFileAppender.RollingMode.Date,
                AppendToFile = true,
                File = logLocation + "SyncServer_",
                DatePattern = "ddMMMyyyy.'t'x't'",  //Changing this is a bad idea for files already rolled and will cause creation of loads of new log files!
                ImmediateFlush = true,
                Threshold = Level.Finest,
                MaxSizeRollBackups = 1,
                StaticLogFileName = false
            };

            rollingFileAppender.ActivateOptions();
            BasicConfigurator.Configure(rollingFileAppender);

            ((log4net.Repository.Hierarchy.Hierarchy)log4net.LogManager.GetRepository()).Root.AddAppender(rollingFileAppender);
        }

        /// <summary>
        /// The main entry point for the application. With --console the service runs in the
        /// foreground instead of under the service manager (mono-service).
        /// </summary>
        static void Main(string[] args)
        {
            InitialiseLogging();
            if (Array.IndexOf(args, "--console") >= 0)
            {
                new Service1().RunInForeground();
                return;
            }
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new Service1() 
			};
            ServiceBase.Run(ServicesToRun);
        }
    }
}
