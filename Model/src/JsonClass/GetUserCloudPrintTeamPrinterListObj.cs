namespace Model.JsonClass
{
    /// <summary>
    /// Request of the phone web method GetUserCloudPrintTeamPrinterList (7.5 获取用户云打印机列表).
    /// </summary>
    public class GetUserCloudPrintTeamPrinterListObj
    {
    }
}
