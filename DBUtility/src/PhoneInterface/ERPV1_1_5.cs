using System.Security.Cryptography;//【1】MD5,【2】DSA,【3】RSA

using log4net;//【1】消息日志

using DBUtility.DBManager;//订单集合接口

using System.Xml;//【1】XmL

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Adds nothing of its own; all behaviour comes from ElvaRex_5.
    /// </summary>
    class ERPV1_1_5 : ElvaRex_5
    {
        public ERPV1_1_5()
        {
        }
    }
}
