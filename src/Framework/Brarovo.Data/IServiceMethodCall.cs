namespace Brarovo.Data
{
    /// <summary>A prepared call of a server method that returns nothing.</summary>
    public interface IServiceMethodCall
    {
        /// <summary>Runs the call and waits for it to end.</summary>
        void CallSync();
    }

    /// <summary>A prepared call of a server method.</summary>
    public interface IServiceMethodCall<T>
    {
        /// <summary>Runs the call and waits for its result.</summary>
        T CallSync();
    }
}
