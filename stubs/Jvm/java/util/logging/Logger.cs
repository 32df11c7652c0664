// Stand-in: the VM's java.util.logging.Logger, reduced to one-line Trace output (C# replacement reached through the JNI stand-in).
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace java.util.logging
{
    public class Logger
    {
        private static readonly Dictionary<string, Logger> loggers = new Dictionary<string, Logger>();

        private readonly string name;

        public Logger(string name)
        {
            this.name = name;
        }

        /// <summary>Returns the logger of that name, made on first use.</summary>
        public static Logger getLogger(string name)
        {
            string key = name ?? "";
            lock (loggers)
            {
                Logger logger;
                if (!loggers.TryGetValue(key, out logger))
                {
                    logger = new Logger(key);
                    loggers[key] = logger;
                }
                return logger;
            }
        }

        /// <summary>Writes one line: logger name, message and, when given, the exception type and message.</summary>
        public virtual void log(string message, Exception e)
        {
            string line = name + ": " + message;
            if (e != null)
            {
                line += " (" + e.GetType().FullName + ": " + e.Message + ")";
            }
            Trace.WriteLine(line.Replace('\r', ' ').Replace('\n', ' '));
        }
    }
}
