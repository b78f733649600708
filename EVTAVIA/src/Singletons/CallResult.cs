namespace Singletons
{
    /// <summary>Call status of an answer: 1 success, 0 failure.</summary>
    public static class CallResult
    {
        public const int Fail = 0;
        public const int Success = 1;
    }
}
