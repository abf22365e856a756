/*
 * Attaches a recording trace listener, drives every logger level and overload through it, and
 * compares each recorded event type and text. A second test checks that building loggers leaves
 * only one listener named for the library. Both tests share the trace listener list with the IoC
 * tests, so the collection defined here runs them one at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Solranor.Infrastructure.Implementations.Logging;
using Solranor.Infrastructure.IoC;
using Solranor.Infrastructure.Logging;
using Xunit;

namespace Solranor.Infrastructure.Tests
{
    /// <summary>
    /// Trace.Listeners is global to the process, so parallel tests would see each other's listeners
    /// and entries.
    /// </summary>
    [CollectionDefinition("Trace listeners", DisableParallelization = true)]
    public class TraceListenersCollection { }

    [Collection("Trace listeners")]
    public class LoggingTests
    {
        private class CapturingListener : TraceListener
        {
            public readonly List<(string Source, TraceEventType Type, object Data)> Entries = new List<(string, TraceEventType, object)>();
            /// <summary>
            /// Only TraceData is recorded. Write and WriteLine are abstract, so they must be
            /// overridden, and they are left empty.
            /// </summary>
            public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data) => Entries.Add((source, eventType, data));
            public override void Write(string message) { }
            public override void WriteLine(string message) { }
        }

        [Fact]
        public void EveryLevelReachesEachListenerWithCategoryMessageAndException()
        {
            var logger = IoCProvider.Current.Resolve<ILogger>();
            var listener = new CapturingListener();
            var ex = new InvalidOperationException("boom");
            Trace.Listeners.Add(listener);
            try
            {
                logger.WriteCritical(BaseCategory.Crm, "c1", ex);
                logger.WriteCritical("c2", ex);
                logger.WriteCritical("c3");
                logger.WriteError(BaseCategory.SqlServer, "e1", ex);
                logger.WriteError("e2", ex);
                logger.WriteError("e3");
                logger.WriteWarning(BaseCategory.SystemIo, "w1", ex);
                logger.WriteWarning("w2", ex);
                logger.WriteWarning("w3");
                logger.WriteInfo(BaseCategory.Application, "i1");
                logger.WriteInfo("i2");
            }
            finally
            {
                // Removing the listener in finally keeps a failed call from leaving it attached
                // for later tests.
                Trace.Listeners.Remove(listener);
            }

            // Builds the expected payload. For WriteError(BaseCategory.SqlServer, "e1", ex) it is
            // "Category: SQLServer\nMessage: e1\nException: System.InvalidOperationException:
            // boom\n". Calls without a category give "None", and calls without an exception omit
            // the last line.
            string Text(string category, string message, Exception e) =>
                $"Category: {category}\nMessage: {message}\n" + (e != null ? $"Exception: {e}\n" : "");
            var expected = new[]
            {
                (TraceEventType.Critical, Text("CRM", "c1", ex)),
                (TraceEventType.Critical, Text("None", "c2", ex)),
                (TraceEventType.Critical, Text("None", "c3", null)),
                (TraceEventType.Error, Text("SQLServer", "e1", ex)),
                (TraceEventType.Error, Text("None", "e2", ex)),
                (TraceEventType.Error, Text("None", "e3", null)),
                (TraceEventType.Warning, Text("System_IO", "w1", ex)),
                (TraceEventType.Warning, Text("None", "w2", ex)),
                (TraceEventType.Warning, Text("None", "w3", null)),
                (TraceEventType.Information, Text("Application", "i1", null)),
                (TraceEventType.Information, Text("None", "i2", null)),
            };
            Assert.All(listener.Entries, e => Assert.Equal("Solranor log", e.Source));
            // The sequence compare also checks order and count, so each call must produce exactly
            // one TraceData on this listener.
            Assert.Equal(expected, listener.Entries.Select(e => (e.Type, (string)e.Data)));
        }

        [Fact]
        public void EventLogListenerIsAddedOncePerProcess()
        {
            new BaseLoggerEventLog();
            new BaseLoggerEventLog();

            // Two more constructions still leave a single listener with this name, even after
            // other tests have created loggers.
            Assert.Single(Trace.Listeners.Cast<TraceListener>(), l => l.Name == "Solranor log");
        }
    }
}
