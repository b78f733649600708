namespace DBUtility.WEBEditionName
{
    /// <summary>Kinds of web-job log.</summary>
    internal enum LogType
    {
        PCPrint
    }
}
