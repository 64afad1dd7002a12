namespace Brarovo.Data
{
    /// <summary>A prepared call of a server method.</summary>
    public interface IServiceMethodCall<T>
    {
        /// <summary>Runs the call and waits for its result.</summary>
        T CallSync();
    }
}
