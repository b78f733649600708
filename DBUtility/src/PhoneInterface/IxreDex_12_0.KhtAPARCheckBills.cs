/*
 * Reads check-and-sign data for the handheld KHT flow: sign-in rows for a PType bill, a
 * header-plus-detail dictionary for an AType bill, a serial-code trace, and system configuration.
 * Query text is taken from Holders.StringResources by key and filled with string.Format.
 * User-supplied values first pass through EscapeSqlValue, which doubles single quotes. Queries run
 * on the web SQL helper for Model.FUCompanyID, except KHTGraspConfig, which uses a DbContext on
 * the query connection string. Result table indexes come from Holders.IntConstants.
 */
using global::System;
using global::System.Collections.Generic;
using global::System.Data;

namespace DBUtility.PhoneInterface
{
        public partial class IxreDex_12_0 : BasePhoneInterface
        {
            //根据PType单号获取定位签收数据
            public override System.Data.DataTable KHTGetAPARCheckBillBodyOfPTypeBill(Model.GetAPARStrModel.KHTGetAPARCheckBillBodyOfPTypeBill Model, ref string ResCode, ref string ResMessage)
            {
                // The ID condition for FUCompanyID is inserted as returned, while UName is escaped
                // before formatting.
                string iDCondition = WebDependentAssemblyAccess.getTableIDCondition_KHT(this, Model.FUCompanyID);
                String sp = string.Format(Holders.StringResources.GetString(8856756)
                                                    , EscapeSqlValue(Model.UName), iDCondition);
                System.Data.DataTable dt = Holders.DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(sp).Tables[Holders.IntConstants.Get(332588)];
                return dt;
            }
            //根据A单号获取定位签收数据
            public override Dictionary<string, object> KHTGetAPARCheckBillDataOfATypeBill(Model.GetAPARStrModel.KHTGetAPARCheckBillDataOfATypeBill Model, ref string ResCode, ref string ResMessage)
            {
                Dictionary<string, object> diResult = new Dictionary<string, object>();
                // Two queries run on the same helper. dt supplies the header row values, and dt2
                // the signed items, filtered by UName and by the bill type name resolved from
                // BillNoOfAType.
                String sp = string.Format(Holders.StringResources.GetString(8859636)
                                                    , EscapeSqlValue(Model.UName));
                System.Data.DataTable dt = Holders.DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(sp).Tables[Holders.IntConstants.Get(332592)];
                //获取AType单号签收品项+串码
                sp = string.Format(Holders.StringResources.GetString(8861542)
                                                    , EscapeSqlValue(Model.UName)
                                                    , Billtype.GetBillTypeName(Model.FUCompanyID, Model.BillNoOfAType));
                System.Data.DataTable dt2 = Holders.DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(sp).Tables[Holders.IntConstants.Get(332596)];
                //表头字段
                AddHeaderField(diResult, dt, 332600, 5381777);
                AddHeaderField(diResult, dt, 332604, 1314375);
                AddHeaderField(diResult, dt, 332608, 119713);
                AddHeaderField(diResult, dt, 332612, 1522254);
                AddHeaderField(diResult, dt, 332616, 119743);
                AddHeaderField(diResult, dt, 332620, 5381871);
                AddHeaderField(diResult, dt, 332624, 5381892);
                AddHeaderField(diResult, dt, 332628, 4440836);
                AddHeaderField(diResult, dt, 332632, 359048);
                //明细
                diResult.Add(Holders.StringResources.GetString(4916767), dt2);

                return diResult;
            }
            //PType单号串码追溯
            public override System.Data.DataTable KHTPTypeSerialTrace(Model.GetAPARStrModel.KHTPTypeSerialTrace Model, ref string ResCode, ref string ResMessage)
            {

                // Both the PType bill number and the IMEI number are escaped before they are
                // placed in the trace query.
                String sp = string.Format(Holders.StringResources.GetString(8862356)
                                                    , EscapeSqlValue(Model.BillNoOfPType)
                                                    , EscapeSqlValue(Model.NumberIMEI));
                System.Data.DataTable dt = Holders.DtHelper.GetWebSQLHelper(Model.FUCompanyID).Query(sp).Tables[Holders.IntConstants.Get(332636)];

                return dt;
            }
            /// <summary>
            /// 手持串码流程抓取系统配置
            /// </summary>
            /// <param name="Model"></param>
            /// <param name="ResCode"></param>
            /// <param name="ResMessage"></param>
            /// <returns></returns>
            public override System.Data.DataTable KHTGraspConfig(Model.UserMgtClassModel.KHTGetSysConfigModel Model, ref string ResCode, ref string ResMessage)
            {
                DataTable Result = new DataTable();
                // The format receives a new array of nulls of the configured length, so any
                // placeholders it covers format as empty text.
                String sp = string.Format(Holders.StringResources.GetString(8864950), new object[Holders.IntConstants.Get(332640)]);
                // The DbContext is disposed when the using block ends, after Result has been
                // filled.
                using (DbContext StandardDbContext = new DbContext(CommonBaseArgumentsSifting.UQueryConnectionString(), Model.FUCompanyID))
                {
                    //手持抓取使用标准库
                    int? OID = null;
                    Result = ExecuteTransactDataTable(StandardDbContext, Holders.ObjectTextFormatter.Format(sp), null, null, OID, CommandType.Text);
                }
                return Result;
            }

            //取表头行字段值写入结果
            private static void AddHeaderField(Dictionary<string, object> diResult, System.Data.DataTable dt, int rowIndexKey, int fieldKey)
            {
                // The column name is looked up in StringResources and read from the row at the
                // IntConstants index. Convert.ToString turns DBNull into an empty string, and a
                // missing row or column throws.
                string field = Holders.StringResources.GetString(fieldKey);
                diResult.Add(field, Convert.ToString(dt.Rows[Holders.IntConstants.Get(rowIndexKey)][field]));
            }

            //SQL字符串值转义
            private static string EscapeSqlValue(object value)
            {
                // A null value stays null, so string.Format inserts nothing for it. Any other
                // value is converted with ToString and each single quote is doubled; for example,
                // it's becomes it''s.
                if (value == null)
                {
                    return null;
                }
                return value.ToString().Replace("'", "''");
            }

        }

}
