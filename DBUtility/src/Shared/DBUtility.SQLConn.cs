namespace DBUtility
{
    /// <summary>Model.SQLConn as callers in the DBUtility namespaces name it (the same members).</summary>
    public class SQLConn : Model.SQLConn
    {
    }
}
