/*
 * Declares a logger with critical, error, warning and info levels. Every level has an overload
 * with a category and one without. All levels except info also take an optional exception.
 */
using System;

namespace Solranor.Infrastructure.Logging
{
    public interface ILogger
    {
        void WriteCritical(BaseCategory category, string message,Exception ex);
        void WriteCritical(string message, Exception ex);
        void WriteCritical(string message);
        void WriteError(BaseCategory category, string message, Exception ex);
        void WriteError(string message, Exception ex);
        void WriteError(string message);
        void WriteWarning(BaseCategory category, string message, Exception ex);
        void WriteWarning(string message, Exception ex);
        void WriteWarning(string message);
        void WriteInfo(BaseCategory category, string message);
        void WriteInfo(string message);
    }
}
