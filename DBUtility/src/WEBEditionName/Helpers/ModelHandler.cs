namespace DBUtility.WEBEditionName
{
    /// <summary>IxreDex_12_0's import results (the same shape as HandleMsg's).</summary>
    internal static class ModelHandler<T>
    {
        public static HandleMsg.Ret<T> FillModel(int code, string msg, T data)
        {
            return HandleMsg.GetReturnRet(code, msg, data);
        }
    }
}
