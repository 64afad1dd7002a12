namespace Brarovo.UI.Common
{
    /// <summary>
    /// What a task run off the window's thread knows of its run: whether the user asked it to stop. The report screens
    /// import it from the background-task namespaces, which all import this one too.
    /// </summary>
    public interface IBackgroundTaskContext
    {
        bool IsCancellationRequested { get; }
    }
}
