/*
 * Sets up log4net file logging once per repository and hands out loggers. The constructor runs
 * when the Instance field is initialized. If the repository is already configured, the constructor
 * leaves it as it is. Otherwise it creates a BrarovoLogs folder under the temp path and attaches
 * an appending file appender to the root logger at Info level.
 */
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace Brarovo.Framework.Common
{
    public class LogFactory
    {
        public static readonly LogFactory Instance = new LogFactory();

        public static string LogsFolder => Path.Combine(Path.GetTempPath(), "BrarovoLogs");

        private LogFactory()
        {
            var hierarchy = (Hierarchy)LogManager.GetRepository(typeof(LogFactory).Assembly);
            // Configuration done elsewhere, for example from a config file, takes precedence over
            // this setup.
            if (hierarchy.Configured)
            {
                return;
            }
            Directory.CreateDirectory(LogsFolder);
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline%exception");
            // The layout and the appender take their settings only after ActivateOptions is
            // called.
            layout.ActivateOptions();
            var appender = new FileAppender
            {
                File = Path.Combine(LogsFolder, "Brarovo.Office.log"),
                AppendToFile = true,
                Layout = layout,
                LockingModel = new FileAppender.MinimalLock()
            };
            appender.ActivateOptions();
            hierarchy.Root.AddAppender(appender);
            // Messages below Info, such as Debug, are dropped.
            hierarchy.Root.Level = log4net.Core.Level.Info;
            hierarchy.Configured = true;
        }

        public ILog GetLogger(Type type)
        {
            return LogManager.GetLogger(type);
        }
    }
}
