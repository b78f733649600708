/*
 * Sends software registration data to a remote database chosen by DbName through SqlHelper. Every
 * statement is assembled by StringDeal helpers from fixed pieces returned by RLEnypt9 and the
 * caller's values. Each method first derives a bak fragment from virtualname, or uses a fixed
 * piece when virtualname is empty, and then places bak into its statement. UpdateGetRegisterID and
 * SaveRegSoftware interleave fixed pieces with the registration fields and report success when a
 * row is affected. GetRegisterIDIstop returns the first table of a lookup built around bak.
 * UpdateRegisterData runs a check query first and writes only when the check allows it.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlTypes;
namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {   /// <summary>
        /// 获取未注册的注册号
        /// </summary>
        /// <param name="Cusercode">注册人编码</param>
        /// <param name="Company">注册公司名称</param>
        /// <param name="Sheng">省</param>
        /// <param name="Shi">市</param>
        /// <param name="RegisterType">注册类型-如热线版</param>
        /// <param name="Person">注册人姓名</param>
        /// <param name="Tel">监本人电话</param>
        /// <param name="Usercount">用户个数</param>
        /// <param name="Payfor">是否付费</param>
        /// <param name="banben">注册时软件版本号</param>
        /// <param name="id">主机ID</param>
        /// <param name="virtualname">虚拟名称</param>
        /// <returns></returns>
        public override bool UpdateGetRegisterID(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname
            , string DbName)
        {
            // bak depends on virtualname. With a value, MsSqlEncryptU combines piece 998,
            // virtualname and piece 9. When it is null or empty, bak is piece 998 alone.
            string bak = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                bak = StringDeal.MsSqlEncryptU(StringDeal.RLEnypt9(998), virtualname, StringDeal.RLEnypt9(9));
            }
            else
            {
                bak = StringDeal.RLEnypt9(998);
            }
            // The 24 slots alternate a fixed piece at each even index with a caller value at the
            // following odd index, ending with bak at 23. The whole array goes to MsSqlEncryptA,
            // so a value's position fixes where it lands, and inserting a field means shifting
            // every later index.
            string[] sqlstrarray = new string[24];
            sqlstrarray[0] = StringDeal.RLEnypt9(10);
            sqlstrarray[1] = Cusercode;
            sqlstrarray[2] = StringDeal.RLEnypt9(999);
            sqlstrarray[3] = Company;
            sqlstrarray[4] = StringDeal.RLEnypt9(1000);
            sqlstrarray[5] = Sheng;
            sqlstrarray[6] = StringDeal.RLEnypt9(1001);
            sqlstrarray[7] = Shi;
            sqlstrarray[8] = StringDeal.RLEnypt9(1002);
            sqlstrarray[9] = RegisterType;
            sqlstrarray[10] = StringDeal.RLEnypt9(1003);
            sqlstrarray[11] = Person;
            sqlstrarray[12] = StringDeal.RLEnypt9(1004);
            sqlstrarray[13] = Tel;
            sqlstrarray[14] = StringDeal.RLEnypt9(1005);
            sqlstrarray[15] = Usercount;
            sqlstrarray[16] = StringDeal.RLEnypt9(1006);
            sqlstrarray[17] = Payfor;
            sqlstrarray[18] = StringDeal.RLEnypt9(1007);
            sqlstrarray[19] = banben;
            sqlstrarray[20] = StringDeal.RLEnypt9(1008);
            sqlstrarray[21] = id;
            // Slot 22 uses piece 3 here, whereas SaveRegSoftware uses 1009 at that slot and adds a
            // further piece after bak.
            sqlstrarray[22] = StringDeal.RLEnypt9(3);
            sqlstrarray[23] = bak;
            string newsql = StringDeal.MsSqlEncryptA(sqlstrarray);

            // Success means ExecuteNonQuery reported at least one affected row. Zero rows gives
            // false.
            return SqlHelper.ExecuteNonQuery(RLConnString.RemoteConnString(DbName), newsql) > 0 ? true : false;
        }
        /// <summary>
        /// 保存得到的注册号
        /// </summary>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="RegisterType"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="Payfor"></param>
        /// <param name="banben"></param>
        /// <param name="id"></param>
        /// <param name="virtualname"></param>
        /// <returns></returns>
        public override bool SaveRegSoftware(string Cusercode, string Company, string Sheng, string Shi, string RegisterType, string Person, string Tel, string Usercount, string Payfor, string banben, string id, string virtualname, string DbName)
        {
            // Unlike UpdateGetRegisterID, a non-empty virtualname is wrapped with piece 326
            // instead of 998. The empty case still falls back to piece 998.
            string bak = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                bak = StringDeal.MsSqlEncryptU(StringDeal.RLEnypt9(326), virtualname, StringDeal.RLEnypt9(9));
            }
            else
            {
                bak = StringDeal.RLEnypt9(998);
            }
            // 25 slots: the same layout as UpdateGetRegisterID through slot 21, then piece 1009,
            // bak, and a closing piece 1011 at slot 24.
            string[] sqlstrarray = new string[25];
            sqlstrarray[0] = StringDeal.RLEnypt9(10);
            sqlstrarray[1] = Cusercode;
            sqlstrarray[2] = StringDeal.RLEnypt9(999);
            sqlstrarray[3] = Company;
            sqlstrarray[4] = StringDeal.RLEnypt9(1000);
            sqlstrarray[5] = Sheng;
            sqlstrarray[6] = StringDeal.RLEnypt9(1001);
            sqlstrarray[7] = Shi;
            sqlstrarray[8] = StringDeal.RLEnypt9(1002);
            sqlstrarray[9] = RegisterType;
            sqlstrarray[10] = StringDeal.RLEnypt9(1003);
            sqlstrarray[11] = Person;
            sqlstrarray[12] = StringDeal.RLEnypt9(1004);
            sqlstrarray[13] = Tel;
            sqlstrarray[14] = StringDeal.RLEnypt9(1005);
            sqlstrarray[15] = Usercount;
            sqlstrarray[16] = StringDeal.RLEnypt9(1006);
            sqlstrarray[17] = Payfor;
            sqlstrarray[18] = StringDeal.RLEnypt9(1007);
            sqlstrarray[19] = banben;
            sqlstrarray[20] = StringDeal.RLEnypt9(1008);
            sqlstrarray[21] = id;
            sqlstrarray[22] = StringDeal.RLEnypt9(1009);
            sqlstrarray[23] = bak;
            sqlstrarray[24] = StringDeal.RLEnypt9(1011);
            string newsql = StringDeal.MsSqlEncryptA(sqlstrarray);
            // Returns true only when ExecuteNonQuery reports one or more affected rows.
            return SqlHelper.ExecuteNonQuery(RLConnString.RemoteConnString(DbName), newsql) > 0 ? true : false;
        }
        /// <summary>
        /// 得到是否热线停用
        /// </summary>
        /// <param name="virtualname"></param>
        /// <returns></returns>
        public override DataTable GetRegisterIDIstop(string virtualname, string DbName)
        {
            // bak follows the same rule as SaveRegSoftware: piece 326 around virtualname, or piece
            // 998 alone when virtualname is empty.
            string bak = "";
            if (!string.IsNullOrEmpty(virtualname))
            {
                bak = StringDeal.MsSqlEncryptU(StringDeal.RLEnypt9(326), virtualname, StringDeal.RLEnypt9(9));
            }
            else
            {
                bak = StringDeal.RLEnypt9(998);
            }
            // The lookup is built from piece 11, bak and piece 1012, so virtualname is the only
            // caller value that reaches it.
            string newsql = StringDeal.MsSqlEncryptU(StringDeal.RLEnypt9(11), bak, StringDeal.RLEnypt9(1012));
            // Only the first table of the returned dataset is passed back.
            return SqlHelper.ExecuteDataset(RLConnString.RemoteConnString(DbName), newsql).Tables[0];


        }

        /// <summary>
        /// 修改并且更新注册号
        /// </summary>
        /// <param name="type"></param>
        /// <param name="uniqueid"></param>
        /// <param name="pcid"></param>
        /// <param name="Cusercode"></param>
        /// <param name="Company"></param>
        /// <param name="Sheng"></param>
        /// <param name="Shi"></param>
        /// <param name="Person"></param>
        /// <param name="Tel"></param>
        /// <param name="Usercount"></param>
        /// <param name="PayFor"></param>
        /// <param name="banben"></param>
        /// <param name="virualname"></param>
        /// <returns></returns>
        public override bool UpdateRegisterData(string type, string uniqueid, string pcid, string Cusercode, string Company, string Sheng, string Shi, string Person, string Tel, string Usercount, string PayFor, string banben, string virualname, string DbName)
        {
            // Here bak wraps virualname with piece 1013. bak feeds only the check query, while the
            // write below places virualname directly at slot 25.
            string bak = "";
            if (!string.IsNullOrEmpty(virualname))
            {
                bak = StringDeal.MsSqlEncryptU(StringDeal.RLEnypt9(1013), virualname, StringDeal.RLEnypt9(9));
            }
            else
            {
                bak = StringDeal.RLEnypt9(998);
            }
            StringBuilder sb = new StringBuilder();
            //先判断是否过期
            bool isok = true;
            // The check query combines piece 1014, uniqueid, piece 1015 and bak. Its first row and
            // column decide whether the write runs.
            DataTable dt = SqlHelper.ExecuteDataset(RLConnString.RemoteConnString(DbName), StringDeal.MsSqlEncryptT(StringDeal.RLEnypt9(1014), uniqueid, StringDeal.RLEnypt9(1015), bak)).Tables[0];
            // If the check returns no rows, the write is skipped and the method still returns
            // true, because isok keeps its initial value.
            if (ConvertTool.ToInt(dt.Rows.Count) > 0)
            {
                // A first cell above zero, such as 1, stops the write and makes the method return
                // false. A value of 0 lets the write proceed.
                if (ConvertTool.ToInt(dt.Rows[0][0].ToString()) > 0)
                {
                    isok = false;
                }
                else
                {
                    // 27 slots: piece 1016, then type, then the eleven values from uniqueid to
                    // banben each preceded by piece 1017, then piece 1018 before virualname, and a
                    // closing piece 1019.
                    string[] sqlstrarray = new string[27];
                    sqlstrarray[0] = StringDeal.RLEnypt9(1016);
                    sqlstrarray[1] = type;
                    sqlstrarray[2] = StringDeal.RLEnypt9(1017);
                    sqlstrarray[3] = uniqueid;
                    sqlstrarray[4] = StringDeal.RLEnypt9(1017);
                    sqlstrarray[5] = pcid;
                    sqlstrarray[6] = StringDeal.RLEnypt9(1017);
                    sqlstrarray[7] = Cusercode;
                    sqlstrarray[8] = StringDeal.RLEnypt9(1017);
                    sqlstrarray[9] = Company;
                    sqlstrarray[10] = StringDeal.RLEnypt9(1017);
                    sqlstrarray[11] = Sheng;
                    sqlstrarray[12] = StringDeal.RLEnypt9(1017);
                    sqlstrarray[13] = Shi;
                    sqlstrarray[14] = StringDeal.RLEnypt9(1017);
                    sqlstrarray[15] = Person;
                    sqlstrarray[16] = StringDeal.RLEnypt9(1017);
                    sqlstrarray[17] = Tel;
                    sqlstrarray[18] = StringDeal.RLEnypt9(1017);
                    sqlstrarray[19] = Usercount;
                    sqlstrarray[20] = StringDeal.RLEnypt9(1017);
                    sqlstrarray[21] = PayFor;
                    sqlstrarray[22] = StringDeal.RLEnypt9(1017);
                    sqlstrarray[23] = banben;
                    sqlstrarray[24] = StringDeal.RLEnypt9(1018);
                    sqlstrarray[25] = virualname;
                    sqlstrarray[26] = StringDeal.RLEnypt9(1019);
                    sb.Append(StringDeal.MsSqlEncryptA(sqlstrarray));
                    // isok becomes the result of the write, which is true only if at least one row
                    // was affected.
                    isok = SqlHelper.ExecuteNonQuery(RLConnString.RemoteConnString(DbName), sb.ToString()) > 0 ? true : false;
                }
            }
            return isok;
        }
    }
}
