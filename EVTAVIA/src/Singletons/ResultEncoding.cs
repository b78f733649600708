namespace Singletons
{
    /// <summary>Return state of an answer: 1 success, 0 error.</summary>
    public static class ResultEncoding
    {
        public const int error = 0;
        public const int success = 1;
    }
}
