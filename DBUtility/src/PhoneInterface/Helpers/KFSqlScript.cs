namespace DBUtility.PhoneInterface
{
    /// <summary>The named values of KFSqlScript that the phone classes read. A value this repository does not hold fails when read, naming itself.</summary>
    internal static class KFSqlScript
    {
        public static string KHT订单UPDATE剩余生产SQL
        {
            get { return NotInRepository.Value<string>("KFSqlScript.KHT订单UPDATE剩余生产SQL"); }
        }

        public static string KHT获取订单预处理tempOrderSQL
        {
            get { return NotInRepository.Value<string>("KFSqlScript.KHT获取订单预处理tempOrderSQL"); }
        }

        public static string KHT订单获取客户简称及客户编码sql
        {
            get { return NotInRepository.Value<string>("KFSqlScript.KHT订单获取客户简称及客户编码sql"); }
        }

        public static string KHT获取订单信息SQL
        {
            get { return NotInRepository.Value<string>("KFSqlScript.KHT获取订单信息SQL"); }
        }

        public static string KHT订单生产信息帮助文件sql
        {
            get { return NotInRepository.Value<string>("KFSqlScript.KHT订单生产信息帮助文件sql"); }
        }
    }
}
