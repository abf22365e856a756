/*
 * Routes every severity-specific logging call to one abstract Write method, so a derived logger
 * implements only that single sink. Overloads without a category pass BaseCategory.None, and
 * overloads without an exception pass null, so Write must accept a null exception. Info calls
 * never carry an exception.
 */
using System;
using System.Diagnostics;
using Solranor.Infrastructure.Logging;

namespace Solranor.Infrastructure.Implementations.Logging
{
    public abstract class BaseLogger : ILogger
    {
        /// <summary>
        /// Every public method below ends here, with the severity fixed by the method's name. For
        /// example, WriteWarning("disk low") arrives as (BaseCategory.None, TraceEventType.Warning,
        /// "disk low", null).
        /// </summary>
        protected abstract void Write(BaseCategory category, TraceEventType severity, string message, System.Exception exception);

        public void WriteCritical(BaseCategory category, string message, Exception ex)
        {
            Write(category, TraceEventType.Critical, message, ex);
        }

        public void WriteCritical(string message, Exception ex)
        {
            Write(BaseCategory.None, TraceEventType.Critical, message, ex);
        }

        public void WriteCritical(string message)
        {
            Write(BaseCategory.None, TraceEventType.Critical, message, null);
        }

        public void WriteError(BaseCategory category, string message, Exception ex)
        {
            Write(category, TraceEventType.Error, message, ex);
        }

        public void WriteError(string message, Exception ex)
        {
            Write(BaseCategory.None, TraceEventType.Error, message, ex);
        }

        public void WriteError(string message)
        {
            Write(BaseCategory.None, TraceEventType.Error, message, null);
        }

        public void WriteWarning(BaseCategory category, string message, Exception ex)
        {
            Write(category, TraceEventType.Warning, message, ex);
        }

        public void WriteWarning(string message, Exception ex)
        {
            Write(BaseCategory.None, TraceEventType.Warning, message, ex);
        }

        public void WriteWarning(string message)
        {
            Write(BaseCategory.None, TraceEventType.Warning, message, null);
        }

        public void WriteInfo(BaseCategory category, string message)
        {
            Write(category, TraceEventType.Information, message, null);
        }

        public void WriteInfo(string message)
        {
            Write(BaseCategory.None, TraceEventType.Information, message, null);
        }
    }
}
