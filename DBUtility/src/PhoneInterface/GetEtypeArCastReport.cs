/*
 * Declares a sales outbound statistics report class whose only member is an empty constructor.
 */
using System.Data.OleDb;
using DBUtility;
using RALMEVEL.HashObject;
using Model;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 销售出库统计表
    /// </summary>
    public class GetEtypeArCastReport
    {
        public GetEtypeArCastReport()
        {
            
        }
    }
}
