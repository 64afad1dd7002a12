/*
 * Lets a background task check whether it has been asked to stop.
 */
namespace Brarovo.UI.Common
{
    public interface IBackgroundTaskContext
    {
        bool IsCancellationRequested { get; }
    }
}
