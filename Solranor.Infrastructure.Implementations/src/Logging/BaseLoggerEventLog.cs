/*
 * Writes log entries to every process-wide trace listener after making sure one Windows event log
 * listener exists for a fixed source name. The constructor registers that listener once. Write
 * then formats the category, message and optional exception into one text block and sends it to
 * each registered listener.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Solranor.Infrastructure.Implementations.Extensions;
using Solranor.Infrastructure.Logging;

namespace Solranor.Infrastructure.Implementations.Logging
{
    public class BaseLoggerEventLog : BaseLogger
    {
        private const string EventSourceName = "Solranor log";
        private static readonly object ListenerLock = new object();

        public BaseLoggerEventLog()
        {
            // Trace.Listeners is process-wide, so checking by name under a lock keeps repeated or
            // concurrent constructions from registering duplicate event log listeners.
            lock (ListenerLock)
            {
                if (!Trace.Listeners.Contains(EventSourceName))
                {
                    var listener = new EventLogTraceListener(EventSourceName) { Name = EventSourceName };
                    Trace.Listeners.Add(listener);
                }
            }
        }

        protected override void Write(BaseCategory category, TraceEventType severity, String message, Exception ex)
        {
            // Goes over all of Trace.Listeners, so listeners added elsewhere in the process also
            // receive these entries.
            foreach (TraceListener listener in Trace.Listeners)
            {
                try
                {
                    // A listener that reports it is not thread-safe is locked on its own instance;
                    // the finally block releases the lock even if TraceData or Flush throws.
                    if (!listener.IsThreadSafe) { Monitor.Enter(listener); }
                    // The event id is always 1. The exception line is added only when ex is
                    // non-null, but category.InternalName is read every time.
                    listener.TraceData(new TraceEventCache(), EventSourceName, severity, 1, ex != null ? String.Format("Category: {0}\nMessage: {1}\nException: {2}\n", category.InternalName, message, ex) : String.Format("Category: {0}\nMessage: {1}\n", category.InternalName, message));
                    listener.Flush();

                }
                finally
                {
                    if (!listener.IsThreadSafe) { Monitor.Exit(listener); }
                }
            }
        }
    }
}
