using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取销售类别统计数据
        /// </summary>
        /// <param name="lastLevel">是否最末级数据</param>
        /// <param name="graspField">聚焦字段</param>
        /// <param name="beginDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <param name="ptypeName">产品名称</param>
        /// <param name="saleTypeID">销售类别ID</param>
        /// <param name="parID">父ID</param>
        /// <param name="pageIndex">第几页</param>
        /// <param name="pageSize">每页显示行数</param>
        /// <param name="dbName">指定数据库 ""/"BBB200809"</param>
        /// <param name="isPage">是否需要分页 true/false</param>
        public override Dictionary<string, object> GetSaleTypeReport(bool lastLevel, string graspField, string beginDate, string endDate, string ptypeName, string saleTypeID, string parID, int pageIndex, int pageSize, string dbName, bool isPage)
        {
            DbHelperSQL dbHelperSQL = DtHelper.GetWebSQLHelper(dbName);

            #region 加限制条件
            string limitcondition = string.Empty;
            string orderfield = string.Empty;

            if (string.IsNullOrEmpty(ptypeName.Trim()))
            {
                int SaleTypeMark = (parID == StringResources.GetString(151408)) ? IntConstants.Get(214364) : IntConstants.Get(214360);
                if (lastLevel)
                {
                    if (!(parID == StringResources.GetString(151408)))
                    {
                        string[] parts = new string[IntConstants.Get(214368)];
                        parts[IntConstants.Get(214372)] = StringResources.GetString(3634317);
                        parts[IntConstants.Get(214376)] = EscapeSqlText(parID);
                        parts[IntConstants.Get(214380)] = StringResources.GetString(1107843);
                        parts[IntConstants.Get(214384)] = EscapeSqlText(parID);
                        parts[IntConstants.Get(214388)] = StringResources.GetString(18361);
                        limitcondition = string.Concat(parts);
                    }
                    else
                    {
                        limitcondition = StringResources.GetString(3634408);
                    }
                    orderfield = StringResources.GetString(31146);
                }
                else
                {
                    string[] conditionParts = new string[IntConstants.Get(214392)];
                    conditionParts[IntConstants.Get(214396)] = StringResources.GetString(1107881);
                    conditionParts[IntConstants.Get(214400)] = EscapeSqlText(parID);
                    conditionParts[IntConstants.Get(214404)] = StringResources.GetString(3634437);
                    conditionParts[IntConstants.Get(214408)] = EscapeSqlText(parID);
                    conditionParts[IntConstants.Get(214412)] = StringResources.GetString(3634468);
                    limitcondition = string.Concat(conditionParts);

                    string[] fieldParts = new string[IntConstants.Get(214416)];
                    fieldParts[IntConstants.Get(214420)] = StringResources.GetString(1107972);
                    fieldParts[IntConstants.Get(214424)] = EscapeSqlText(parID);
                    fieldParts[IntConstants.Get(214428)] = StringResources.GetString(1108023);
                    fieldParts[IntConstants.Get(214432)] = SaleTypeMark.ToString();
                    fieldParts[IntConstants.Get(214436)] = StringResources.GetString(23163);
                    orderfield = string.Concat(fieldParts);
                }
            }
            else
            {
                limitcondition = StringResources.GetString(3634505) + EscapeSqlText(ptypeName) + StringResources.GetString(3634552);
                orderfield = StringResources.GetString(31146);
            }
            string sql = StringResources.GetString(3634585) + limitcondition;
            #endregion

            DataTable dt = dbHelperSQL.GetDataWithPagination(sql, pageIndex, pageSize, isPage, out _);

            string[] IDs = dt.Rows.Cast<DataRow>().Select(d => d.Field<string>(StringResources.GetString(9284289))).ToArray();
            string s = string.Join(StringResources.GetString(18350), IDs);

            //组合字符串
            string[] attrParts = new string[IntConstants.Get(214440)];
            attrParts[IntConstants.Get(214444)] = StringResources.GetString(3634767);
            attrParts[IntConstants.Get(214448)] = orderfield;
            attrParts[IntConstants.Get(214452)] = StringResources.GetString(3635043);
            attrParts[IntConstants.Get(214456)] = graspField;
            attrParts[IntConstants.Get(214460)] = StringResources.GetString(3638039);
            attrParts[IntConstants.Get(214464)] = graspField;
            attrParts[IntConstants.Get(214468)] = StringResources.GetString(3638795);
            attrParts[IntConstants.Get(214472)] = EscapeSqlText(beginDate);
            attrParts[IntConstants.Get(214476)] = StringResources.GetString(2172926);
            attrParts[IntConstants.Get(214480)] = EscapeSqlText(endDate);
            attrParts[IntConstants.Get(214484)] = StringResources.GetString(2173096);
            attrParts[IntConstants.Get(214488)] = graspField;
            attrParts[IntConstants.Get(214492)] = StringResources.GetString(3640045);
            attrParts[IntConstants.Get(214496)] = this.StrConverToWhereLikes(IntConstants.Get(214500) != 0, graspField, saleTypeID);
            attrParts[IntConstants.Get(214504)] = StringResources.GetString(2173532);
            attrParts[IntConstants.Get(214508)] = graspField;
            attrParts[IntConstants.Get(214512)] = StringResources.GetString(2173676);
            attrParts[IntConstants.Get(214516)] = orderfield;
            attrParts[IntConstants.Get(214520)] = StringResources.GetString(3640347);
            attrParts[IntConstants.Get(214524)] = isPage
                ? this.StrConverToWhereLikes(IntConstants.Get(214528) != 0, StringResources.GetString(31146), s)
                : (StringResources.GetString(1110873) + sql + StringResources.GetString(1110942));
            string Attr = string.Concat(attrParts);

            string[] mdlParts = new string[IntConstants.Get(214532)];
            mdlParts[IntConstants.Get(214536)] = StringResources.GetString(3640569);
            mdlParts[IntConstants.Get(214540)] = orderfield;
            mdlParts[IntConstants.Get(214544)] = StringResources.GetString(3641073);
            mdlParts[IntConstants.Get(214548)] = graspField;
            mdlParts[IntConstants.Get(214552)] = StringResources.GetString(3644005);
            mdlParts[IntConstants.Get(214556)] = graspField;
            mdlParts[IntConstants.Get(214560)] = StringResources.GetString(3644749);
            mdlParts[IntConstants.Get(214564)] = EscapeSqlText(beginDate);
            mdlParts[IntConstants.Get(214568)] = StringResources.GetString(3645947);
            mdlParts[IntConstants.Get(214572)] = EscapeSqlText(endDate);
            mdlParts[IntConstants.Get(214576)] = StringResources.GetString(3646109);
            mdlParts[IntConstants.Get(214580)] = graspField;
            mdlParts[IntConstants.Get(214584)] = StringResources.GetString(3646241);
            mdlParts[IntConstants.Get(214588)] = this.StrConverToWhereLikes(IntConstants.Get(214592) != 0, graspField, saleTypeID);
            mdlParts[IntConstants.Get(214596)] = StringResources.GetString(3646535);
            mdlParts[IntConstants.Get(214600)] = graspField;
            mdlParts[IntConstants.Get(214604)] = StringResources.GetString(2178876);
            mdlParts[IntConstants.Get(214608)] = orderfield;
            mdlParts[IntConstants.Get(214612)] = StringResources.GetString(3646675);
            mdlParts[IntConstants.Get(214616)] = sql;
            mdlParts[IntConstants.Get(214620)] = StringResources.GetString(3646885);
            string Mdl = string.Concat(mdlParts);

            Dictionary<string, object> dictionary = new Dictionary<string, object>();
            dictionary.Add(StringResources.GetString(1127936), dt);
            dictionary.Add(StringResources.GetString(1127947), (int)dbHelperSQL.GetSingle(StringResources.GetString(1127958) + limitcondition));
            dictionary.Add(StringResources.GetString(1128047), dbHelperSQL.Query(Attr).Tables[0]);
            dictionary.Add(StringResources.GetString(1128056), dbHelperSQL.Query(Mdl).Tables[0]);

            return dictionary;
        }

#if false // repeat of IxreDex_12_0.PromoGiveQuery.cs (EscapeSqlText): the copy there is built
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
