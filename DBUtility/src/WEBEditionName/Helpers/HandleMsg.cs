namespace DBUtility.WEBEditionName
{
    /// <summary>The result objects the import jobs hand back as JSON: a code, a message and the data.</summary>
    internal static class HandleMsg
    {
        public sealed class Ret<T>
        {
            public int code { get; set; }
            public string msg { get; set; }
            public T data { get; set; }
        }

        public static Ret<T> GetReturnRet<T>(int code, string msg, T data)
        {
            return new Ret<T> { code = code, msg = msg, data = data };
        }
    }
}
