/*
 * Workflow log sink: WantsWorkflowLogging reports whether it opts in, and LogWorkflow takes a
 * message and a level.
 */
namespace Contracts.Data
{
    public interface IWorkflowLogger
    {
        bool WantsWorkflowLogging();
        void LogWorkflow(string wflow, LogLevel level);
    }
}
