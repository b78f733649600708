using System.Collections.Generic;
using System.Text;
using System.Data;
using Model;
using Holders;

namespace DBUtility.WEBEditionName
{
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
    {
        public override List<Belrator_UpimageModel> GetDataByCusDetail(string bTypeid, string dateType, string pagetype, string DbName)
        {
            string gettime = "";
            if (dateType == StringResources.GetString(876494))
            {
                gettime = StringResources.GetString(876505);
            }
            else
            {
                gettime = StringResources.GetString(876580);
            }
            string[] args = new string[5];
            args[0] = StringResources.GetString(2033416);
            args[1] = gettime;
            args[2] = StringResources.GetString(876789);
            args[3] = EscapeSqlValue(bTypeid);
            args[4] = StringResources.GetString(2033568);
            string cmdStr = string.Concat(args);
            DataTable dtTask = StrUtils.Conn(PubConstant.GetConnectionString(DbName)).Select(cmdStr);

            string stateSql = StringResources.GetString(877693);
            string state = StrUtils.Conn(PubConstant.GetConnectionString(DbName)).SelectValue(stateSql, IntConstants.Get(113256));
            StringBuilder sb;
            if (state == StringResources.GetString(22588))
            {
                sb = StrUtils.SB();
                sb.Append(StringResources.GetString(877827));
                StrUtils.Conn(PubConstant.GetConnectionString(DbName)).RunSql(sb.ToString());
            }

            sb = StrUtils.SB();
            sb.Append(StringResources.GetString(877896));
            sb.Append(StringResources.GetString(692861));
            sb.Append(StringResources.GetString(877971));
            sb.Append(StringResources.GetString(878022));
            sb.Append(StringResources.GetString(878071));
            sb.Append(StringResources.GetString(878128));
            sb.Append(StringResources.GetString(878183));
            sb.Append(StringResources.GetString(754923));
            sb.Append(StringResources.GetString(878240));
            sb.Append(StringResources.GetString(878291));
            sb.Append(StringResources.GetString(878346));
            sb.Append(StringResources.GetString(878401));
            StrUtils.Conn(PubConstant.GetConnectionString(DbName)).RunSql(sb.ToString());

            sb = StrUtils.SB();
            if (dtTask.Rows.Count > 0)
            {
                string separator = StringResources.GetString(64599);
                for (int i = 0; i < dtTask.Rows.Count; i++)
                {
                    DataRow row = dtTask.Rows[i];
                    sb.Append(StringResources.GetString(878454));
                    string[] values = new string[21];
                    values[0] = StringResources.GetString(878678);
                    values[1] = EscapeSqlValue(row[StringResources.GetString(878701)].ToString());
                    values[2] = separator;
                    values[3] = EscapeSqlValue(row[StringResources.GetString(878712)].ToString());
                    values[4] = separator;
                    values[5] = EscapeSqlValue(row[StringResources.GetString(878721)].ToString());
                    values[6] = separator;
                    values[7] = EscapeSqlValue(row[StringResources.GetString(878738)].ToString());
                    values[8] = separator;
                    values[9] = EscapeSqlValue(row[StringResources.GetString(878753)].ToString());
                    values[10] = separator;
                    values[11] = EscapeSqlValue(row[StringResources.GetString(878770)].ToString());
                    values[12] = separator;
                    values[13] = EscapeSqlValue(row[StringResources.GetString(692554)].ToString());
                    values[14] = separator;
                    values[15] = EscapeSqlValue(row[StringResources.GetString(878789)].ToString());
                    values[16] = separator;
                    values[17] = EscapeSqlValue(row[StringResources.GetString(878804)].ToString());
                    values[18] = separator;
                    values[19] = EscapeSqlValue(bTypeid);
                    values[20] = StringResources.GetString(64606);
                    sb.Append(string.Concat(values));
                }
                StrUtils.Conn(PubConstant.GetConnectionString(DbName)).RunSql(sb.ToString());
            }

            sb = StrUtils.SB();
            sb.Append(StringResources.GetString(878819));
            StrUtils.Conn(PubConstant.GetConnectionString(DbName)).RunSql(sb.ToString());

            sb = StrUtils.SB();
            sb.Append(StringResources.GetString(879261));
            DataTable dtStock = StrUtils.Conn(PubConstant.GetConnectionString(DbName)).Select(sb.ToString());
            List<Belrator_UpimageModel> modelList = new List<Belrator_UpimageModel>();
            if (dtStock != null && dtStock.Rows.Count > 0)
            {
                for (int i = 0; i < dtStock.Rows.Count; i++)
                {
                    DataRow row = dtStock.Rows[i];
                    if (row[StringResources.GetString(878738)].ToString() == StringResources.GetString(22588))
                    {
                        Belrator_UpimageModel model = new Belrator_UpimageModel();
                        model.pvalue = row[StringResources.GetString(879362)].ToString();
                        model.txtUrl = string.Concat(row[StringResources.GetString(878804)].ToString(), StringResources.GetString(879373), row[StringResources.GetString(878721)].ToString());
                        model.babtitle = row[StringResources.GetString(878804)].ToString();
                        string detailSql = string.Concat(StringResources.GetString(879392), EscapeSqlValue(row[StringResources.GetString(878721)].ToString()), StringResources.GetString(879497));
                        DataTable dtDetail = StrUtils.Conn(PubConstant.GetConnectionString(DbName)).Select(detailSql);
                        List<Belrator_UpimageDetaModel> details = new List<Belrator_UpimageDetaModel>();
                        if (dtDetail != null && dtDetail.Rows.Count > 0)
                        {
                            for (int k = 0; k < dtDetail.Rows.Count; k++)
                            {
                                DataRow detailRow = dtDetail.Rows[k];
                                Belrator_UpimageDetaModel detail = new Belrator_UpimageDetaModel();
                                detail.BType = detailRow[StringResources.GetString(878701)].ToString();
                                detail.BaSTypeid = detailRow[StringResources.GetString(878753)].ToString();
                                detail.baFilePath = detailRow[StringResources.GetString(878770)].ToString();
                                detail.baTitle = detailRow[StringResources.GetString(692554)].ToString();
                                detail.baDesc = detailRow[StringResources.GetString(878789)].ToString();
                                model.viewId = row[StringResources.GetString(878721)].ToString();
                                detail.publicId = bTypeid;
                                detail.pagetype = pagetype;
                                details.Add(detail);
                            }
                        }
                        model.AMYDpLogPrintList = details;
                        modelList.Add(model);
                    }
                }
            }

            sb = StrUtils.SB();
            sb.Append(StringResources.GetString(877827));
            StrUtils.Conn(PubConstant.GetConnectionString(DbName)).RunSql(sb.ToString());
            return modelList;
        }

#if false // repeat of WebEditionQueryProvider.VisitDataAndCarLoad.cs (EscapeSqlValue): the copy there is built
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
