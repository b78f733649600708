using System.Data;
using DBUtility;
using Model;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Web;
using Holders;

namespace BLL.Interface
{
    public class Belrator_ManageNoticeBLL : BaseInterfaceBLL
    {
        public Belrator_ManageNoticeBLL()
        {
        }

        /// <summary>
        /// 获取下发飞行记录中的所有鸽子会员号
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="NoticeID">公告ID</param>
        /// <returns></returns>
        public DataTable GetPigeonLoginId(string DbName, string NoticeID)
        {
            string sqlWhere = StaticHolder114.Invoke(StringTable.GetMessage(43752), NoticeID == null ? null : NoticeID.Replace("'", "''"));
            return ReedMarker.Query(SentinelHolder083.Query(StaticHolder120.Query(ConnectionFactory.Invoke(StaticHolder0772.Invoke(), DbName), sqlWhere)), BinaryBlobReader.ToEnumValue(8280));
        }

        /// <summary>
        /// 获取放飞记录中鸽子会员号
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <param name="loginID">会员号</param>
        /// <returns></returns>
        public DataTable GetPigeonLoginIdByID(string DBName, string loginID)
        {
            string sqlWhere = StaticHolder114.Invoke(StringTable.GetMessage(44704), loginID == null ? null : loginID.Replace("'", "''"));
            return ReedMarker.Query(SentinelHolder083.Query(StaticHolder120.Query(ConnectionFactory.Invoke(StaticHolder0772.Invoke(), DBName), sqlWhere)), BinaryBlobReader.ToEnumValue(8284));

        }




    }
}
