namespace Contracts.Data
{
    /// <summary>
    /// Interface for loggers for use in data transfer
    /// </summary>
    public interface ITransferLogger : ILogger
    {
        void LogMessage(long event_id, string message, LogLevel level);
    }
}
