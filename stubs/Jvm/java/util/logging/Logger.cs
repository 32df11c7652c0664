// Stand-in: the VM's java.util.logging.Logger, reduced to one-line Trace output (C# replacement reached through the JNI stand-in).
using System;
using System.Diagnostics;

namespace java.util.logging
{
    public class Logger
    {
        private readonly string name;

        public Logger(string name)
        {
            this.name = name;
        }

        /// <summary>A logger of that name (its one caller keeps it).</summary>
        public static Logger getLogger(string name)
        {
            return new Logger(name);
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
