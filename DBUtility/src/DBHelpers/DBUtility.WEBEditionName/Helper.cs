namespace DBUtility.WEBEditionName
{
    /// <summary>DBUtility.SqlHelper as callers in this namespace name it (Helper.GetDataTable, ...).</summary>
    public class Helper : DBUtility.SqlHelper
    {
    }
}
