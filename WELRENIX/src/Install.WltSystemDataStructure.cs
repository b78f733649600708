/*
 * Creates and fills the data structure for the account set named by virtualname in the SQLite
 * database, by joining StringTable fragments into scripts and running each one through
 * DbHelperSQLite. First it runs a first script. Then it reads a value from an XML config file,
 * falling back to the current time. Next it splits GetVersionInfo's result into five parts and
 * writes them, with the encrypted company code, through a second script. A row keyed by that code
 * is inserted only if a lookup finds none. Fixed batches follow in order, and a final check query
 * decides whether three last scripts run.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using DBUtility;
using ClassLibraryMD.String;
using App.Instances;

//数据库初始化及版本升级类
namespace WELRENIX
{
    public partial class Install
    {
        //创建物流公司的数据结构
        public bool CreateWltSystemDataStructure(string virtualname)
        {
            // Each batch is one text built by appending fragments in order and run with a single
            // ExecuteSql call, so the order of the Append calls defines the statement.
            StringBuilder sb_Sql = new StringBuilder();//脚本
            sb_Sql.Append(StringTable.Get(108005));
            sb_Sql.Append(StringTable.Get(108108));
            sb_Sql.Append(StringTable.Get(108221));
            sb_Sql.Append(StringTable.Get(108236));
            sb_Sql.Append(StringTable.Get(108295));
            sb_Sql.Append(StringTable.Get(108378));
            sb_Sql.Append(StringTable.Get(108475));
            sb_Sql.Append(StringTable.Get(108574));
            sb_Sql.Append(StringTable.Get(108669));
            sb_Sql.Append(StringTable.Get(108762));
            sb_Sql.Append(StringTable.Get(108859));
            sb_Sql.Append(StringTable.Get(108960));
            sb_Sql.Append(StringTable.Get(109069));
            sb_Sql.Append(StringTable.Get(109144));
            sb_Sql.Append(StringTable.Get(109235));
            sb_Sql.Append(StringTable.Get(109316));
            sb_Sql.Append(StringTable.Get(109393));
            sb_Sql.Append(StringTable.Get(109400));
            DbHelperSQLite.ExecuteSql(sb_Sql.ToString());

            // These stay empty when GetVersionInfo returns nothing, and the later insert then uses
            // only trueSetattributes and virtualname.
            string trueSetattributes = "";//配置项
            string trueUpdateWLTPwd = "";//管理员密码
            string trueUpdateSQLName = "";//数据库文件名
            string trueUpdateWLTUser = "";//管理员账户
            string trueVersionPart3 = "";
            string trueVersionPart4 = "";
            string versionInfo;
            DataTable dt_Check;
            string sql_Script;
            // Any exception while reading the config is swallowed and leaves trueSetattributes
            // empty, which triggers the current-time fallback below.
            try
            {
                Hashtable ht_WELRENIXNode = new Hashtable();//节点属性集合
                // The path is built from two table strings around this object's ToString() result.
                string ConfigPath = string.Concat(StringTable.Get(3317), this.ToString(), StringTable.Get(3332));//配置文件路径
                XmlDocument xmldoc_WELRENIX = ClassLibraryMD.XML.XmlHandle.ReadXml1(ConfigPath, "WELRENIX_Data", ht_WELRENIXNode);
                XmlNodeList xnl_UpdateScriptType;
                XmlElement xmle_WELRENIX = xmldoc_WELRENIX.DocumentElement;
                xnl_UpdateScriptType = xmle_WELRENIX.ChildNodes;
                string iNode = string.Empty;
                // The inner text of every top-level child of the root is joined in document order,
                // with no separator.
                foreach (XmlNode xn_TargetAddress in xnl_UpdateScriptType)
                {
                    iNode = iNode + xn_TargetAddress.InnerText;
                }
                // Only a result longer than four characters is kept. For example, "abcd" is
                // dropped and the current time is used instead.
                if (iNode.Length > 4)
                {
                    trueSetattributes = iNode;
                }
            }
            catch
            {
            }

            //升级脚本的修改时间
            if (Validator.StrIsNullOrEmpty(trueSetattributes.Trim()))
            {
                // DateTime.ToString() without a format follows the current culture, so the stored
                // text varies by machine settings.
                DateTime dt = DateTime.Now;
                trueSetattributes = dt.ToString();
            }

            // Convert.ToString turns a null result into "", which skips the whole block below.
            versionInfo = Convert.ToString(GetVersionInfo(virtualname));
            if (!string.IsNullOrEmpty(versionInfo))
            {
                // At least five underscore-separated parts are required, and fewer throws
                // IndexOutOfRangeException outside any catch. For example, "a_b_c_d_e" gives
                // SQLName "a", user Decrypt("b"), password "c", part3 "d" and part4 "e".
                string[] ss = versionInfo.Split(new char[] { '_' });

                trueUpdateSQLName = ss[0];
                // Only the second part is decrypted; the others are used as they stand.
                trueUpdateWLTUser = desCipher.Decrypt(ss[1], StringTable.Get(3472));
                trueUpdateWLTPwd = ss[2];
                trueVersionPart3 = ss[3];
                trueVersionPart4 = ss[4];
                // Setting Length to 0 clears the builder so it can be reused.
                sb_Sql.Length = 0;
                sb_Sql.Append(StringTable.Get(109409));
                // The values are spliced into the text between 109735 separators and closed by
                // 109742. Their order (code, setattributes twice, part4, password, SQL name, user,
                // part3) differs from the split order above.
                sb_Sql.Append(string.Concat(new string[] {
                    StringTable.Get(109711),
                    desCipher.Encrypt(GetCompanyCode(virtualname), StringTable.Get(109718)),
                    StringTable.Get(109735),
                    trueSetattributes,
                    StringTable.Get(109735),
                    trueSetattributes,
                    StringTable.Get(109735),
                    trueVersionPart4,
                    StringTable.Get(109735),
                    trueUpdateWLTPwd,
                    StringTable.Get(109735),
                    trueUpdateSQLName,
                    StringTable.Get(109735),
                    trueUpdateWLTUser,
                    StringTable.Get(109735),
                    trueVersionPart3,
                    StringTable.Get(109742)
                }));
                DbHelperSQLite.ExecuteSql(sb_Sql.ToString());
            }

            //物流公司记录不存在时新增
            sb_Sql.Length = 0;
            // GetCompanyCode is called and encrypted again here and on each insert, rather than
            // stored once.
            sb_Sql.Append(string.Concat(StringTable.Get(109747), desCipher.Encrypt(GetCompanyCode(virtualname), StringTable.Get(109718)), StringTable.Get(109852)));
            dt_Check = DbHelperSQLite.Query(sb_Sql.ToString()).Tables[0];
            // The insert runs only when the lookup returns no row, so rerunning the method does
            // not add a second row for the same encrypted code.
            if (dt_Check.Rows.Count == 0)
            {
                sb_Sql.Length = 0;
                sb_Sql.Append(StringTable.Get(109857));
                sb_Sql.Append(string.Concat(new string[] {
                    StringTable.Get(109711),
                    desCipher.Encrypt(GetCompanyCode(virtualname), StringTable.Get(109718)),
                    StringTable.Get(109735),
                    trueSetattributes,
                    StringTable.Get(109735),
                    trueSetattributes,
                    StringTable.Get(109735),
                    string.Empty,
                    StringTable.Get(109735),
                    string.Empty,
                    StringTable.Get(109735),
                    string.Empty,
                    StringTable.Get(109735),
                    string.Empty,
                    StringTable.Get(109735),
                    string.Empty,
                    StringTable.Get(109735),
                    virtualname,
                    StringTable.Get(109742)
                }));
                DbHelperSQLite.ExecuteSql(sb_Sql.ToString());
            }

            // A new builder has the same effect as clearing the old one with Length = 0.
            sb_Sql = new StringBuilder();
            sb_Sql.Append(StringTable.Get(110175));
            // Fragments 8638 and 8801 wrap the middle fragment, here and in the two later
            // four-fragment batches.
            sb_Sql.Append(StringTable.Get(8638));
            sb_Sql.Append(StringTable.Get(110401));
            sb_Sql.Append(StringTable.Get(8801));
            DbHelperSQLite.ExecuteSql(sb_Sql.ToString());

            sb_Sql = new StringBuilder();
            sb_Sql.Append(StringTable.Get(108005));
            sb_Sql.Append(StringTable.Get(110563));
            sb_Sql.Append(StringTable.Get(108221));
            sb_Sql.Append(StringTable.Get(110684));
            sb_Sql.Append(StringTable.Get(108295));
            sb_Sql.Append(StringTable.Get(110751));
            sb_Sql.Append(StringTable.Get(110852));
            sb_Sql.Append(StringTable.Get(110951));
            sb_Sql.Append(StringTable.Get(111038));
            sb_Sql.Append(StringTable.Get(111123));
            sb_Sql.Append(StringTable.Get(111202));
            sb_Sql.Append(StringTable.Get(111277));
            sb_Sql.Append(StringTable.Get(111368));
            sb_Sql.Append(StringTable.Get(111449));
            sb_Sql.Append(StringTable.Get(111524));
            sb_Sql.Append(StringTable.Get(111611));
            sb_Sql.Append(StringTable.Get(111692));
            sb_Sql.Append(StringTable.Get(111773));
            sb_Sql.Append(StringTable.Get(111860));
            sb_Sql.Append(StringTable.Get(109393));
            sb_Sql.Append(StringTable.Get(109400));
            DbHelperSQLite.ExecuteSql(sb_Sql.ToString());

            // string.Format with no arguments still parses braces, so a lone brace in the table
            // text throws FormatException.
            sql_Script = string.Format(StringTable.Get(111941));
            DbHelperSQLite.ExecuteSql(sql_Script.ToString());

            sb_Sql = new StringBuilder();
            sb_Sql.Append(StringTable.Get(108005));
            sb_Sql.Append(StringTable.Get(113285));
            sb_Sql.Append(StringTable.Get(108221));
            sb_Sql.Append(StringTable.Get(113408));
            sb_Sql.Append(StringTable.Get(113477));
            sb_Sql.Append(StringTable.Get(113556));
            sb_Sql.Append(StringTable.Get(113619));
            sb_Sql.Append(StringTable.Get(109393));
            sb_Sql.Append(StringTable.Get(109400));
            DbHelperSQLite.ExecuteSql(sb_Sql.ToString());

            sb_Sql = new StringBuilder();
            sb_Sql.Append(StringTable.Get(113692));
            sb_Sql.Append(StringTable.Get(8638));
            sb_Sql.Append(StringTable.Get(113906));
            sb_Sql.Append(StringTable.Get(8801));
            DbHelperSQLite.ExecuteSql(sb_Sql.ToString());

            sb_Sql = new StringBuilder();
            sb_Sql.Append(StringTable.Get(108005));
            sb_Sql.Append(StringTable.Get(114056));
            sb_Sql.Append(StringTable.Get(108221));
            sb_Sql.Append(StringTable.Get(114165));
            sb_Sql.Append(StringTable.Get(114228));
            sb_Sql.Append(StringTable.Get(114315));
            sb_Sql.Append(StringTable.Get(114398));
            sb_Sql.Append(StringTable.Get(114479));
            sb_Sql.Append(StringTable.Get(114570));
            sb_Sql.Append(StringTable.Get(114663));
            sb_Sql.Append(StringTable.Get(114754));
            sb_Sql.Append(StringTable.Get(114853));
            sb_Sql.Append(StringTable.Get(111773));
            sb_Sql.Append(StringTable.Get(114948));
            sb_Sql.Append(StringTable.Get(115033));
            DbHelperSQLite.ExecuteSql(sb_Sql.ToString());

            sb_Sql = new StringBuilder();
            sb_Sql.Append(StringTable.Get(115044));
            sb_Sql.Append(StringTable.Get(8638));
            sb_Sql.Append(StringTable.Get(115274));
            sb_Sql.Append(StringTable.Get(8801));
            DbHelperSQLite.ExecuteSql(sb_Sql.ToString());

            sb_Sql = new StringBuilder();
            sb_Sql.Append(StringTable.Get(115438));
            sb_Sql.Append(StringTable.Get(108221));
            sb_Sql.Append(StringTable.Get(115608));
            sb_Sql.Append(StringTable.Get(115685));
            sb_Sql.Append(StringTable.Get(115754));
            sb_Sql.Append(StringTable.Get(115831));
            sb_Sql.Append(StringTable.Get(115900));
            sb_Sql.Append(StringTable.Get(115963));
            sb_Sql.Append(StringTable.Get(116028));
            sb_Sql.Append(StringTable.Get(116093));
            sb_Sql.Append(StringTable.Get(116154));
            sb_Sql.Append(StringTable.Get(116217));
            sb_Sql.Append(StringTable.Get(116284));
            sb_Sql.Append(StringTable.Get(116351));
            sb_Sql.Append(StringTable.Get(116418));
            sb_Sql.Append(StringTable.Get(115033));
            DbHelperSQLite.ExecuteSql(sb_Sql.ToString());

            sb_Sql = new StringBuilder();
            // AppendLine adds a line break after the fragment before it runs.
            sb_Sql.AppendLine(string.Format(StringTable.Get(116425)));
            DbHelperSQLite.ExecuteSql(sb_Sql.ToString());

            sb_Sql.Length = 0;
            sb_Sql.AppendLine(string.Format(StringTable.Get(119733)));
            // Only the first table of the result is checked.
            dt_Check = DbHelperSQLite.Query(sb_Sql.ToString()).Tables[0];
            // The three scripts below are skipped whenever the check query returns any row.
            if (dt_Check.Rows.Count <= 0)
            {
                sb_Sql.Length = 0;
                sb_Sql.AppendLine(string.Format(StringTable.Get(119824)));
                DbHelperSQLite.ExecuteSql(sb_Sql.ToString());
                sb_Sql.Length = 0;
                sb_Sql.AppendLine(string.Format(StringTable.Get(120698)));
                DbHelperSQLite.ExecuteSql(sb_Sql.ToString());
                sb_Sql.Length = 0;
                sb_Sql.AppendLine(string.Format(StringTable.Get(121750)));
                DbHelperSQLite.ExecuteSql(sb_Sql.ToString());
            }
            // Reaching this line always yields true. A failing ExecuteSql or Query outside the try
            // block throws instead of returning false.
            return true;
        }
    }
}
