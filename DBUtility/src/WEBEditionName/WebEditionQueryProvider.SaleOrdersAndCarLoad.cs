/*
 * Runs query text taken from the replace table against the account database named by DBName. Every
 * method builds its SQL from that table, sometimes filled with string.Format or joined from
 * fragments, and runs it through QuerySql on the connection string that
 * EnumHelper.SetConnectionString makes for EDBLocation.m_AccFile. Each result is returned after
 * passing through DTToAccfileDT. The two order methods pick fragments by bill type and dispatch
 * type, then add table text drawn from the array that moveSendConAndTable returns for the same
 * database.
 */
using System.Data;
using static DBUtility.database.bill2dt;
using static DBUtility.database.DataTableHelper;
using static DBUtility.database.DBHelper;
using static DBUtility.string_util.StringHelper;
using static DBUtility.C_BaseHelper;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        /// <summary>

        /// 获取客户

        /// </summary>

        public override DataTable GetBtypeSelect(string DBName)
        {
            // The query text is used unchanged, so the result depends only on which database
            // DBName selects.
            return DTToAccfileDT(QuerySql(EnumHelper.SetConnectionString(EDBLocation.m_AccFile, DBName), replace[162258]));
        }

        /// <summary>

        /// 获取供应商

        /// </summary>

        public override DataTable GetBtypeSelectN(string DBName)
        {
            return DTToAccfileDT(QuerySql(EnumHelper.SetConnectionString(EDBLocation.m_AccFile, DBName), replace[162383]));
        }

        /// <summary>

        /// 获取发货单明细数据

        /// </summary>

        public override DataTable GetBelratorCarLoadBillBody(string billid, string DBName)
        {
            // billid is formatted straight into the query text as plain text, not passed as a
            // database parameter.
            string sql = string.Format(replace[1522876], billid);
            return DTToAccfileDT(QuerySql(EnumHelper.SetConnectionString(EDBLocation.m_AccFile, DBName), sql));
        }

        /// <summary>

        /// 获取Excel需要的数据

        /// </summary>

        public override DataTable GetBelratorCarLoadBillBodyDetailExcel(string billid, string DBName)
        {
            // Follows the same pattern as the bill body query, with a different query text from
            // the replace table.
            string sql = string.Format(replace[1526136], billid);
            return DTToAccfileDT(QuerySql(EnumHelper.SetConnectionString(EDBLocation.m_AccFile, DBName), sql));
        }

        /// <summary>

        /// 获取订货单及补货订货单

        /// </summary>

        public override DataTable GetDlySaleAndBakDlyOrder(string billtype, string vchcode, string DBName, string dispatchBillType)
        {
            // These values, together with posnum, select which fragments describe the source
            // orders. When billtype matches but dispatchBillType matches neither branch, all three
            // stay empty and posnum keeps its default.
            string parID = string.Empty, left1 = string.Empty, where1 = string.Empty;
            string posnum = replace[22585];
            if (billtype.Equals(replace[24345]))//判断是否移动终端发货
            {
                if (dispatchBillType.Equals(replace[209635]))//通过自启动发货后生成的订货数据，生意通审核自动生成推送消息
                {
                    parID = replace[39458];
                    left1 = replace[39445];
                    posnum = replace[22585];
                    where1 = replace[209654];
                }
                else if (dispatchBillType.Equals(replace[209579]))//指令发货 审核后生成的订货数据
                {
                    parID = replace[1530182];
                    left1 = replace[39445];
                    where1 = replace[1530197];
                    posnum = replace[22588];
                }
            }
            else
            {
                // For any other billtype these values are set without looking at dispatchBillType.
                parID = replace[39422];
                left1 = replace[1530230];
                where1 = replace[1530197];
                posnum = replace[22585];
            }
            #region sql
            string statisqlTable = "";
            // Entries 3, 5, 8, 10, 11, 13, 15 and 17 of the returned array are read, so it must
            // hold at least 18 entries.
            string[] Condition = moveSendConAndTable(DBName);
            // A blank entry 3 appends entry 10 as it is; otherwise entries 5 and 8 are formatted
            // around parID. For example, a blank entry 3 and a non-blank entry 11 give entry 10
            // followed by the formatted second piece.
            if (string.IsNullOrWhiteSpace(Condition[3]))
                statisqlTable += Condition[10];
            else statisqlTable += string.Format(replace[1530253], Condition[5], parID, Condition[8]);

            if (string.IsNullOrWhiteSpace(Condition[11]))
                statisqlTable += Condition[17];
            else statisqlTable += string.Format(replace[1531349], Condition[13], parID, Condition[15]);

            // For mobile-terminal bills the parent-id fragment follows posnum: the default value
            // selects replace[39458] and the instruction-dispatch value selects replace[1530182],
            // matching the parID set above. billtype and vchcode go in as raw text between the
            // fixed pieces.
            string[] strsql = new string[] {
               replace[1532445],
               posnum,
               replace[211976],
               billtype,
               replace[1532466],
               statisqlTable,
               replace[1532648],
               billtype.Equals(replace[24345])?replace[1533488]:"",
               replace[23158],
               billtype.Equals(replace[24413])?replace[212925]:replace[212925],
               replace[1533505],
               billtype.Equals(replace[24345])?(posnum.Equals(replace[22585])?replace[39458]:replace[1530182]):replace[39422], //移动终端发货 指令发货 审核后生成的订货数据
               replace[1533570],
               billtype.Equals(replace[24345])?replace[1533488]:"",
               replace[18350],
               billtype.Equals(replace[24413])?replace[1533720]:replace[31161],
               replace[1533739],
               left1,
               replace[1533818],
               billtype.Equals(replace[24345])?replace[1534276]:"",
               replace[1534321], //图片识别的数据不发给总部
               vchcode,
               replace[1534358],
            };
            string sql = sqlAll(strsql);
            #endregion
            return DTToAccfileDT(QuerySql(EnumHelper.SetConnectionString(EDBLocation.m_AccFile, DBName), sql));
        }

        /// <summary>

        /// 获取订货单及补货订货单

        /// </summary>

        public override DataTable GetDlySaleAndBakDlyOrderN(string where, string DBName, string dispatchBillType)
        {
            // Only the instruction-dispatch value selects the first fragment; any other non-null
            // value selects the second, and a null dispatchBillType throws on Equals.
            string left1 = string.Empty;
            if (dispatchBillType.Equals(replace[214587]))//指令发货 审核后生成的订货数据;
                left1 = replace[1530230];
            else
                left1 = replace[1534682];
            #region sql
            string statisqlTable = "";
            string[] Condition = moveSendConAndTable(DBName);
            // Makes the same choice as the method above, but the formatted pieces take only the
            // two array entries and no parent id.
            if (string.IsNullOrWhiteSpace(Condition[3]))
                statisqlTable += Condition[10];
            else statisqlTable += string.Format(replace[214598], Condition[5], Condition[8]);

            if (string.IsNullOrWhiteSpace(Condition[11]))
                statisqlTable += Condition[17];
            else statisqlTable += string.Format(replace[215830], Condition[13], Condition[15]);

            string[] strsql = new string[] {
               replace[1534695],
               dispatchBillType,
               replace[1534736],
               statisqlTable,
               replace[1535074],
               left1,
               replace[1537158],
            };
            // where is substituted after the fragments are joined, so it fills the format
            // placeholders of the whole text. dispatchBillType is part of that text, so any brace
            // in it would be read as format syntax.
            string sql = string.Format(sqlAll(strsql), where);
            #endregion
            return DTToAccfileDT(QuerySql(EnumHelper.SetConnectionString(EDBLocation.m_AccFile, DBName), sql));
        }

        /// <summary>

        /// 获取仓库

        /// </summary>

        public override DataTable GetStockSelect(string STypeID, string DBName)
        {
            // Runs a fixed query text, the same way as the lookups at the top of the file.
            return DTToAccfileDT(QuerySql(EnumHelper.SetConnectionString(EDBLocation.m_AccFile, DBName), replace[1562712]));
        }

        /// <summary>

        /// 获取仓库

        /// </summary>

        public override DataTable GetStockSelectN(string DBName, string stypeId)
        {
            return DTToAccfileDT(QuerySql(EnumHelper.SetConnectionString(EDBLocation.m_AccFile, DBName), replace[1562837]));
        }
    }
}
