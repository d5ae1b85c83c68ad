/*
 * Defines log severity levels and a disposable logger that records messages at a given level, or
 * records exceptions with or without a message.
 */
using System;
using System.Reflection;

namespace Contracts.Data
{
    [Obfuscation(Exclude = true)]
    public enum LogLevel
    {
        General,
        Debug,
        Error,
        Warning
    }

    [Obfuscation(Exclude = true)]
    public interface ILogger : IDisposable
    {
        void LogMessage(string message, LogLevel level);
        void LogException(string message, Exception ex);
        void LogException(Exception exception);
    }
}
