namespace RALMEVEL.HashObject
{
    /// <summary>The parameter of the dispatch-number queries: @DispatchNoKey, the list of an "in" clause.</summary>
    public class IStore<T>
    {
        public IStore(params T[] values)
        {
            DispatchNoKey = values;
        }

        public T[] DispatchNoKey { get; private set; }
    }
}
